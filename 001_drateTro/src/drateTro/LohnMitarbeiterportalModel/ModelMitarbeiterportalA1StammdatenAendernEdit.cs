/*
 * Loads and saves the A1 master data of the employee portal in two steps. BeginRefresh sends the
 * web request for the given action and keeps the answer in _result. EndRefresh then applies that
 * answer to the bound objects or to the dialog. A refresh fills the employee master data, the
 * client master data and the list of state names. A save sends the edited master data and then
 * either closes the dialog or shows an error. Save, EndRefresh and the save branch all rely on
 * ParentPage being set.
 */
#region Using Directives

using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using Telerik.Windows.Data;

#endregion Using Directives

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalA1StammdatenAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        public DlgLohnMitarbeiterportalA1StammdatenAendernEdit ParentPage { get; set; }
        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }
        RadObservableCollection<DataComboboxAuswahl<int>> _listeStaatsname2;
        public RadObservableCollection<DataComboboxAuswahl<int>> ListeStaatsname2
        {
            get => _listeStaatsname2;
            set => SetProperty(ref _listeStaatsname2, value);
        }


        /// <summary>
        /// Carries the server answer from BeginRefresh to the EndRefresh of the same action; it is
        /// reset to null at the start of each BeginRefresh, so an action other than RefreshDetails
        /// or Save leaves it null.
        /// </summary>
        LohnResult _result;

        public ModelMitarbeiterportalA1StammdatenAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            _result = null;
        }

        /// <summary>
        /// Only sends the request and stores the answer; no bound property is changed here, that
        /// happens in EndRefresh.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The select request is sent without any data set on it.
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectMitarbeiterstammdatenA1Stammdaten, request);
            }

            if (action == MyPageBackgroundWorker.eAction.Save)
            {
                LohnRequest request = new LohnRequest();
                request.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateMitarbeiterstammdatenA1Stammdaten, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // CopyFrom writes into the instances created in the constructor instead of
                // replacing them, so a view bound to these plain properties keeps seeing the same
                // objects.
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                // A new collection is assigned through the notifying setter, so a combobox bound
                // to ListeStaatsname2 picks up the loaded list.
                ListeStaatsname2 = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsname2);
                

            }

            if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog closes only when the server stored the change; otherwise an error is
                // shown and the dialog stays open with its edits, ready to save again.
                if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                    // Turns back on the button that Save switched off, so the user can retry.
                    ParentPage.BtnSave.IsEnabled = true;
                }
                else
                {
                    ParentPage.Close();
                }
            }

        }

        /// <summary>
        /// Switching the button off first keeps it from being pressed again while the save runs;
        /// EndRefresh turns it on again only when the save failed.
        /// </summary>
        public void Save()
        {
            ParentPage.BtnSave.IsEnabled = false;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }
    }
}
