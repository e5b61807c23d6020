/*
 * Loads and saves the family section of the current employee's payroll master data and the
 * children attached to it. BeginRefresh fetches one reply into _result for either refresh kind. On
 * a child-page refresh, EndRefresh fills the gender, marital status and religion lists, copies the
 * employee and Datev records and starts a fresh children model. When the page is left with write
 * access, the selected child is inserted or updated first, and then the employee and Datev records
 * are sent back.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenSeiteFamilie : ModelPersonalakteBase
    {
        public ModelPersonalakteStammdatenSeiteFamilie()
        {
            // EndRefresh copies into these instances and refills these tables in place, so they
            // must exist before the first load.
            _zugriffsrechte = new MyZugriffsrechte();
            AktMitarbeiter = new DataLohnMandantMitarbeiterStamm();
            AktMitarbeiterClient = new DataLohnMandantMitarbeiterStammClient();
            AktMitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
            AktModelFelder = new ModelBridalorFelder();
            TableGeschlecht = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableKonfession = new RadObservableCollection<DataComboboxAuswahl<int>>();
        }

        /// <summary>
        /// This model is replaced on every child-page refresh, and the setter raises change
        /// notification so bindings follow the new model.
        /// </summary>
        private ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung _kinderVerwaltenModel;
        public ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung KinderVerwaltenModel
        {
            get => _kinderVerwaltenModel;
            set => SetProperty(ref _kinderVerwaltenModel, value);
        }

        public PageLohnPersonalakteStammdatenFamilie ParentPage;

        private LohnResult _result; //Ergebnis beim Laden der Stammdaten
        private MyZugriffsrechte _zugriffsrechte;
        public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlecht { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableKonfession { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableFamilienstand { get; set; }

        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> TableKinder { get; set; }

        /// <summary>
        /// Fragt die Datenbank nach allen Stammdaten des aktuell ausgewählten Mitarbeiters
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Both actions load the same data, but EndRefresh only uses it for RefreshChildPage,
            // so after a details refresh the reply is held without being shown.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage ||
                action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result =
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeiteFamilie, request);
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Speichert die übergeben Stammdaten auf dem Ergebnisobjekt
        /// </summary>
        /// <param name="action"></param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The lists come straight from the reply. AktMitarbeiterClient is not refilled
                // here and keeps its constructor state.
                var mitarbeiterClient = _result?.MandantMitarbeiterStammClient;

                AktModelFelder.Init(_result);
                TableGeschlecht.Replace(mitarbeiterClient?.ListeGeschlecht);
                TableFamilienstand.Replace(mitarbeiterClient?.ListeFamilienstand);
                TableKonfession.Replace(mitarbeiterClient?.ListeReligion);

                AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
                AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);

                KinderVerwaltenModel = new ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung();
            }
        }


        #region Commands

        public void CreateOrUpdateSelectedKind(DataLohnMandantMitarbeiterStammKind stammKind)
        {
            // A null child is not sent, nor is one with no first name, no family name and no
            // expected delivery date (DateTime.MinValue counts as none). A row with only a family
            // name is still saved.
            if (stammKind == null || (string.IsNullOrEmpty(stammKind.Vorname) &&
                                      string.IsNullOrEmpty(stammKind.Familienname) &&
                                      stammKind.VoraussichtlicheEntbindung == DateTime.MinValue))
            {
                return;
            }

            // A number below 1 marks a child not yet stored, so it is inserted. The reply is
            // copied back so the object takes the server's record, and a later call takes the
            // update branch once its number is 1 or more.
            if (stammKind.InternetMandantMitarbeiterStammKindLfdNr < 1)
            {
                var request = new LohnRequest();
                request.LohnMandantMitarbeiterStammKind = stammKind;
                var result =
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteStammdatenSeiteFamilieKind,
                        request);
                stammKind.CopyFrom(result.LohnMandantMitarbeiterStammKind);

            }
            else
            {
                // This branch needs KinderVerwaltenModel, which only EndRefresh on a child-page
                // refresh assigns.
                KinderVerwaltenModel.UpdateKindRequest(stammKind);
                var request = new LohnRequest();
                request.LohnMandantMitarbeiterStammKind = stammKind;
                var result =
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKind,
                        request);
                stammKind.CopyFrom(result.LohnMandantMitarbeiterStammKind);
            }
        }

        #endregion

        public override void CheckButtons()
        {
            base.CheckButtons();
        }
        public override void OnPageExit()
        {
            // Without the write right nothing is saved, and base.OnPageExit is not reached either.
            if (!_zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeiteFamilie#Schreiben")) return;
            // The selected child is handled before the employee records are sent. A missing
            // children model or selection passes null and is skipped by the early return.
            CreateOrUpdateSelectedKind(KinderVerwaltenModel?.SelectedStammKind);


            var request = new LohnRequest();
            request.MandantMitarbeiterStamm = AktMitarbeiter;
            request.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeiteFamilie, request);

            base.OnPageExit();
        }

        #region Properties

        public DataLohnMandantMitarbeiterStamm AktMitarbeiter { get; set; }
        public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }
        public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }
        public ModelBridalorFelder AktModelFelder { get; set; }

        #endregion
    }
}
