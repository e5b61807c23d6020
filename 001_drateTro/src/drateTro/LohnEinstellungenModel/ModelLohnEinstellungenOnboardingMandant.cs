/*
 * Holds a single onboarding Mandant record in AktMandant. A refresh copies the server record into
 * the existing AktMandant object through CopyFrom, so bindings keep pointing at the same instance.
 * The record's number decides which actions apply: 0 means nothing is stored yet and only creation
 * is offered, while a positive number allows editing and deletion. All three actions also need the
 * same write permission. Changes are written back on page exit.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Onboarding;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenOnboardingMandant : BindableBase
    {
        public DataBridalorOnboardingMandant AktMandant { get; set; }
        public PageLohnEinstellungenOnboardingMandant Parent { get; set; }
        private Global.MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        public ModelLohnEinstellungenOnboardingMandant()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            // Created once and never replaced; every load and insert copies into this instance.
            AktMandant = new DataBridalorOnboardingMandant();
            IsEditEnabled = false;
            IsAnlegenEnabled = false;
            IsLoeschenEnabled = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    var request = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOnboardingMandant, request);
                    _zugriffsrechte.Init(_result);
                }
                break;
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // Copies into the existing object instead of assigning a new one, so bound
                    // controls keep their source.
                    AktMandant.CopyFrom(_result?.BridalorOnboardingMandant);
                    CheckButtons();
                }
                break;
            }
        }

        public void NewMandant()
        {
            // Inserts only while nothing is stored, so calling again after a successful insert
            // does nothing.
            if (AktMandant.BridalorOnboardingMandantLfdNr > 0)
                return;

            var request = new LohnRequest();
            request.BridalorOnboardingMandant = AktMandant;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertOnboardingMandant, request);

            // The server copy, with its new number, is copied back, and CheckButtons then switches
            // from create to edit and delete.
            AktMandant.CopyFrom(_result?.BridalorOnboardingMandant);
            CheckButtons();
        }

        public void SaveMandant()
        {
            // Records with a number of 0 or less are never sent as updates.
            if (AktMandant.BridalorOnboardingMandantLfdNr <=0 )
                return;

            var request = new LohnRequest();
            request.BridalorOnboardingMandant = AktMandant;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateOnboardingMandant, request);
        }

        public void LoescheMandant()
        {
            // Deleting needs both a stored record and the user's confirmation.
            if ((AktMandant.BridalorOnboardingMandantLfdNr <=0) || !MyRadWindow.Confirm("GlobalHeader-OnboardingLoeschen"))
                return;

            var request = new LohnRequest();
            request.BridalorOnboardingMandant = AktMandant;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveOnboardingMandant, request);

            // The reload loads the record again from the server after the remove call.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // One permission key gates all three actions.
            var isAccess = _zugriffsrechte.IsAccess("Lohn#Einstellungen#OnboardingBetrieb#Stamm#Schreiben");
            // For example, number 5 with write access enables edit and delete but not create, and
            // number 0 enables only create. Without access, all three are false.
            IsEditEnabled = (AktMandant != null) && (AktMandant.BridalorOnboardingMandantLfdNr > 0) && isAccess;
            IsLoeschenEnabled = (AktMandant != null) && (AktMandant.BridalorOnboardingMandantLfdNr > 0) && isAccess;
            // Create requires exactly 0, so a negative number enables none of the three actions.
            IsAnlegenEnabled = (AktMandant != null) && (AktMandant.BridalorOnboardingMandantLfdNr == 0) && isAccess;
        }

        public void OnPageExit()
        {
            SaveMandant();
        }

        private bool isEditEnabled;
        /// <summary>
        /// Set through SetProperty, which raises the change notification for bound buttons.
        /// </summary>
        public bool IsEditEnabled
        {
            get { return isEditEnabled; }
            set { SetProperty(ref isEditEnabled, value); }
        }

        private bool isAnlegenEnabled;
        public bool IsAnlegenEnabled
        {
            get { return isAnlegenEnabled; }
            set { SetProperty(ref isAnlegenEnabled, value); }
        }

        private bool isLoeschenEnabled;
        public bool IsLoeschenEnabled
        {
            get { return isLoeschenEnabled; }
            set { SetProperty(ref isLoeschenEnabled, value); }
        }
    }
}
