/*
 * Drives a time-recording dialog: it loads bookings, saves a file the server produced, starts a
 * server-side import and takes over values from a table the user picks. Init makes two calls: a
 * create command with the period number yields the batch, then a select command with that batch
 * number refreshes the batch and the period, refills TableBuchungen and keeps the returned bytes
 * in _content. Export writes those bytes to disk, Import asks the server to pull data and reports
 * the status, and Uebernahme sends the chosen table with the batch number. Init has to run first,
 * and Parent has to be set before it because Init toggles the export button.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatswerte;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaPelmeMex : BindableBase
    {
        #region Attributes

        /// <summary>
        /// File bytes from the last Init; null before Init or when the server sends none, which
        /// also keeps the export button disabled.
        /// </summary>
        private byte[] _content;
        private MyZugriffsrechte _zugriffsrechte;

        #endregion


        #region Constructors

        public ModelLohnMonatserfassungBetaPelmeMex()
        {
            TableBuchungen = new Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMitarbeiterMonatClient>();
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
            _content = null;
        }

        #endregion


        #region Methods

        public void Init()
        {
            LohnRequest req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungMappeAlsarel, req);
            _zugriffsrechte.Init(res);

            AktMappe.CopyFrom(res?.LohnMonatsdatenVorerfassungMappe);

            // The second request needs the batch number that the first call just produced, so the
            // two calls cannot swap order.
            req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeAlsarel, req);

            AktMappe.CopyFrom(res?.LohnMonatsdatenVorerfassungMappe);
            // The period is also overwritten with the server's copy, so AktZeitraum reflects what
            // the server holds.
            AktZeitraum.CopyFrom(res?.LohnMonatsdatenVorerfassungMainShort);            
            TableBuchungen.Replace(res?.LohnMandantMitarbeiterMonatClient);
            _content = res?.Content;
            
            // Parent is dereferenced here, so it must be set before Init runs; the dialog does
            // this in its constructor, before Loaded fires.
            Parent.PbExport.IsEnabled = _content != null;
        }

        public void Export(string dateiname)
        {
            try
            {
                // WriteAllBytes replaces an existing file of the same name without asking.
                System.IO.File.WriteAllBytes(dateiname, _content);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public void Import()
        {
            LohnRequest req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportMonatsdatenVorerfassungMappeAlsarel, req);
            // Only two result codes get a message; every other code and a null result end
            // silently.
            if (res?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.ZeiterfassungsgatewayNichtOnline)
            {
                MyRadWindow.AlertAsync("GlobalHeader-ZeiterfassungsgatewayNichtOnline");
                return;
            }
            else if (res?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                // On success only a notice appears; the table is not reloaded here, so new data
                // shows after a later refresh.
                MyRadWindow.AlertAsync("GlobalHeader-Zeiterfassungimport10min");
                return;
            }
        }

        public void Uebernahme()
        {
            LohnRequest req = new LohnRequest();
            // The period number is taken from the batch's own link to its period, not from
            // AktZeitraum.
            req.LohnMonatsdatenVorerfassungMainLfdNr = AktMappe.FkLohnMonatsdatenVorerfassungMainLfdNr;
            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatsdatenGridDialog, req);
            // When the result or its grid dialog is null the list is empty; each entry shows
            // Bezeichnung and carries the table number as its value.
            List<DataComboboxAuswahl<int>> items = new List<DataComboboxAuswahl<int>>(res?.LohnMonatsdatenVorerfassungGridDialog?.Vorerfassungen.Select(a => new DataComboboxAuswahl<int>() { Bezeichnung = a.Bezeichnung, Wert = a.LohnMonatsdatenVorerfassungStammLfdNr }) ?? Enumerable.Empty<DataComboboxAuswahl<int>>());

            DlgGenericAuswahl<DataComboboxAuswahl<int>> dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>("Tabelle auswählen", items, 900, 800);
            dlg.Width = 400;
            dlg.Height = 600;
            // Cancelling, or confirming with nothing selected, ends without sending an update.
            if (dlg.ShowDialog() == true)
            {
                if (dlg.SelectedItem == null)
                {
                    return;
                }

                req = new LohnRequest();
                req.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                req.LohnMonatsdatenVorerfassungStammLfdNr = dlg.SelectedItem.Wert;
                res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungMappeAlsarel, req);

                // Only success is reported; a failed update shows no message.
                if (res?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalHeader-WerteWurdenUebernommen");
                }
            }
        }

        public void OnPageExit()
        {
        }

        #endregion


        #region Properties

        public Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMitarbeiterMonatClient> TableBuchungen { get; set; }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaPelmeMex Parent { get; set; }

        #endregion
    }
}
