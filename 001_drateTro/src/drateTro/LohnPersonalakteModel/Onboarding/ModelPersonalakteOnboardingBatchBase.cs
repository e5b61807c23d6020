/*
 * Supplies the behaviour shared by every onboarding wizard page: back navigation, a busy flag, a
 * header, and the download of an Excel template. Navigation calls are forwarded to the linked
 * ModelPersonalakteOnboardingBatch, and they do nothing until a page has that link. The download
 * sends the wizard's current employee to the Lohn web API. Any returned file content is offered to
 * the user in a save dialog and written as .xlsx.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatchBase : ReactiveObject
    {
        private ModelPersonalakteOnboardingBatch _mainOnboardingViewModel;
        public ModelPersonalakteOnboardingBatchBase()
        {
            // Back is shared by all pages; subclasses can replace it because the property is
            // virtual with a setter.
            CommandBack = ReactiveCommand.Create(() =>
            {
                PreviousPage();
            });

            // Download is enabled only when the wizard has an employee with a positive
            // FkMandantLfdNr. It is disabled while no wizard is linked or no employee is set.
            var canDownload = this.WhenAnyValue(x => x.MainOnboardingViewModel.AktMitarbeiter, (mitarbeiter) =>
            {
                return mitarbeiter != null && mitarbeiter.FkMandantLfdNr > 0;
            });

            // Signal.Start runs the web call, and the command emits its LohnResult to the
            // subscription below.
            CommandDownloadTemplateRequest = ReactiveCommand.CreateFromObservable
                (
                    (RxVoid x) => Signal.Start(() =>
                    {
                        var req = new LohnRequest();
                        req.LohnMitarbeiterOnboarding = MainOnboardingViewModel.AktMitarbeiter;


                        return WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.DownloadTemplatePersonalakteOnboardingBatch, req);
                    }), 
                    canDownload
                );

            // The click command starts a request and subscribes to it, so the request actually
            // executes.
            CommandDownloadTemplateClick = ReactiveCommand.Create(() =>
            {
                CommandDownloadTemplateRequest.Execute().Subscribe();
            });

            // Results are observed on the main thread because the save dialog and the file write
            // are UI work.
            CommandDownloadTemplateRequest.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult result) =>
            {
                if (result != null && result.Content != null)
                {
                    var saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
                    saveFileDialog1.Filter = string.Format("{0} (*.xlsx)|*.xlsx", MyGlobal.GetTranslation("GlobalHeader-ExcelDateien"));
                    saveFileDialog1.DefaultExt = "xlsx";
                    saveFileDialog1.AddExtension = true;
                    saveFileDialog1.OverwritePrompt = true;
                    saveFileDialog1.ValidateNames = true;
                    saveFileDialog1.Title = MyGlobal.GetTranslation("GlobalHeader-ExcelDateiSpeichern");

                    // ShowDialog returns a nullable bool, so only an explicit confirmation writes
                    // the file; cancelling saves nothing.
                    if (saveFileDialog1.ShowDialog() == true)
                    {
                        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, result.Content);
                    }
                }
            });
        }

        public void NextPage(ModelPersonalakteOnboardingBatchBase model)
        {
            MainOnboardingViewModel?.NextPage(model);
        }
        public void PreviousPage()
        {
            MainOnboardingViewModel?.PrevPage();
        }


        private string _dialogHeader;
        private bool _isBusy;
        public ModelPersonalakteOnboardingBatch MainOnboardingViewModel
        {
            get => _mainOnboardingViewModel;
            set => this.RaiseAndSetIfChanged(ref _mainOnboardingViewModel, value);
        }
        public bool IsBusy
        {
            get => _isBusy;
            set => this.RaiseAndSetIfChanged(ref _isBusy, value);
        }
        public ModelPersonalakteOnboardingBatchBase PreviousViewModel { get; internal set; }

        public string DialogHeader
        {
            get => _dialogHeader;
            set => this.RaiseAndSetIfChanged(ref _dialogHeader, value);
        }

        public ReactiveCommand<RxVoid, LohnResult> CommandDownloadTemplateRequest { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandDownloadTemplateClick { get; }
        public virtual ReactiveCommand<RxVoid, RxVoid> CommandNext { get; set; }
        public virtual ReactiveCommand<RxVoid, RxVoid> CommandBack { get; set; }
        public ReactiveCommand<object, RxVoid> CommandClose { get; set; }
    }
}
