/*
 * Code-behind for the pre-entry access-rights page. It wires a
 * ModelLohnEinstellungenZugriffsrechteVorerfassungen in as data context and as the row source of
 * GridZugriffsrechte. It then forwards the page's refresh and exit overrides to that model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{

    public partial class PageLohnEinstellungenZugriffsrechteVorerfassungen : MyPageEinstellungen
    {

        private ModelLohnEinstellungenZugriffsrechteVorerfassungen _model;

        public PageLohnEinstellungenZugriffsrechteVorerfassungen()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteVorerfassungen();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // The rows come from the model's TableZeilen, set here after InitializeComponent has
            // created the named grid.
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

        /// <summary>
        /// Leaving the page is handled entirely by the model.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        #endregion

    }

}
