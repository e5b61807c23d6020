/*
 * Lists the Compliance master documents and offers reactive commands to reload, create and delete
 * them, with write access governed by a user right. Loading runs through
 * CommandSelectAllComplianceDokumente, whose results are observed on the main thread, where they
 * refresh the access rights, replace TableDokumente and recompute IsReadOnly. A confirmed delete
 * triggers that same load command, and BeginRefresh also just executes it, so the table is filled
 * by the command's subscription while EndRefresh does nothing. The page starts read-only until
 * loaded rights grant write access.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Compliance;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivCompliance : ModelLohnarchivBase
    {
        public PageLohnLohnarchivCompliance ParentPage;

        DataComplianceStammDokument _aktComplicanteStammDokument;
        /// <summary>
        /// The selection decides whether the delete command can execute.
        /// </summary>
        DataComplianceStammDokument _selectedComplianceDokument;

        bool _canAddMitarbeiter;
        bool _isReadOnly;

        MyZugriffsrechte  _zugriffsrechte;

        public ModelLohnarchivCompliance()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            TableDokumente = new RadObservableCollection<DataComplianceStammDokumentClient>();
            TableDokumenteZuordnungen = new RadObservableCollection<DataComplianceDokumentAblageFileClient>();
            AktComplicanteStammDokument = new DataComplianceStammDokument();
            TableMitarbeiter = new RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>();

            // Read-only until CheckButtons has evaluated the loaded access rights.
            IsReadOnly = true;

            // Emits true while a document is selected; used as the delete command's canExecute.
            var hasSelectedDokument = this.WhenAnyValue(x => x.SelectedComplianceDokument, (DataComplianceStammDokument complianceDokument) => complianceDokument != null);
            CommandSelectAllComplianceDokumente = ReactiveCommand.CreateFromObservable<RxVoid, LohnResult>(SelectAllComplianceDokumente);
            CommandCreateComplianceDokument = ReactiveCommand.Create<RxVoid, RxVoid>(CreateComplianceDokumentDialog);
            CommandDeleteComplianceDokument = ReactiveCommand.CreateFromObservable<DataComplianceStammDokument, LohnResult>(DeleteComplianceDokument, hasSelectedDokument);

            // Each delete result reloads the full list; a cancelled delete emits nothing, so no
            // reload follows.
            CommandDeleteComplianceDokument.Subscribe((result) =>
            {
                CommandSelectAllComplianceDokumente.Execute().Subscribe();
            });
            // Results are handled on the main thread because they replace a bound collection and
            // raise property changes.
            CommandSelectAllComplianceDokumente
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe((result) =>
                {
                    _zugriffsrechte.Init(result);
                    TableDokumente.Replace(result?.ComplianceStammDokumentClient);
                    CheckButtons();
                });
        }

        private IObservable<LohnResult> SelectAllComplianceDokumente(RxVoid RxVoid)
        {
            // The web call sits inside the observable, so it only runs when the command executes
            // and subscribes.
            return Signal.Start(() =>
            {
                LohnRequest complianceRequest = new LohnRequest();

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllComplianceStammDokumente, complianceRequest);
            });
        }

        private IObservable<LohnResult> DeleteComplianceDokument(DataComplianceStammDokument dokument)
        {
            // An empty observable completes without a value, so neither a delete request nor a
            // reload follows.
            if (dokument == null || !MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
                return Signal.Empty<LohnResult>();

            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.ComplianceStammDokument = dokument;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveComplianceStammDokument, request);
            });
        }

        private RxVoid CreateComplianceDokumentDialog(RxVoid RxVoid)
        {
            // Opens the edit dialog on a new, empty document; no reload is triggered here
            // afterwards.
            var dlg = new DlgLohnarchivComplianceDokumentEdit(new ModelLohnarchivComplianceDokumentEdit(new DataComplianceStammDokument()));
            dlg.ShowDialog();
            return RxVoid.Default;
        }

        public ReactiveCommand<RxVoid, LohnResult> CommandSelectAllComplianceDokumente { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandCreateComplianceDokument { get; set; }
        public ReactiveCommand<DataComplianceStammDokument, LohnResult> CommandDeleteComplianceDokument { get; set; }

        public override void BeginRefresh()
        {
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // Subscribing starts the command; the resulting rows reach TableDokumente through
                // the constructor's subscription.
                CommandSelectAllComplianceDokumente.Execute().Subscribe();
            }
        }
        public override void EndRefresh()
        {
        }

        public void CreateDokument()
        {
            // Ignored while the page is read-only.
            if (_isReadOnly == true)
                return;

            // Reloads through the main page instead of opening a dialog.
            this.ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void Edit(DataComplianceStammDokument data)
        {
            // Editing is likewise ignored while read-only.
            if (_isReadOnly == true)
                return;

            var dlg = new DlgLohnarchivComplianceDokumentEdit(new ModelLohnarchivComplianceDokumentEdit(data));
            dlg.ShowDialog();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Write access depends on the right "Lohn#Lohnarchiv#Compliance#Schreiben" from the
            // most recently loaded result.
            IsReadOnly = !_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Compliance#Schreiben");
        }

        public RadObservableCollection<DataComplianceStammDokumentClient> TableDokumente { get; set; }
        public RadObservableCollection<DataComplianceDokumentAblageFileClient> TableDokumenteZuordnungen { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

        public DataComplianceStammDokument SelectedComplianceDokument
        {
            get { return _selectedComplianceDokument; }
            set { SetProperty(ref _selectedComplianceDokument, value); }
        }
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }
        public DataComplianceStammDokument AktComplicanteStammDokument
        {
            get { return _aktComplicanteStammDokument; }
            set { SetProperty(ref _aktComplicanteStammDokument, value); }
        }
        public bool CanAddMitarbeiter
        {
            get { return _canAddMitarbeiter; }
            set { SetProperty(ref _canAddMitarbeiter, value); }
        }
    }
}
