/*
 * Second page of the batch onboarding wizard, where the user uploads an Excel file and sees a
 * preview of the rows the server derives from it. The chosen file's bytes are stored in
 * MainOnboardingViewModel and sent to the web API along with the record from page one. The
 * returned rows fill TableOnboardingBatch and are passed back to MainOnboardingViewModel.
 * HasErrors blocks the Next command until an upload is accepted with no red rows. Next opens page
 * three in create mode and page four in barcode-resend mode. Alerts go to an alert bar that the
 * view hands over through CommandAlertBarLoaded.
 */
using ReactiveUI;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using drateTro.UserControls;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using privoRo.Lohn.Onboarding;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatchSeite2 : ModelPersonalakteOnboardingBatchBase
    {
        RadObservableCollection<DataBridalorOnboardingBatch> _tableOnboardingBatch;

        /// <summary>
        /// Starts true so Next stays disabled until an uploaded file has been checked.
        /// </summary>
        bool _hasErrors = true;

        public ModelPersonalakteOnboardingBatchSeite2()
        {
            DialogHeader = MyGlobal.GetTranslation("GlobalHeader-VorschauMitarbeiter");

            // Uploading needs a record from page one that belongs to a mandant, meaning a mandant
            // number above 0.
            var canLoad = this.WhenAnyValue(x => x.MainOnboardingViewModel.AktMitarbeiter, (mitarbeiter) => mitarbeiter != null && mitarbeiter.FkMandantLfdNr > 0);

            var canNext = this.WhenAnyValue(x => x.HasErrors, (hasErrors) => !hasErrors);

            // The view passes its alert bar through this command. Arguments of any other type are
            // ignored and AlertBar stays unchanged.
            CommandAlertBarLoaded = ReactiveCommand.Create<object, RxVoid>((alertBar) =>
            {
                if (alertBar is LBAlertBar a)
                    AlertBar = a;

                return RxVoid.Default;
            });

            CommandUploadDocumentRequest = ReactiveCommand.CreateFromObservable(
            (byte[] content) => Signal.Start(() =>
            {
                // QueryParamBool1 is true in barcode-resend mode and false in create mode.
                return WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UploadFilePersonalakteOnboardingBatch,
                    new LohnRequest() { LohnMitarbeiterOnboarding = MainOnboardingViewModel.AktMitarbeiter, Content = content, QueryParamBool1 = !MainOnboardingViewModel.IsMitarbeiteranlegen });
            }), canLoad);

            CommandUploadDocumentClick = ReactiveCommand.Create((() =>
            {
                var openFileDialog = new OpenFileDialog()
                {
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Multiselect = false,
                    DefaultExt = "xlsx",
                    Filter = $"{MyGlobal.GetTranslation("GlobalHeader-ExcelDateien")} (*.xlsx)|*.xlsx",
                    Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen"),
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                };

                try
                {
                    // ShowDialog returns a nullable bool, so comparing with true treats both
                    // cancel and null as no selection.
                    if (openFileDialog.ShowDialog() == true)
                    {
                        var fileContent = File.ReadAllBytes(openFileDialog.FileName);
                        // The raw file bytes are kept in the main view model before the server
                        // call, independent of its outcome.
                        MainOnboardingViewModel.SetResultsFromSeite2(fileContent);

                        // Execution result is handled by the subscription below. The alert is
                        // cleared right after starting the request, so an error from the response
                        // can still show.
                        CommandUploadDocumentRequest.Execute(fileContent).Subscribe();
                        AlertBar?.Clear();
                        
                    }
                }
                catch (Exception ex)
                {
                    // The catch covers the dialog and the file read. On failure the upload request
                    // is not sent and HasErrors keeps its previous value.
                    AlertBar?.SetErrorAlert("An error occurred: " + ex.Message);
                }
            }));

            // In create mode Next goes to page three. In barcode-resend mode it skips directly to
            // page four.
            CommandNext = ReactiveCommand.Create((() =>
            {
                if(MainOnboardingViewModel.IsMitarbeiteranlegen) 
                {
                    NextPage(new ModelPersonalakteOnboardingBatchSeite3());
                    return;
                }
                NextPage(new ModelPersonalakteOnboardingBatchSeite4());
            }), canNext);

            CommandUploadDocumentRequest
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe((result) =>
            {
                // A null result changes nothing, so the previous table and error state remain.
                if (result != null)
                {
                    if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.ExcelDateiFehlerhaft)
                    {
                        AlertBar?.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-ExcelDateiFehlerhaft"));
                        // Set here and kept by the row check below.
                        HasErrors = true;
                    }
                    else 
                    {
                        AlertBar?.Clear();
                        HasErrors = false;
                    }

                    // The existing collection instance is refilled rather than replaced, so the
                    // property itself is not reassigned.
                    TableOnboardingBatch.Replace(result.BridalorOnboardingBatch);
                    MainOnboardingViewModel.SetResultsFromSeite2(TableOnboardingBatch);

                    // Red rows count as errors in addition to a rejected file. For example, 10 rows
                    // with one red give true, and an empty result from an accepted file gives false.
                    HasErrors = HasErrors || TableOnboardingBatch.Any(a => a.RowBackground == MyGlobalEnums.eColor.Rot);
                }
            });

        }

        public RadObservableCollection<DataBridalorOnboardingBatch> TableOnboardingBatch
        {
            get => _tableOnboardingBatch ?? (_tableOnboardingBatch = new RadObservableCollection<DataBridalorOnboardingBatch>());
            set => this.RaiseAndSetIfChanged(ref _tableOnboardingBatch, value, nameof(TableOnboardingBatch));
        }

        public ReactiveCommand<object, RxVoid> CommandAlertBarLoaded { get; set; }

        public ReactiveCommand<byte[], LohnResult> CommandUploadDocumentRequest { get; }

        public ReactiveCommand<RxVoid, RxVoid> CommandUploadDocumentClick { get; }

        public bool HasErrors
        {
            get => _hasErrors;
            set => this.RaiseAndSetIfChanged(ref _hasErrors, value, nameof(HasErrors));
        }

        public LBAlertBar AlertBar { get; private set; }
    }
}
