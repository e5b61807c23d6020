/*
 * Code-behind for a settings page that shows one access-rights table. It creates a
 * ModelLohnEinstellungenZugriffsrechteLohnauswertungen, makes it the data context and the grid
 * source, and passes the page's refresh and exit hooks to it unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{

    public partial class PageLohnEinstellungenZugriffsrechteLohnauswertungen : MyPageEinstellungen
    {

        private ModelLohnEinstellungenZugriffsrechteLohnauswertungen _model;

        public PageLohnEinstellungenZugriffsrechteLohnauswertungen()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteLohnauswertungen();
            InitializeComponent();
            // Parent is set after InitializeComponent, so the model gets a page whose XAML
            // elements already exist.
            _model.Parent = this;
            DataContext = _model;
            // GridZugriffsrechte is a XAML-named element created by InitializeComponent, so its
            // ItemsSource can only be bound after that call.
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
