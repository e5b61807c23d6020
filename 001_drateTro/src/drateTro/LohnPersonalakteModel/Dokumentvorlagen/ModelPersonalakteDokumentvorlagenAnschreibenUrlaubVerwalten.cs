/*
 * Manages the stored "Anschreiben Urlaub" document templates by sending each list, update, upload
 * and delete action as a web API call for the current client. The constructor fixes the template
 * kind and merge-field table. `OnLoad` then runs the inherited select command, which reaches
 * `SelectVorlagen`. The other overrides each wrap one web API command in an observable through
 * `Start`. Every request carries `Session.MySession.AktMandant.MandantLfdNr` from the shared
 * session.
 */
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI.Primitives;
using System;
using Telerik.Windows.Data;
using static ReactiveUI.Primitives.Signals.Signal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    internal class ModelPersonalakteDokumentvorlagenAnschreibenUrlaubVerwalten : ModelPersonalakteDokumentvorlagenVerwaltenViewModel
    {
        public ModelPersonalakteDokumentvorlagenAnschreibenUrlaubVerwalten()
        {
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenAnschreibenUrlaubVerwalten));

            Title = Global.MyGlobal.GetTranslation("GlobalHeader-AnschreibenUrlaubVorlagenVerwalten");
            // The merge fields offered for this kind come from the shared static table on the
            // request type, not from a server call.
            TableSeriendruckfelder = DataDokumentvorlageRequestAnschreibenUrlaub.TableSeriendruckfelder;
            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub;

        }

        public override void SaveTemplate(DataDokumentvorlage vorlage)
        {
            base.SaveTemplate(vorlage);
        }

        public override void OnLoad()
        {
            base.OnLoad();
            // Subscribing starts the command at once, so the template list is requested each time
            // the view loads.
            CommandSelectVorlagen.Execute().Subscribe();
        }

        public override IObservable<LohnResult> SelectVorlagen(ReactiveUI.Primitives.RxVoid u)
        {
            return Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                // The select request sets `QueryParamBool1` to true; the generator view's own
                // template query leaves it unset.
                request.QueryParamBool1 = true;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenAnschreibenUrlaub, request);
            });
        }

        public override IObservable<LohnResult> DeleteVorlageAsync(DataDokumentvorlage dokument)
        {
            // The observable returned by the base call is not subscribed here; only the observable
            // built below is returned to the caller.
            base.DeleteVorlageAsync(dokument);
            return Start(() =>
            {
                LohnRequest request = new LohnRequest { MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr, LohnDokumentvorlage = dokument };
                return WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemovePersonalakteDokumentvorlageVerwaltenAnschreibenUrlaub, request);
            });
        }

        public override IObservable<LohnResult> UpdateVorlageAsync(Tuple<DataDokumentvorlage, byte[]> tuple)
        {
            return Start(() =>
            {
                LohnRequest request = new LohnRequest { MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr };
                request.LohnDokumentvorlage = tuple.Item1;
                // The signature box is created or updated on the template object before it is
                // sent, so the request carries the adjusted template.
                CreateOrUpdateSignatureBox(request.LohnDokumentvorlage);
                // If `Item2` is null, `Content` stays unset and only the template record goes out
                // with the request.
                if (tuple.Item2 != null)
                {
                    request.Content = tuple.Item2;
                }
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteDokumentvorlageVerwaltenAnschreibenUrlaub, request);
            });
        }

        public override IObservable<LohnResult> UploadVorlageAsync(LohnRequest request)
        {
            return Start(() =>
            {
                // The request is passed through exactly as the caller built it; only the command
                // is chosen here.
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadPersonalakteDokumentvorlageVerwaltenAnschreibenUrlaub, request);
            });
        }
    }
}
