/*
 * Manages Arbeitsvertrag templates by setting up the shared template-management view model for
 * that kind and sending each server operation as the matching Arbeitsvertrag command. The
 * constructor fixes the title, the Seriendruckfelder table and Vorlagenart. OnLoad runs the base
 * load first and then fires CommandSelectVorlagen. Select, Delete, Update and Upload each wrap a
 * single WebApiLohn.Execute call in Signal.Start and return the resulting IObservable<LohnResult>.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Windows;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    /// <summary>
    /// Holds no state of its own. Everything specific to contracts is the values set in the
    /// constructor and the command chosen in each override.
    /// </summary>
    class ModelPersonalakteDokumentvorlageArbeitsvertragVerwalten : ModelPersonalakteDokumentvorlagenVerwaltenViewModel
    {
        public ModelPersonalakteDokumentvorlageArbeitsvertragVerwalten() : base()
        {
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlageArbeitsvertragVerwalten));
            this.Title = MyGlobal.GetTranslation("GlobalHeader-ArbeitsvertragsvorlagenVerwalten");

            // Points the base at the Seriendruckfelder table of
            // DataDokumentvorlageRequestArbeitsvertrag; the AnschreibenMitarbeiter variant uses
            // its own request type's table instead.
            this.TableSeriendruckfelder = DataDokumentvorlageRequestArbeitsvertrag.TableSeriendruckfelder;
            this.Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag;
        }

        public override void OnLoad()
        {
            base.OnLoad();

            // Runs only after base.OnLoad, and the observable from Execute is subscribed here
            // without any handlers.
            CommandSelectVorlagen.Execute().Subscribe();
        }

        /// <summary>
        /// Rufe Methode des Servers zum Laden der Dokumentvorlagen auf.
        /// </summary>
        /// <param name="u"></param>
        public override IObservable<LohnResult> SelectVorlagen(RxVoid u)
        {
            return Signal.Start<LohnResult>(() => 
            {
                var request = new LohnRequest();
                // MySession.AktMandant is read inside the lambda, so the Mandant that is current
                // when the call runs is the one used. QueryParamBool1 is always true for this
                // select.
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.QueryParamBool1 = true;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenArbeitsvertraege, request);
            });
                
        }

        /// <summary>
        /// Rufe Methode des Servers zum Löschen einer Dokumentvorlage auf. Verweise im Name auf die zu löschende Dokumentvorlage.
        /// </summary>
        /// <param name="dokument"></param>
        public override IObservable<LohnResult> DeleteVorlageAsync(DataDokumentvorlage dokument)
        {
            // The base implementation runs first and its returned observable is dropped. Only the
            // Remove command below reaches the caller.
            base.DeleteVorlageAsync(dokument);
            return Signal.Start<LohnResult>(() => 
            {
                var request = new LohnRequest() {
                    MandantLfdNr = MySession.AktMandant.MandantLfdNr
                };
                request.LohnDokumentvorlage = dokument;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteDokumentvorlageVerwaltenArbeitsvertrag, request);
            });
        }

        /// <summary>
        /// Rufe Methode des Servers zum Updaten einer Dokumentvorlage auf.
        /// </summary>
        /// <param name="tuple"></param>
        public override IObservable<LohnResult> UpdateVorlageAsync(Tuple<DataDokumentvorlage, byte[]> tuple)
        {
            return Signal.Start<LohnResult>(() => 
            {
                var request = new LohnRequest() {
                    MandantLfdNr = MySession.AktMandant.MandantLfdNr,
                    LohnDokumentvorlage = tuple.Item1
                };
                // Applied to the template before Execute, so the request goes out after this step
                // has run on it.
                this.CreateOrUpdateSignatureBox(request.LohnDokumentvorlage);
                // A null Item2 leaves Content unset, and only the template record is sent.
                if (tuple.Item2 != null)
                {
                    request.Content = tuple.Item2;  // Sende neue Daten
                }
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteDokumentvorlageVerwaltenArbeitsvertrag, request);
            });
        }

        /// <summary>
        /// Dokumentvorlage auf Server speichern
        /// </summary>
        /// <param name="request"></param>
        public override IObservable<LohnResult> UploadVorlageAsync(LohnRequest request)
        {
            return Signal.Start<LohnResult>(() => 
            {
              // Sends the caller's request as it is. Unlike the other overrides, it sets no
              // Mandant number.
              return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadPersonalakteDokumentvorlageVerwaltenArbeitsvertrag, request);
            });
        }
    }
}
