/*
 * Shows the current employee's master-data changes as fields loaded from the server. On save it
 * sends the whole field list back with the undo command.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using Telerik.Windows.Data;
using privoRo.Lohn.Personalstammdaten;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgStammdatenaenderungRueckgaengig : GlobalPages.MyRadWindowBase
    {
        public RadObservableCollection<DataPersonalakteFeld> TableFelder { get; set; }
        public DlgStammdatenaenderungRueckgaengig()
        {
            // The collection is created once and bound as ItemsSource; loading refills it with
            // Replace, so the grid keeps the same source.
            TableFelder = [];

            InitializeComponent();
            GridStammdaten.ItemsSource = TableFelder;

            Loaded += DlgStammdatenaenderungRueckgaengig_Loaded;
        }

        private void DlgStammdatenaenderungRueckgaengig_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var req = new LohnRequest
            {
                InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
            };
            // The request carries only the current employee's number; the returned fields replace
            // the grid's contents.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenAenderungenRueckgaengig, req);

            // Ergebnisse
            TableFelder.Replace(result?.PersonalakteTrackChanges?.Felder);
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel closes without contacting the server.
            Close();
        }

        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Request bauen
            DataPersonalakteTrackChanges track = new();
            track.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            track.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // Every row of the grid is sent, together with the employee and Mandant numbers from
            // the session.
            track.Felder.AddRange(TableFelder);

            // The server's result is not read; the dialog closes right after the call.
            var req = new LohnRequest
            {
                PersonalakteTrackChanges = track
            };

            // an Server weiterleiten
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenAenderungenRueckgaengig, req);

            // Dialog beenden
            Close();
        }
    }
}
