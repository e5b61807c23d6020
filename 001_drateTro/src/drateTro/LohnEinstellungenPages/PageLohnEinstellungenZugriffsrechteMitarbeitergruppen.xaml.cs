/*
 * Code-behind for the employee-group access-rights page. The page owns one
 * ModelLohnEinstellungenZugriffsrechteMitarbeitergruppen, which serves as both the binding context
 * and the row source of GridZugriffsrechte. BeginRefresh, EndRefresh and OnPageExit only forward
 * to it.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{

    public partial class PageLohnEinstellungenZugriffsrechteMitarbeitergruppen : MyPageEinstellungen
    {

        private ModelLohnEinstellungenZugriffsrechteMitarbeitergruppen _model;

        public PageLohnEinstellungenZugriffsrechteMitarbeitergruppen()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteMitarbeitergruppen();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // The grid reads TableZeilen directly instead of through a binding, which is why this
            // assignment must come after InitializeComponent.
            GridZugriffsrechte.ItemsSource = _model.TableZeilen;
        }

        #region Überschriebene Methoden

        /// <summary>
        /// The action is passed through untouched, so all refresh behaviour for this page lives in
        /// the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        #endregion

    }

}
