/*
 * Code-behind for the profile access-rights page. It builds a
 * ModelLohnEinstellungenZugriffsrechteProfile, hands it the page as Parent, and uses it as data
 * context and as the source of GridZugriffsrechte. The background-refresh and exit overrides
 * delegate straight to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{

    public partial class PageLohnEinstellungenZugriffsrechteProfile : MyPageEinstellungen
    {

        private ModelLohnEinstellungenZugriffsrechteProfile _model;

        public PageLohnEinstellungenZugriffsrechteProfile()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteProfile();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // This runs after InitializeComponent, because the named grid does not exist before
            // it.
            GridZugriffsrechte.ItemsSource = _model.TableZeilen;
        }

        #region Überschriebene Methoden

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
