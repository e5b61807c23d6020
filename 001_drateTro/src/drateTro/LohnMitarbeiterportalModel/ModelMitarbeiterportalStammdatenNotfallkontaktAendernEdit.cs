/*
 * Backs the dialog in which an employee changes the emergency contact. BeginRefresh makes the web
 * call and keeps the answer in _result, and EndRefresh applies it, so they run in that order for
 * the same action. RefreshDetails loads the record and the client master data. Save sends the
 * edited record, then closes the dialog on success or shows an error and keeps it open.
 */
using System;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using Telerik.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalStammdatenNotfallkontaktAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Shared by BeginRefresh and EndRefresh; reset to null on each BeginRefresh.
        /// </summary>
        private LohnResult _result;
        private DelegateCommand _commandSave;

        public ModelMitarbeiterportalStammdatenNotfallkontaktAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();

            _result = null;
        }

        public DlgLohnMitarbeiterportalStammdatenNotfallkontaktAendernEdit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        /// <summary>
        /// Built once on first access and created without a CanExecute check.
        /// </summary>
        public DelegateCommand CommandSave => this._commandSave ?? (this._commandSave = new DelegateCommand(this.ExecuteSave));

        /// <summary>
        /// Only RefreshDetails and Save trigger a call; any other action leaves _result null, so
        /// EndRefresh then changes nothing but the command state.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            LohnRequest requestStart = new LohnRequest();

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenNotfallkontaktGeaendert, requestStart);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The bound record, including the user's edits, is the whole payload of the
                    // update.
                    requestStart.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenNotfallkontaktGeaendert, requestStart);
                    break;
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Data is copied into the instances created in the constructor, because these
                // properties raise no change notice and the view keeps its references to them.
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                // The dialog closes only when the server stored the change; otherwise an error is
                // shown and the dialog stays open with its edits, ready to save again.
                if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                }
                else
                {
                    ParentPage.Close();
                }
            }

            CommandSave.InvalidateCanExecute();
        }

        public void Save()
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }

        #region Command Events

        private void ExecuteSave(Object obj)
        {
            Save();
        }

        #endregion

    }
}
