/*
 * Manages the current mandant's onboarding email templates: the list loads on OnLoad, and select,
 * upload, update and delete each go to their own onboarding-email web API command inside
 * Signal.Start. HTML edited in the syntax view is saved by encoding it as UTF-8 and passing it
 * with the selected template to CommandUpdateVorlage. The cached copy of that template is then
 * dropped, so the next load reads fresh content.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using System;
using System.Text;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    internal class ModelPersonalakteDokumentvorlagenOnboardingEmailVerwalten : ModelPersonalakteDokumentvorlagenVerwaltenViewModel
    {
        public ModelPersonalakteDokumentvorlagenOnboardingEmailVerwalten()
        {
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenOnboardingEmailVerwalten));

            Title = MyGlobal.GetTranslation("GlobalHeader-OnboardingEmailVorlagenVerwalten");
            TableSeriendruckfelder = DataDokumentvorlageRequestOnboardingEmail.TableSeriendruckfelder;
            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail;

            // Running the preview command does nothing.
            CommandShowHtmlPreview = ReactiveCommand.Create(() =>
            {

            });

            CommandSaveHtmlChanges = ReactiveCommand.Create(() =>
            {
                // Without a selected template there is nothing to save.
                if (SelectedDokumentvorlage == null)
                    return;

                // The editor's full current text is taken as UTF-8 bytes, so the two characters äb
                // become three bytes.
                var content = System.Text.Encoding.UTF8.GetBytes(HtmlSyntaxView.Document.CurrentSnapshot.GetText());

                CommandUpdateVorlage.Execute(Tuple.Create(SelectedDokumentvorlage, content)).Subscribe();

                //Kill cache so next load shows updated document
                MyDocumentCache.ClearDocument(SelectedDokumentvorlage);
            });
        }

        /// <summary>
        /// Any parameters passed in are replaced, so selection is always limited to .html files in
        /// the HTML format.
        /// </summary>
        public override Task<byte[]> SelectVorlage(MySelectVorlagenParams mySelectVorlagenParams = null)
        {
            mySelectVorlagenParams = new MySelectVorlagenParams
            {
                Filter = "(*.html)|*.html",
                DateiFormat = MyGlobalEnums.eDateiformat.Html
            };

            return base.SelectVorlage(mySelectVorlagenParams);
        }

        public override void OnLoad()
        {
            base.OnLoad();

            // Opening the page starts loading the template list; Subscribe is what runs the
            // command.
            CommandSelectVorlagen.Execute().Subscribe();
        }

        public override IObservable<LohnResult> SelectVorlagen(RxVoid u)
        {
            return Signal.Start(() =>
            {
                var request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.QueryParamBool1 = true;//for allowing displaying of default template
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenOnboardingEmail, request);
            });
        }

        /// <summary>
        /// The observable returned by the base call is discarded. The caller gets only the remove
        /// request built below, which copies the template's data into a DMS document object.
        /// </summary>
        public override IObservable<LohnResult> DeleteVorlageAsync(DataDokumentvorlage dokument)
        {
            base.DeleteVorlageAsync(dokument);

            return Signal.Start(() =>
            {
                var request = new LohnRequest { MandantLfdNr = MySession.AktMandant.MandantLfdNr };

                request.LohnPersonalakteDatei = new DataDmsDocumentLohn();
                request.LohnPersonalakteDatei.CopyFrom(dokument);

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteDokumentvorlageVerwaltenOnboardingEmail, request);
            });
        }

        public override IObservable<LohnResult> UpdateVorlageAsync(Tuple<DataDokumentvorlage, byte[]> tuple)
        {
            return Signal.Start(() =>
            {
                var request = new LohnRequest { MandantLfdNr = MySession.AktMandant.MandantLfdNr };
                request.LohnPersonalakteDatei = new DataDmsDocumentLohn();
                request.LohnPersonalakteDatei.CopyFrom(tuple.Item1);

                // With null bytes, Content stays unset and only the copied template data is sent.
                if (tuple.Item2 != null)
                {
                    request.Content = tuple.Item2;
                }


                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteDokumentvorlageVerwaltenOnboardingEmail, request);
            });
        }

        /// <summary>
        /// The caller's request goes out as given; unlike the other calls, no mandant number is set
        /// here.
        /// </summary>
        public override IObservable<LohnResult> UploadVorlageAsync(LohnRequest request)
        {

            return Signal.Start(() =>
            {
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadPersonalakteDokumentvorlageVerwaltenOnboardingEmail, request);
            });
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandShowHtmlPreview { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandSaveHtmlChanges { get; set; }
    }
}
