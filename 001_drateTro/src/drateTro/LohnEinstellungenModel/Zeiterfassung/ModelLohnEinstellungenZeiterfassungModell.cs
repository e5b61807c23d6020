/*
 * A view model for a list of time-recording model records and the one record being edited, plus
 * ten label slots bound to the page. Refresh runs in two steps with the same action: BeginRefresh
 * makes the web API call and keeps the response in _result, and EndRefresh then applies it.
 * RefreshChildPage loads the whole list and the access rights and clears the current record.
 * RefreshDetails loads the current record and fills the ten slots from its TableGruppierungen.
 * Saving writes the slots back into that table first, and CheckButtons turns the stored rights
 * into the bound flags and the state of the parent's save button.
 */
using drateTro.Global;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungModell : privoRo.Global.BindableBase
    {
        #region Properties
        #region Bind

        /// <summary>
        /// True when there is no write right or no record is loaded (number 0). For a negative
        /// number both IsReadOnly and IsReadWrite are false.
        /// </summary>
        public bool IsReadOnly => (_isWriteAccess == false) ||
                                  (this.AktEinstellungen.ZeiterfassungStammModellLfdNr == 0);

        public bool IsReadWrite => (_isWriteAccess) &&
                                   (this.AktEinstellungen.ZeiterfassungStammModellLfdNr > 0);

        public bool IsWriteAccess => _isWriteAccess;

        public bool IsReadOnlySelect => _isWriteAccess == false;

        /// <summary>
        /// Depends only on a record being loaded, not on access rights.
        /// </summary>
        public bool IsEnabled => this.AktEinstellungen.ZeiterfassungStammModellLfdNr > 0;

        /// <summary>
        /// Slot n-1 backs GruppierungNN, and a slot's index equals the Wert of the grouping entry
        /// it came from, so Gruppierung04 holds the entry with Wert 3.
        /// </summary>
        public privoRo.Global.BindableBaseBezeichnung Gruppierung01 => _gruppierungen[0];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung02 => _gruppierungen[1];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung03 => _gruppierungen[2];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung04 => _gruppierungen[3];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung05 => _gruppierungen[4];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung06 => _gruppierungen[5];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung07 => _gruppierungen[6];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung08 => _gruppierungen[7];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung09 => _gruppierungen[8];
        public privoRo.Global.BindableBaseBezeichnung Gruppierung10 => _gruppierungen[9];

        #endregion Bind

        /// <summary>
        /// This class never replaces this instance. Clear and CopyFrom change it in place, so
        /// bindings to it keep working.
        /// </summary>
        public privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell AktEinstellungen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell> TableZeiterfassungModell { get; set; }

        public LohnEinstellungenPages.Zeiterfassung.PageLohnEinstellungenZeiterfassungModell Parent { get; set; }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Filled only on RefreshChildPage, so rights stay as they were when only details are
        /// refreshed.
        /// </summary>
        private Global.MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the response from BeginRefresh to EndRefresh and is reset at the start of every
        /// BeginRefresh.
        /// </summary>
        private privoRo.Lohn.LohnResult _result;
        private bool _isWriteAccess;
        /// <summary>
        /// Created once with ten entries that are never replaced; the bound properties always
        /// return these same objects.
        /// </summary>
        private readonly privoRo.Global.BindableBaseBezeichnung[] _gruppierungen;

        #endregion Fields

        #region Functions

        public ModelLohnEinstellungenZeiterfassungModell()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;

            AktEinstellungen = new privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell();
            TableZeiterfassungModell = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell>();

            _gruppierungen = new privoRo.Global.BindableBaseBezeichnung[10];
            for (var i = 0; i < _gruppierungen.Length; i++){
                _gruppierungen[i] = new privoRo.Global.BindableBaseBezeichnung();
            }
        }

        public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage){
                var request = new privoRo.Lohn.LohnRequest();
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllZeiterfassungModell, request);
                // Rights come from the response to the list call.
                _zugriffsrechte.Init(_result);
            }
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails){
                var request = new privoRo.Lohn.LohnRequest{
                    ZeiterfassungStammModell = this.AktEinstellungen
                };
                // The request carries the current record as it is.
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectZeiterfassungModell, request);
            }
        }

        public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage){
                // After the list is reloaded no record is selected, so details must be loaded
                // again through RefreshDetails.
                this.TableZeiterfassungModell.Replace(_result?.ZeiterfassungStammModell);

                this.AktEinstellungen.Clear();
                this.ClearGruppierungen();
                this.CheckButtons();
            }
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails){
                // The slots are filled only after the copy, because LoadGruppierungen reads the
                // freshly copied TableGruppierungen.
                this.AktEinstellungen.CopyFrom(_result?.ZeiterfassungStammModell, true);
                this.LoadGruppierungen();
                this.CheckButtons();
            }
        }

        /// <summary>
        /// Creates a record on the server for the current client group, adds the first record
        /// returned to the list and returns it. If nothing comes back it returns null.
        /// AktEinstellungen is not changed.
        /// </summary>
        public privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell NewEinstellungen()
        {
            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungStammModell = new privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell{
                    FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr
                }
            };
            var result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertZeiterfassungModell, request);
            if ((result?.ZeiterfassungStammModell == null) || (result.ZeiterfassungStammModell.Count < 1)) return null;

            var newEinstellungen = result.ZeiterfassungStammModell[0];
            this.TableZeiterfassungModell.Add(newEinstellungen);

            return newEinstellungen;
        }

        public void SaveEinstellungen(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell einstellungen)
        {
            // A number below 1 means the record has no stored key, so nothing is sent. The
            // grouping slots are not touched here.
            if ((einstellungen == null) ||
                (einstellungen.ZeiterfassungStammModellLfdNr < 1)) return;

            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungStammModell = einstellungen
            };
            WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateZeiterfassungModell, request);
        }

        public void SaveAktEinstellungen()
        {
            if (AktEinstellungen.ZeiterfassungStammModellLfdNr < 1) return;

            // Edits in the ten bound slots reach the record only through this step, so it must run
            // before the update is sent.
            SaveGruppierungen();
            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungStammModell = AktEinstellungen
            };
            WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateZeiterfassungModell, request);
        }

        public void Remove(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell einstellungen)
        {
            if (einstellungen == null) return;
            // If the user declines, nothing is sent and the list stays as it is. After the call
            // the row is removed locally without looking at the response.
            if (TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-ZeiterfassungModelleLoeschen") == false) return;

            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungStammModell = einstellungen
            };
            WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemoveZeiterfassungModell, request);

            this.TableZeiterfassungModell.Remove(einstellungen);
        }

        public void OnPageExit()
        {
            this.SaveAktEinstellungen();
        }

        public void CheckButtons()
        {
            // Write access is false when no rights object is present.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#Modelle#Schreiben") ?? false;

            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));

            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));

            // Parent and its ParentPage must be set before this runs.
            this.Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = (this.IsReadWrite && (this.AktEinstellungen.ZeiterfassungStammModellLfdNr > 0));
        }

        /// <summary>
        /// Example: an entry with Wert 3 is copied into slot 3. An entry with Wert 12 or -1 is
        /// skipped, and slots with no entry stay cleared.
        /// </summary>
        private void LoadGruppierungen()
        {
            this.ClearGruppierungen();

            if (this.AktEinstellungen?.TableGruppierungen == null) return;

            foreach (var item in this.AktEinstellungen.TableGruppierungen){
                var gruppId = (int)item.Wert;
                if ((gruppId < 0) || (gruppId >= _gruppierungen.Length)) continue;
                item.CopyTo(_gruppierungen[gruppId]);
            }
        }

        private void SaveGruppierungen()
        {           
            // The table is rebuilt from scratch and must not be null. Empty slots are left out, so
            // if only slots 0 and 4 hold text, two entries with Wert 0 and 4 are written.
            this.AktEinstellungen.TableGruppierungen.Clear();
            for (var i = 0; i < _gruppierungen.Length; i++){
                var bindableBase = _gruppierungen[i];
                if (bindableBase.IsEmpty() == false){
                    var combobox = new privoRo.Global.DataCombobox<privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell.eBeschriftungGruppierung>{
                        Wert = (privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell.eBeschriftungGruppierung)i
                    };
                    combobox.CopyFrom(bindableBase);

                    this.AktEinstellungen.TableGruppierungen.Add(combobox);
                }
            }
        }

        private void ClearGruppierungen()
        {
            foreach(var gruppierung in this._gruppierungen){
                gruppierung.ClearBezeichnung();
            }
        }
        #endregion Functions
    }
}
