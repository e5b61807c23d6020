/*
 * A view model for the list of NFC tokens. Its refresh is two-step: BeginRefresh loads all tokens
 * and the access rights into _result, and EndRefresh fills the bound collection and the read and
 * write flags. Other actions do nothing. Insert and remove update the local list after the web API
 * call. Select and save also overwrite _result, and ExportExcel writes the Content of whichever
 * response was stored last.
 */
using drateTro.Global;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungNfc : privoRo.Global.BindableBase
    {
        #region Properties
        #region Bind

        /// <summary>
        /// These flags depend on write access alone, not on a selected row.
        /// </summary>
        public bool IsReadOnly => (_isWriteAccess == false);

        public bool IsReadWrite => (_isWriteAccess);

        public bool IsWriteAccess => _isWriteAccess;

        public bool IsReadOnlySelect => _isWriteAccess == false;
        #endregion Bind

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken> TableZeiterfassungStammNfcToken { get; set; }

        public LohnEinstellungenPages.Zeiterfassung.PageLohnEinstellungenZeiterfassungNFC Parent { get; set; }

        #endregion Properties

        #region Fields

        private Global.MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Shared by the refresh, SelectNFCToken and SaveNFCToken, and read by ExportExcel.
        /// </summary>
        private privoRo.Lohn.LohnResult _result;
        private bool _isWriteAccess;

        #endregion Fields

        #region Functions

        public ModelLohnEinstellungenZeiterfassungNfc()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            _result = null;

            TableZeiterfassungStammNfcToken = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken>();
        }

        public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            // For any action other than RefreshChildPage this stays null, and EndRefresh ignores
            // that action too.
            _result = null;
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage){
                var request = new privoRo.Lohn.LohnRequest();
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllZeiterfassungNfcToken, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage){
                this.TableZeiterfassungStammNfcToken.Replace(_result?.ZeiterfassungStammNfcToken);
                this.CheckButtons();
            }
        }

        public void OnPageExit()
        {
            // The as cast gives null when no token row is selected, and SaveNFCToken sends that
            // value unchanged.
            this.SaveNFCToken(this.Parent.GridNFCToken.SelectedItem as privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken);
        }

        public void CheckButtons()
        {
            // Write access is false when no rights object is present.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#NfcToken#Schreiben") ?? false;

            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));

            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));
        }

        /// <summary>
        /// Creates a token on the server for the current client group and appends the first token
        /// returned. If nothing comes back it returns without a change.
        /// </summary>
        internal void NewNFCToken()
        {
            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungNfcToken = new privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken{
                    FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr
                }
            };
            var result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertZeiterfassungNfcToken, request);
            if ((result?.ZeiterfassungStammNfcToken == null) || (result.ZeiterfassungStammNfcToken.Count < 1)) return;

            var newToken = result.ZeiterfassungStammNfcToken[0];
            this.TableZeiterfassungStammNfcToken.Add(newToken);
        }

        internal void RemoveNFCToken(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken nfcToken)
        {
            if (nfcToken == null) return;
            // If the user declines, nothing is sent. Otherwise the row is removed locally after
            // the call, without looking at the response.
            if (TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") == false) return;

            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungNfcToken = nfcToken
            };
            WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemoveZeiterfassungNfcToken, request);

            this.TableZeiterfassungStammNfcToken.Remove(nfcToken);
        }
        /// <summary>
        /// The response is kept in _result, where ExportExcel can later use its Content.
        /// </summary>
        internal void SelectNFCToken(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken nfcToken)
        {
            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungNfcToken = nfcToken
            };
            _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectZeiterfassungNfcToken, request);
        }
        /// <summary>
        /// Overwrites _result as well, so an export after a save uses the Content of the update
        /// response.
        /// </summary>
        internal void SaveNFCToken(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammNfcToken nfcToken)
        {
            var request = new privoRo.Lohn.LohnRequest{
                ZeiterfassungNfcToken = nfcToken
            };
            _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateZeiterfassungNfcToken, request);
        }

        internal void ExportExcel(string fileName)
        {
            // Does nothing when no response is stored or the stored one carries no Content.
            if (_result?.Content == null) return;

            try{
                // Overwrites any existing file. A failed write goes to the error dialog instead of
                // the success message.
                System.IO.File.WriteAllBytes(fileName, _result.Content);
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (System.Exception ex){
                GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        #endregion Functions
    }
}
