/*
 * Runs the batch onboarding wizard's shared state and page navigation for an employee personnel
 * record (Personalakte). Pages derived from ModelPersonalakteOnboardingBatchBase hand their
 * results in through the SetResults and SetLohnResult methods. Those results are stored here so
 * later pages and GetAktMitarbeiter can read them. ListViewModels keeps the visited pages in
 * order: NextPage appends a page and PrevPage steps back and drops the pages after it. Every page
 * assigned to CurrentWizardPage is linked back to this object by the PropertyChanged handler.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Onboarding;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatch : ReactiveObject
    {
        private ModelPersonalakteOnboardingBatchBase _currentWizardPage;
        public ModelPersonalakteOnboardingBatch()
        {
            // The handler is attached before the first CurrentWizardPage assignment below, so page
            // 1 already gets its back-reference through the change notification.
            PropertyChanged += ModelPersonalakteOnboardingBatch_PropertyChanged;
            ListViewModels = new List<ModelPersonalakteOnboardingBatchBase>();

            TableMitarbeitergruppen = new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();
            TableFunktionsmatrixGruppe = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableFunktionsmatrixTeam = new RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient>();

            // The wizard always starts with page 1 as the first entry of the page history.
            CurrentWizardPage = new ModelPersonalakteOnboardingBatchSeite1();
            ListViewModels.Add(CurrentWizardPage);
        }

        private void ModelPersonalakteOnboardingBatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to CurrentWizardPage are handled; a null page, as set at the start of
            // NextPage, is skipped.
            if (e.PropertyName == nameof(CurrentWizardPage))
            {
                if (CurrentWizardPage == null)
                {
                    return;
                }

                // Gives the shown page its link to this wizard, which its Next and Back commands
                // and its template download rely on.
                CurrentWizardPage.MainOnboardingViewModel = this;
            }
        }

        private string _bestaetigungstext;
        public string Bestaetigungstext
        {
            get => _bestaetigungstext;
            set => this.RaiseAndSetIfChanged(ref _bestaetigungstext, value);
        }
        public ModelPersonalakteOnboardingBatchBase CurrentWizardPage
        {
            get => _currentWizardPage;
            set => this.RaiseAndSetIfChanged(ref _currentWizardPage, value);
        }
        public ModelPersonalakteOnboardingBatchBase LastUsedViewModel { get; private set; }
        public DataLohnMitarbeiterOnboarding AktMitarbeiter { get; private set; }
        public bool IsMitarbeiteranlegen { get; private set; }
        public byte[] LastUploadedFile { get; private set; }
        public LohnResult PersonalakteOnboardingResult { get; private set; }
        public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate AktTemplate { get; internal set; }
        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppen { get; private set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableFunktionsmatrixGruppe { get; private set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient> TableFunktionsmatrixTeam { get; internal set; }
        public List<ModelPersonalakteOnboardingBatchBase> ListViewModels { get; internal set; }
        public List<DataBridalorOnboardingBatch> TableOnboardingBatch { get; private set; }
        public List<DataLohnBridalorFunktionsmatrixGruppe> SelectedMatrixGruppen { get; private set; }
        public List<DataLohnBridalorMitarbeitergruppe> SelectedMitarbeiterGruppen { get; private set; }
        public drateTro.LohnPersonalaktePages.Onboarding.DlgLohnPersonalakteOnboardingBatch ParentPage { get; internal set; }

        /// <summary>
        /// Steps back by finding the entry whose type matches the current page, showing the entry
        /// before it and truncating the history from that point. For example, with [S1, S2, S3] and
        /// S3 shown, tmpIndex is 2, S2 becomes current and index 2 is removed, which leaves [S1,
        /// S2].
        /// </summary>
        internal void PrevPage()
        {
            ModelPersonalakteOnboardingBatchBase current = null;
            ListViewModels.ForEach(currentModel =>
            {
                if (currentModel.GetType() == CurrentWizardPage.GetType())
                {
                    current = currentModel;
                }
            });

            if (current != null)
            {
                int tmpIndex = ListViewModels.IndexOf(current);
                CurrentWizardPage = ListViewModels[tmpIndex - 1];
                // Removal runs from the end down to tmpIndex so that the indices still to be
                // removed stay valid.
                for (int i = ListViewModels.Count - 1; i >= tmpIndex; i--)
                {
                    ListViewModels.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Shows model and appends it to the history unless a page of the same type is already
        /// listed. A page type is therefore stored at most once.
        /// </summary>
        internal void NextPage(ModelPersonalakteOnboardingBatchBase model)
        {
            // Clearing first means that assigning model always raises a change, even when it is
            // the same instance, so the handler re-links it.
            CurrentWizardPage = null;
            bool foundModelOfType = false;
            ListViewModels.ForEach(currentModel =>
            {
                if (currentModel.GetType() == model.GetType())
                {
                    currentModel = model;
                    foundModelOfType = true;
                }
            });

            if (!foundModelOfType)
            {
                ListViewModels.Add(model);
            }
            CurrentWizardPage = model;
        }
        internal void SetResultsFromSeite1(DataLohnMitarbeiterOnboarding aktMitarbeiter, bool isMitarbeiterAnlegen)
        {
            AktMitarbeiter = aktMitarbeiter;
            IsMitarbeiteranlegen = isMitarbeiterAnlegen;
        }
        internal void SetResultsFromSeite2(byte[] b)
        {
            LastUploadedFile = b;
        }
        /// <summary>
        /// ToList takes snapshots, so later edits to the page's selection collections do not alter
        /// what is stored here.
        /// </summary>
        internal void SetResultsFromSeite3(RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> selectedMatrixGruppen, RadObservableCollection<DataLohnBridalorMitarbeitergruppe> selectedMitarbeiterGruppen)
        {
            SelectedMatrixGruppen = selectedMatrixGruppen.ToList();
            SelectedMitarbeiterGruppen = selectedMitarbeiterGruppen.ToList();
        }
        /// <summary>
        /// Stores the server result and loads its group, function-matrix, team and Google
        /// integration lists into the collections the pages bind to.
        /// </summary>
        internal void SetLohnResult(privoRo.Lohn.LohnResult result)
        {
            PersonalakteOnboardingResult = result;
            TableMitarbeitergruppen.Replace(result?.LohnBridalorMitarbeitergruppe);
            TableFunktionsmatrixGruppe.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableFunktionsmatrixTeam.Replace(result?.LohnBridalorFunktionsmatrixTeam);
            BridalorIntegrationGoogle = result?.BridalorIntegrationGoogle;

        }
        /// <summary>
        /// This overload, unlike the byte-array one, stores the parsed batch rows; both overloads
        /// write to separate properties.
        /// </summary>
        internal void SetResultsFromSeite2(RadObservableCollection<DataBridalorOnboardingBatch> tableOnboardingBatch)
        {
            TableOnboardingBatch = tableOnboardingBatch?.ToList();
        }
        /// <summary>
        /// Returns the same AktMitarbeiter instance after overwriting its two group ID lists with
        /// the current selections, so SetResultsFromSeite1 must have been called first. Calling the
        /// method again rebuilds the lists rather than appending to them.
        /// </summary>
        public DataLohnMitarbeiterOnboarding GetAktMitarbeiter()
        {
            DataLohnMitarbeiterOnboarding result = AktMitarbeiter;
            result.ListeBridalorFunktionsmatrixGruppeLfdNr.Clear();
            result.ListeBridalorMitarbeitergruppeLfdNr.Clear();

            if (SelectedMatrixGruppen != null)
            {
                foreach (DataLohnBridalorFunktionsmatrixGruppe g in SelectedMatrixGruppen)
                {
                    // Each selected matrix group is stored as a pair of its own number and its
                    // team's global number, for example (12, 3).
                    var gelement = new Tuple<int, int>(g.BridalorFunktionsmatrixGruppeLfdNr, g.FkBridalorFunktionsmatrixTeamGlobalLfdNr);
                    AktMitarbeiter.ListeBridalorFunktionsmatrixGruppeLfdNr.Add(gelement);
                }
            }

            if(SelectedMitarbeiterGruppen != null)
            {
                // The employee group list is replaced by a new list of the selected group numbers;
                // if nothing was stored yet, it stays empty after the Clear above.
                result.ListeBridalorMitarbeitergruppeLfdNr = SelectedMitarbeiterGruppen.Select(a => a.BridalorMitarbeitergruppeLfdNr).ToList();
            }

            return result;
        }
        public List<DataBridalorIntegrationGoogle> BridalorIntegrationGoogle { get; private set; }
    }
}
