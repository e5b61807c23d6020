/*
 * Loads, edits, saves and deletes the general absence settings records of the payroll settings
 * through the Lohn web API. BeginRefresh fetches every record into _result and initialises the
 * access rights from that result. EndRefresh then reads _result, so it must follow BeginRefresh
 * with the same action: it rebuilds TableAllgemeineEinstellungen, sets IsReadWrite, fills
 * AktEinstellungen and updates IsEnabled. Updates are sent only for records with a positive LfdNr
 * and only when IsReadWrite is set, and OnPageExit saves AktEinstellungen through that same rule.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen : BindableBase
    {
        /// <summary>
        /// Filled from each refresh result in BeginRefresh and queried in EndRefresh for the write
        /// right.
        /// </summary>
        private Global.MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the last refresh reply between BeginRefresh and EndRefresh, and is reset to null
        /// at the start of every BeginRefresh.
        /// </summary>
        private LohnResult _result;
        private bool _isReadWrite;
        private bool _isEnabled;

        public ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;
            AktEinstellungen = new DataFehlzeitenStammAllgemeineEinstellungen();
            TableAllgemeineEinstellungen = new RadObservableCollection<DataFehlzeitenStammAllgemeineEinstellungen>();

            IsReadWrite = false;
            IsEnabled = false;
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAllgemeineEinstellungen, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing first keeps repeated refreshes from duplicating rows, and IsEnabled
                // stays false until CheckButtons recomputes it below.
                TableAllgemeineEinstellungen.Clear();
                IsEnabled = false;
                if (_result?.FehlzeitenStammAllgemeineEinstellungen != null)
                    TableAllgemeineEinstellungen.AddRange(_result.FehlzeitenStammAllgemeineEinstellungen);

                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen#Schreiben");
                // AktEinstellungen is filled from the result rather than replaced, so anything
                // bound to that object keeps its reference.
                AktEinstellungen.CopyFrom(_result?.FehlzeitenStammAllgemeineEinstellungen);
                CheckButtons();
            }
        }
        public DataFehlzeitenStammAllgemeineEinstellungen NewEinstellungen()
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAllgemeineEinstellungen = new DataFehlzeitenStammAllgemeineEinstellungen();
            // The new record is tied to the client group of the current session's active client
            // before the server inserts it.
            request.FehlzeitenStammAllgemeineEinstellungen.FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult ergebnis = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAllgemeineEinstellungen, request);
            // Returns null when the server sends no record, so callers must handle null; otherwise
            // the first returned record is appended to the table.
            if (ergebnis?.FehlzeitenStammAllgemeineEinstellungen == null || ergebnis.FehlzeitenStammAllgemeineEinstellungen.Count < 1)
                return null;

            DataFehlzeitenStammAllgemeineEinstellungen data = ergebnis.FehlzeitenStammAllgemeineEinstellungen[0];
            TableAllgemeineEinstellungen.Add(data);

            return data;
        }
        public void Select(DataFehlzeitenStammAllgemeineEinstellungen einstellungen)
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAllgemeineEinstellungen = einstellungen;

            LohnResult ergebnis = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammAllgemeineEinstellungen, request);
            // Loads the server's copy of the chosen record into AktEinstellungen, and CheckButtons
            // then enables editing only if that record has a positive LfdNr.
            AktEinstellungen.CopyFrom(ergebnis.FehlzeitenStammAllgemeineEinstellungen);
            CheckButtons();
        }
        public void Save(DataFehlzeitenStammAllgemeineEinstellungen einstellungen)
        {
            // An LfdNr below 1 marks a record the server has not stored yet, so with LfdNr 0 or
            // without write rights no update is sent.
            if (einstellungen == null || einstellungen.FehlzeitenStammAllgemeineEinstellungenLfdNr < 1 || !IsReadWrite)
                return;

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAllgemeineEinstellungen = einstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAllgemeineEinstellungen, request);
        }
        public void SaveAktEinstellungen()
        {
            if (AktEinstellungen.FehlzeitenStammAllgemeineEinstellungenLfdNr < 1 || !IsReadWrite)
                return;

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAllgemeineEinstellungen = AktEinstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAllgemeineEinstellungen, request);
        }
        public void Remove(DataFehlzeitenStammAllgemeineEinstellungen einstellungen)
        {
            // Nothing is deleted when the argument is null or the user declines the confirmation.
            if (einstellungen == null || !MyRadWindow.Confirm("GlobalHeader-AllgemeineEinstellungenLoeschen"))
                return;

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAllgemeineEinstellungen = einstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammAllgemeineEinstellungen, request);
            // The parent page reloads instead of the row being removed locally, so the table and
            // AktEinstellungen are rebuilt from the server.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        public void CheckButtons()
        {
            // After a refresh that returns no settings, AktEinstellungen keeps LfdNr 0, so
            // IsEnabled becomes false.
            IsEnabled = AktEinstellungen.FehlzeitenStammAllgemeineEinstellungenLfdNr > 0;
        }
        public void OnPageExit()
        {
            SaveAktEinstellungen();
        }

        public bool IsReadWrite
        {
            get => _isReadWrite;
            // IsReadOnly is derived from this field and has no setter, so its name is passed to
            // SetPropertyEx for change notification.
            set => this.SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly));
        }
        public bool IsReadOnly => !_isReadWrite;
        public bool IsEnabled
        {
            get => _isEnabled;
            set => this.SetProperty(ref _isEnabled, value);
        }

        public DataFehlzeitenStammAllgemeineEinstellungen AktEinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAllgemeineEinstellungen> TableAllgemeineEinstellungen { get; set; }

        public PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen Parent { get; set; }
    }
}
