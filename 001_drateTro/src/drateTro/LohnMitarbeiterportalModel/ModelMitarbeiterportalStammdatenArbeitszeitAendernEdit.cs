/*
 * Loads and saves an employee's changed working hours through the Lohn web API for the matching
 * dialog. ParentPage.RefreshData drives a two-step cycle. BeginRefresh sends the request for the
 * given action and keeps the response in _result. EndRefresh then applies that response to the
 * bound objects, so the two must run in that order for the same action. Editing any day's hours
 * recalculates the weekly total through the PropertyChanged subscription made in the constructor,
 * and saving sends the same MitarbeiterportalMitarbeiterstammdaten instance the dialog edits.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System;
using System.ComponentModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// ViewModel fuer DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit
    /// </summary>
    public class ModelMitarbeiterportalStammdatenArbeitszeitAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Response of the last BeginRefresh call, read by EndRefresh; it stays null if the action
        /// matched no case.
        /// </summary>
        private LohnResult _result;
        private DelegateCommand _commandSave;

        public ModelMitarbeiterportalStammdatenArbeitszeitAendernEdit()
        {
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            AktModelFelder = new ModelBridalorFelder();

            _result = null;

            // The subscription is made only on the instance created here. EndRefresh refills that
            // instance with CopyFrom, so the handler keeps working after each reload. Assigning
            // another object to the property would leave the weekly total unsynced.
            MitarbeiterportalMitarbeiterstammdaten.PropertyChanged += MitarbeiterportalMitarbeiterstammdaten_PropertyChanged;
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so EndRefresh never reads a response left over from an earlier action.
            _result = null;

            LohnRequest req = new LohnRequest();

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    // The load request carries no data. AktModelFelder is initialised from the
                    // response here in BeginRefresh, not later in EndRefresh.
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenArbeitszeitGeaendert, req);
                    AktModelFelder.Init(_result);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The bound instance itself goes into the request, so whatever the dialog
                    // holds at this moment is what is sent.
                    req.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenArbeitszeitGeaendert, req);
                    break;
            }
        }


        /// <summary>
        /// Applies _result for the action BeginRefresh just handled. A null _result passes null
        /// into both CopyFrom calls.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                    MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);

                    // A missing start date (DateTime.MinValue) defaults to the current date and
                    // time, so the form does not open with year 1 as the effective date.
                    if (MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitAenderungAb == DateTime.MinValue)
                    {
                        MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitAenderungAb = DateTime.Now;
                    }
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // The dialog closes only when the server stored the change and it is hosted
                    // in a Telerik window; otherwise a failed save shows an error and the dialog
                    // stays open with its edits.
                    if (_result?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                    {
                        MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                    }
                    else if (ParentPage is Telerik.Windows.Controls.WindowBase wb)
                    {
                        wb.Close();
                    }

                    break;
            }

            // Lets a bound save button re-query the command after every refresh, successful or
            // not.
            CommandSave.InvalidateCanExecute();
        }


        /// <summary>
        /// Keeps ArbeitszeitWoche equal to the sum of the seven day values. Writing
        /// ArbeitszeitWoche raises another PropertyChanged, but that name is not in the case list,
        /// so the handler does not recurse.
        /// </summary>
        private void MitarbeiterportalMitarbeiterstammdaten_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitMontag):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitDienstag):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitMittwoch):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitDonnerstag):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitFreitag):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitSamstag):
                case nameof(MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitSonntag):
                    // Example: Monday to Friday at 8 each and the weekend at 0 give a weekly value
                    // of 40.
                    MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitWoche = MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitMontag
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitDienstag
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitMittwoch
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitDonnerstag
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitFreitag
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitSamstag
                                                                            + MitarbeiterportalMitarbeiterstammdaten.ArbeitszeitSonntag;
                    break;
            }
        }

        /// <summary>
        /// Only starts the Save cycle, and ParentPage must be set. The outcome is handled in
        /// EndRefresh.
        /// </summary>
        public void Save()
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }


        /// <summary>
        /// Created lazily on first access and reused. It has no CanExecute delegate, so the command
        /// itself never disables saving.
        /// </summary>
        public DelegateCommand CommandSave
        {
            get
            {
                if (_commandSave == null)
                {
                    _commandSave = new DelegateCommand(ExecuteSave);
                }

                return _commandSave;
            }
        }


        private void ExecuteSave(object obj)
        {
            Save();
        }


        public ModelBridalorFelder AktModelFelder { get; set; }

        public DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }
    }
}
