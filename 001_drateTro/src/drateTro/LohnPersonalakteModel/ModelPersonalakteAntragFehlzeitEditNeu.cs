/*
 * Loads one absence record and its form rows for the current client and employee through the
 * two-phase background-worker refresh. BeginRefresh sends the request and keeps the response in
 * _result. EndRefresh then copies that response into the bindable properties. EndRefresh reads
 * _result without a null check, so it must follow BeginRefresh with the same RefreshDetails
 * action.
 */
using System;
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System.Linq;
using drateTro.GlobalPages;

namespace drateTro.LohnPersonalakteModel {
    public class ModelPersonalakteAntragFehlzeitEditNeu :
        ModelPersonalakteBase, IMyModelBackgroundWorker {
        private DataFehlzeitenArbeitsunfaehig _aktArbeitsunfaehigkeit;
        /// <summary>
        /// Holds the response between BeginRefresh and EndRefresh. It is reset at the start of
        /// every refresh, so a response from an earlier run is never reused.
        /// </summary>
        private LohnResult _result;
        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit { get {return _aktArbeitsunfaehigkeit;}
            set { SetProperty(ref _aktArbeitsunfaehigkeit, value); } }
        
        public DlgPersonalakteAntragFehlzeitEditNeu ParentPage { get; set; }
        /// <summary>
        /// Key of the record to load. It is fixed at construction and sent with every
        /// RefreshDetails request.
        /// </summary>
        public int FehlzeitenArbeitsunfaehigZeileLfdNr { get; }

        public Telerik.Windows.Data.RadObservableCollection<
            DataFehlzeitenArbeitsunfaehigFormularClient> TableFormularClient { get; private set; }

        public ModelPersonalakteAntragFehlzeitEditNeu(int fehlzeitenArbeitsunfaehigZeileLfdNr, 
            int anzahlKrankheitstageAktuelleKrankheit = -1) {

            FehlzeitenArbeitsunfaehigZeileLfdNr = fehlzeitenArbeitsunfaehigZeileLfdNr;

            TableFormularClient = new Telerik.Windows.Data.RadObservableCollection<
                DataFehlzeitenArbeitsunfaehigFormularClient>();
            
            _result = null;
        }

        /// <summary>
        /// Only RefreshDetails sends a request; any other action leaves _result null.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
                // The request combines the record key with the client and employee numbers of the
                // current session.
                var request = new LohnRequest() {
                    FehlzeitenArbeitsunfaehigZeileClient = new DataFehlzeitenArbeitsunfaehigZeileClient() {
                        FehlzeitenArbeitsunfaehigZeileLfdNr = FehlzeitenArbeitsunfaehigZeileLfdNr,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                        FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
                    }
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteFehlzeitenAntragFehlzeitEAU, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
                
                // Replace refills the existing collection instead of assigning a new one, so
                // bindings to TableFormularClient keep the same instance.
                TableFormularClient.Replace(_result.FehlzeitenArbeitsunfaehigFormularClient);

                // Only the first returned record is used; an empty list sets
                // AktArbeitsunfaehigkeit to null.
                AktArbeitsunfaehigkeit = 
                    _result.FehlzeitenArbeitsunfaehig.FirstOrDefault();

            }
        }
    }
}
