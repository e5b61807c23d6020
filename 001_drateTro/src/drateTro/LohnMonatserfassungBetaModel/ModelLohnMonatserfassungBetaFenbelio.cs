/*
 * Backs the Fenbelio dialog, which uploads time-tracking and surcharge data for one period and
 * shows the resulting bookings. Init sends whatever LfdNr AktZeitraum holds, so the caller fills
 * AktZeitraum first. Init creates the Mappe, reloads Mappe and period with a select call and
 * empties TableBuchungen. Each upload sends the caller's bytes under the Mappe LfdNr and hands the
 * returned bookings to TableBuchungen.Replace. ExportHinweise triggers an export for the Mappe and
 * reports the outcome in an alert.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaFenbelio : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;

        public ModelLohnMonatserfassungBetaFenbelio()
            : base()
        {
            // The collection and data objects are created up front so that bindings and the
            // CopyFrom calls in Init have targets.
            TableBuchungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungFenbelioBewegungsdaten, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);

            // The select call needs the LfdNr of the Mappe just created, so it must follow the
            // create call. Its result overwrites both AktMappe and AktZeitraum.
            request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungFenbelioBewegungsdaten, request);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
            AktZeitraum.CopyFrom(result?.LohnMonatsdatenVorerfassungMainShort);
            // A freshly initialised Mappe shows an empty booking table until data is uploaded.
            this.TableBuchungen.Clear();
        }

        public void ImportZeiterfassung(byte[] content)
        {
            // Without a Mappe LfdNr of at least 1 the upload is skipped silently.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            request.Content = content;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadMonatsdatenVorerfassungFenbelioBewegungsdaten, request);
            // The bookings returned by the server go into the table the dialog shows.
            TableBuchungen.Replace(result?.LohnMonatsdatenVorerfassungVorlaufBuchungen);
        }

        public void ImportZulagen(byte[] content)
        {
            // Same guard as ImportZeiterfassung: no valid Mappe LfdNr, no upload.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            request.Content = content;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadMonatsdatenVorerfassungFenbelioZuschlaege, request);
            // Writes to the same table as the time upload, so whichever upload ran last decides
            // the bookings handed to the table.
            TableBuchungen.Replace(result?.LohnMonatsdatenVorerfassungVorlaufBuchungen);
        }

        public void ExportHinweise()
        {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportMonatsdatenVorerfassungFenbelioHinweistext, request);
            // Success needs a non-null result with KeinFehler. These alerts pass null as owner
            // instead of Parent.
            if (result != null && result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalHeader-HinweiseExportiert", false, null);
            }
            else
            {
                // The failure alert puts the enum name of Fehlermeldung into the message text.
                MyRadWindow.AlertAsync($"Fehler beim Export der Hinweise: {result.Fehlermeldung.ToString()}", true, null);
            }
        }

        public void OnPageExit()
        {
        }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlaufBuchung> TableBuchungen { get; set; }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaFenbelio Parent { get; set; }
    }
}
