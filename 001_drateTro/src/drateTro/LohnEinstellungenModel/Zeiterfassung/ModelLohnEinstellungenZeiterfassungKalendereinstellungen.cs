/*
 * Holds the calendar time-recording settings and their Lohnarten for a settings page, and sends
 * each change to the server through WebApiLohn. BeginRefresh runs on a background worker: it loads
 * all settings, Lohnarten and access rights, and fills the bound tables through the dispatcher.
 * EndRefresh then rebuilds the display names of the current record's AusfallschluesselLohnarten
 * entries. AktKalenderEinstellungen is the record being edited: the picker methods write Lohnart
 * numbers into it, GetLohnartText turns numbers into labels from TableLohnarten, and OnPageExit
 * sends the record through Save.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Linq;
using System.Windows;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    #region ModelLohnEinstellungenZeiterfassungKalendereinstellungen
    public class ModelLohnEinstellungenZeiterfassungKalendereinstellungen : BindableBase
    {

        #region Definition

        public DataZeiterfassungStammKalender AktKalenderEinstellungen
        {
            get => _aktKalenderEinstellungen;
            set
            {
                // The two dependent properties are named so their bindings refresh, and the
                // display names are rebuilt for the new record; a null value skips that rebuild.
                SetPropertyEx(ref _aktKalenderEinstellungen, value, nameof(GroupBoxVisibility), nameof(AktKalenderEinstellungenBezeichnung));
                UpdateAusfallschluesselAnzeigenamen();
            }
        }

        public bool IsReadWrite { get => _isReadWrite; set => SetProperty(ref _isReadWrite, value); }
        /// <summary>
        /// Shown only for a record whose key is above 0; a null record makes the lifted comparison
        /// false, so the box collapses.
        /// </summary>
        public Visibility GroupBoxVisibility => AktKalenderEinstellungen?.ZeiterfassungStammKalenderLfdNr > 0 ? Visibility.Visible : Visibility.Collapsed;
        public string AktKalenderEinstellungenBezeichnung => AktKalenderEinstellungen?.BezeichnungGlobal ?? "";

        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammKalender> TableKalenderEinstellungen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; set; }

        public PageLohnEinstellungenZeiterfassungKalendereinstellungen Parent { get; set; }

        #endregion

        #region private Members
        /// <summary>
        /// Filled from the refresh response in BeginRefresh before IsAccess is asked.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        DataZeiterfassungStammKalender _aktKalenderEinstellungen;
        bool _isReadWrite = true;
        #endregion


        #region Page Members
        public ModelLohnEinstellungenZeiterfassungKalendereinstellungen()
        {
            AktKalenderEinstellungen = new DataZeiterfassungStammKalender();
            TableKalenderEinstellungen = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammKalender>();
            TableLohnarten = new Telerik.Windows.Data.RadObservableCollection<DataLohnLuGLohnart>();
        }

        /// <summary>
        /// BackgroundWorkerStart: RunWorkerAsync
        /// </summary>
        /// <param name="action"></param>
        public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                // This call runs on the worker thread, and its response feeds both the access
                // rights and the two tables below.
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungKalendereinstellungen, req);

                // Zugriffsrechte für die Buttons prüfen ...
                _zugriffsrechte.Init(result);

                // Daten aktualisieren ...
                Application.Current.Dispatcher.Invoke(() => TableKalenderEinstellungen.Replace(result?.ZeiterfassungStammKalender));
                // Like the line above, the replacement goes through the dispatcher because a bound
                // collection is changed from the worker thread.
                Application.Current.Dispatcher.Invoke(() => TableLohnarten.Replace(result?.LohnLugLohnart));

                // Zugriffsrechte für die Buttons prüfen ...
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Zeiterfassung#Kalenderzeiterfassung#Schreiben");
                CheckButtons();
            }
        }

        /// <summary>
        /// BackgroundWorkerStop: RunWorkerCompleted
        /// </summary>
        /// <param name="action"></param>
        public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Runs after TableLohnarten has been refilled, so the labels of the current
                // record, which the refresh does not replace, use the freshly loaded Lohnarten.
                UpdateAusfallschluesselAnzeigenamen();
            }
        }

        #endregion


        #region Database Operations

        /// <summary>
        /// Datensätze Neubilden (New)
        /// </summary>
        public DataZeiterfassungStammKalender NewEinstellungen()
        {
            var req = new LohnRequest();
            req.ZeiterfassungStammKalender = new DataZeiterfassungStammKalender();
            req.ZeiterfassungStammKalender.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungKalendereinstellungen, req);
            // An empty or missing answer returns null and adds nothing to the table.
            if (result?.ZeiterfassungStammKalender == null || result.ZeiterfassungStammKalender.Count < 1) return null;

            // Only the first returned row is appended; the blank fallback applies only when that
            // row is null.
            var newItem = result.ZeiterfassungStammKalender.FirstOrDefault() ?? new DataZeiterfassungStammKalender();
            TableKalenderEinstellungen.Add(newItem);
            return newItem;
        }

        public void Save(DataZeiterfassungStammKalender einstellungen)
        {
            // A null record or one whose key is below 1 is not sent.
            if (einstellungen == null || einstellungen.ZeiterfassungStammKalenderLfdNr < 1) return;

            var req = new LohnRequest();
            req.ZeiterfassungStammKalender = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungKalendereinstellungen, req);
        }

        public void SaveAktEinstellungen(DataZeiterfassungStammKalender einstellungen)
        {
            Save(einstellungen);
        }

        public void Remove(DataZeiterfassungStammKalender einstellungen)
        {
            // Nothing happens unless the user confirms. Afterwards the same object is removed from
            // the local table, while AktKalenderEinstellungen still points to it if it was the
            // current record.
            if (einstellungen == null || !MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return;

            var req = new LohnRequest();
            req.ZeiterfassungStammKalender = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungKalendereinstellungen, req);

            TableKalenderEinstellungen.Remove(einstellungen);
        }

        #endregion

        #region Fields Operations

        public void OnLohnartClick(string tag)
        {
            // Both switches must list the same tags: for example, "Fahrtzeit" reads and writes
            // FahrzeitLohnart. An unknown tag preselects 0 and then assigns nothing, so that
            // choice is dropped. A known tag needs AktKalenderEinstellungen to be set.
            if (tag == null) return;

            int aktLohnart = 0;
            switch (tag)
            {
                case "Arbeitszeit":      aktLohnart = AktKalenderEinstellungen.ArbeitszeitLohnart; break;
                case "Ueberstunden":     aktLohnart = AktKalenderEinstellungen.UeberstundenLohnart; break;
                case "Verpflegung":      aktLohnart = AktKalenderEinstellungen.VerpflegungLohnart; break;
                case "Schlechtwetter":   aktLohnart = AktKalenderEinstellungen.SchlechtwetterLohnart; break;
                case "Kurzarbeit":       aktLohnart = AktKalenderEinstellungen.KurzarbeitLohnart; break;
                case "Arbeitszeitkonto": aktLohnart = AktKalenderEinstellungen.ArbeitszeitkontoLohnart; break;
                case "Fahrtzeit":        aktLohnart = AktKalenderEinstellungen.FahrzeitLohnart; break;
            }

            // The picker shows TableLohnarten with the current number preselected.
            var dlg = new DlgLohnartAuswaehlenNeu(TableLohnarten, aktLohnart);
            dlg.ShowDialog();

            // A null Auswahl means nothing was picked, and the field keeps its value.
            if (dlg.Auswahl != null)
            {
                switch (tag)
                {
                    case "Arbeitszeit":      AktKalenderEinstellungen.ArbeitszeitLohnart = dlg.Auswahl.Nummer; break;
                    case "Ueberstunden":     AktKalenderEinstellungen.UeberstundenLohnart = dlg.Auswahl.Nummer; break;
                    case "Verpflegung":      AktKalenderEinstellungen.VerpflegungLohnart = dlg.Auswahl.Nummer; break;
                    case "Schlechtwetter":   AktKalenderEinstellungen.SchlechtwetterLohnart = dlg.Auswahl.Nummer; break;
                    case "Kurzarbeit":       AktKalenderEinstellungen.KurzarbeitLohnart = dlg.Auswahl.Nummer; break;
                    case "Arbeitszeitkonto": AktKalenderEinstellungen.ArbeitszeitkontoLohnart = dlg.Auswahl.Nummer; break;
                    case "Fahrtzeit":        AktKalenderEinstellungen.FahrzeitLohnart = dlg.Auswahl.Nummer; break;
                }
            }
        }

        /// <summary>
        /// Öffnet den Lohnart-Picker für einen Zeileintrag in der Ausfallschlüssel-Tabelle.
        /// </summary>
        public void OnAusfallschluesselLohnartClick(DataZeiterfassungStammKalender.DataAusfallschluesselLohnart item)
        {
            if (item == null) return;

            // The row's current Lohnart is preselected.
            var dlg = new DlgLohnartAuswaehlenNeu(TableLohnarten, item.Lohnart);
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                item.Lohnart = dlg.Auswahl.Nummer;
                // This label has the form "Name (12)", while GetLohnartText gives "0012 Name"; the
                // next UpdateAusfallschluesselAnzeigenamen run, on a record switch or a refresh,
                // replaces it with the latter form.
                item.AnzeigeName = $"{dlg.Auswahl.BezeichnungGlobal} ({dlg.Auswahl.Nummer})";
            }
        }

        /// <summary>
        /// Liefert den Anzeigenamen einer Lohnart aus der TableLohnarten.
        /// </summary>
        public string GetLohnartText(int lohnartNummer)
        {
            // 0 means no Lohnart and gives an empty label.
            if (lohnartNummer == 0) return "";
            var lohnart = TableLohnarten.FirstOrDefault(x => x.Nummer == lohnartNummer);
            // A number missing from TableLohnarten is padded to four digits, so 42 becomes "0042"
            // and a found one becomes "0042 Name"; longer numbers are not cut, so 12345 stays
            // "12345".
            if (lohnart == null) return lohnartNummer.ToString("0000");
            return $"{lohnart.Nummer:0000} {lohnart.BezeichnungGlobal}";
        }

        /// <summary>
        /// Liefert den Anzeigenamen einer Lohnart aus der TableLohnarten anhand der Nummer.
        /// </summary>
        public string GetAusfallschluesselLohnartText(int lohnartNummer)
        {
            return GetLohnartText(lohnartNummer);
        }

        /// <summary>
        /// Aktualisiert die AnzeigeName-Felder aller Eintraege in AusfallschluesselLohnarten.
        /// Wird nach dem Laden und beim Wechsel der aktuellen Einstellungen aufgerufen.
        /// </summary>
        public void UpdateAusfallschluesselAnzeigenamen()
        {
            // A null record or list is skipped; otherwise each entry's AnzeigeName is overwritten
            // from its Lohnart.
            if (AktKalenderEinstellungen?.AusfallschluesselLohnarten == null) return;
            foreach (var item in AktKalenderEinstellungen.AusfallschluesselLohnarten)
            {
                item.AnzeigeName = GetLohnartText(item.Lohnart);
            }
        }

        #endregion

        #region Check
        public void CheckButtons()
        {
        }
        #endregion

        #region Navigate

        public void OnPageExit()
        {
            // Sends the current record on leaving; Save skips it when it is null or its key is
            // below 1.
            SaveAktEinstellungen(AktKalenderEinstellungen);
        }
        #endregion
    }
    #endregion
}
