/*
 * Runs a payroll booking-list evaluation. OnParamSet builds the model from the settings client's
 * sequence number, makes it both the data context and the background model, and then starts the
 * first refresh. Date-picker edits and booking-list lookups are passed on to that model. Model
 * stays null until a matching parameter arrives, so the handlers do nothing before then.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.UserControls;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungBuchungsliste : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungBuchungsliste()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }

        public void OnParamSet(object param)
        {
            Param = param;

            // Any other parameter is still kept in Param, but Model is left as it was.
            if (param is privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenClient auswertung)
            {
                Model = new ModelLohnAuswertungBuchungsliste(auswertung.BridalorAuswertungenEinstellungenLfdNr);
                Model.ParentPage = this;
                _backgroundModel = Model;
                DataContext = Model;

                RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        private void Zeitraum_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A change counts as a manual date edit only while the picker's dropdown is open.
            // Selection changes raised while it is closed are ignored.
            if (e.Source is RadDateTimePicker { IsDropDownOpen: true })
            {
                Model?.OnDatumManuellGeaendert();
            }
        }

        public ModelLohnAuswertungBuchungsliste Model { get; set; }

        public object Param { get; set; }

        private void BuchungslisteAuswahlClickedEvent(object sender, RoutedEventArgs e)
        {
            Model?.LookupDatevBuchungslisten(e);
            // Marking the routed event handled stops it from bubbling further up the element tree.
            e.Handled = true;
        }
    }
}
