/*
 * Code-behind for a WPF page whose content comes from a ModelLohnAuswertungLohnwerteInZeilen. The
 * page has no model until OnParamSet receives a DataLohnAuswertungEinstellungenClient. It then
 * builds the model from that object's BridalorAuswertungenEinstellungenLfdNr, links model and page
 * both ways, binds the model as DataContext and starts a refresh through the base class. After
 * that, a date picked in a picker's open drop-down calls OnDatumManuellGeaendert, and the grid is
 * handed to the model once it has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.UserControls;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungLohnwerteInZeilen : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungLohnwerteInZeilen()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }

        private void MyBridalorAuswertungFilterLookup_OnConfirm(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Null until OnParamSet gets a settings object; each such call replaces it with a new
        /// model.
        /// </summary>
        public ModelLohnAuswertungLohnwerteInZeilen Model { get; set; }
       

        public void OnParamSet(object param)
        {
            // Stored even when the parameter is not a settings object, in which case nothing else
            // on the page changes.
            this.Param = param;

            DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen = (param as DataLohnAuswertungEinstellungenClient);
            if (paramAuswertungEinstellungen != null)
            {
                this.Model = new ModelLohnAuswertungLohnwerteInZeilen(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model; //zum Festlegen welches Model im BackgroundWorker aktualisiert werden soll
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }

        public object Param { get; set; }

        private void Zeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadDateTimePicker dp = e.Source as RadDateTimePicker;
            if (dp != null && dp.IsDropDownOpen) //damit nicht beim XML-einlesen aufgerufen wird. beim XML-einlesen wird die Liste mit den Zeiträumen überschrieben
            {
                // If no model exists yet, the call is skipped.
                this.Model?.OnDatumManuellGeaendert();
            }
        }

        private void AuswertungGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is MyLBRadGridView gridView)
            {
                // A sender of any other type, or a page without a model yet, leaves the grid
                // unregistered.
                this.Model?.SetGridReference(gridView);
            }
        }
    }
}
