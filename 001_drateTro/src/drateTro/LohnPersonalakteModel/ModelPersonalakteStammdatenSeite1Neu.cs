/*
 * Loads the payroll master data of the employee held in MySession for the first master-data page
 * and hands it to bound objects and to the parent page's combo boxes. BeginRefresh sends one
 * select request and keeps the reply in _result. EndRefresh must follow for the same action and
 * copies that reply into AktMitarbeiter, AktMitarbeiterClient, AktMitarbeiterDatev and
 * AktModelFelder. A child-page refresh also refills the parent page's choice lists, while a
 * details refresh only recopies the field set and the two records. LookupBeruf lets the user pick
 * an occupation from the client's list.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenSeite1Neu:BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// BeginRefresh writes this and EndRefresh reads it. An EndRefresh without a prior
        /// BeginRefresh therefore works on null or on the reply of an earlier load.
        /// </summary>
        private LohnResult _result;     //Ergebnis beim Laden der Stammdaten
        private MyZugriffsrechte _zugriffsrechte;
        public ModelPersonalakteStammdatenSeite1Neu()
        {
            // All four targets are created up front because EndRefresh calls CopyFrom on them and
            // never replaces the instances, so bindings keep the same objects across refreshes.
            _zugriffsrechte=new MyZugriffsrechte();
            AktMitarbeiter = new DataLohnMandantMitarbeiterStamm();
            AktMitarbeiterClient= new DataLohnMandantMitarbeiterStammClient();
            AktMitarbeiterDatev= new DataLohnMandantMitarbeiterDatevStamm();
            AktModelFelder = new ModelBridalorFelder();
        }

        /// <summary>
        /// Fragt die Datenbank nach allen Stammdaten des aktuell ausgewählten Mitarbeiters
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Both refresh kinds send the same select command for the employee number read from
            // the session at call time, and only EndRefresh treats them differently. Any other
            // action loads nothing and leaves _result as it was.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result =
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, request);
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result =
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, request);
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Speichert die übergeben Stammdaten auf dem Ergebnisobjekt
        /// </summary>
        /// <param name="action"></param>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // AktModelFelder gets the reply first, and its OnLoaded call comes last, after the
                // records and all lists are set.
                AktModelFelder.Init(_result);
                AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
                // The client object is copied before the combo boxes are filled because most of
                // their lists are read back from AktMitarbeiterClient.
                AktMitarbeiterClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);

                // Every combo update goes through ParentPage?., so without a parent page the lists
                // are skipped but the records above are still copied. Status, HGB group and ID
                // type come from static tables of the record type, and the others come from this
                // reply's client lists.
                ParentPage?.CbStatusMitarbeiter.Table.Replace(DataLohnMandantMitarbeiterStamm.TableStatusMitarbeiter);
                ParentPage?.CbAbteilung.Table.Replace(AktMitarbeiterClient?.ListeAbteilung);
                ParentPage?.CbGeschlecht1.Table.Replace(AktMitarbeiterClient?.ListeGeschlecht);
                ParentPage?.CbLand1.Table.Replace(AktMitarbeiterClient?.ListeStaatsnameWohnort);
                ParentPage?.CbLand2.Table.Replace(AktMitarbeiterClient?.ListeStaatsname2);
                ParentPage?.CbMitarbeitergruppe.Table.Replace(AktMitarbeiterClient?.ListeMitarbeitergruppe);
                ParentPage?.CbNation1.Table.Replace(AktMitarbeiterClient?.ListeStaatsangehoerigkeit);
                // Both denomination boxes use the religion list, just as the two health insurance
                // boxes below both use the insurer list.
                ParentPage?.CbKonfession1.Table.Replace(AktMitarbeiterClient?.ListeReligion);
                ParentPage?.CbKonfession2.Table.Replace(AktMitarbeiterClient?.ListeReligion);
                ParentPage?.CbListeHoechsteBerufsausbildung.Table.Replace(
                    AktMitarbeiterClient?.ListeAusbildungsabschluss);
                ParentPage?.CbListeSchulabschluss.Table.Replace(AktMitarbeiterClient?.ListeSchulabschluss);
                ParentPage?.CbPersonengruppenschluessel.Table.Replace(
                    AktMitarbeiterClient?.ListePersonengruppenschluessel);
                ParentPage?.CbKrankenkasse1.Table.Replace(AktMitarbeiterClient?.ListeKrankenkasse);
                ParentPage?.CbKrankenkasse2.Table.Replace(AktMitarbeiterClient?.ListeKrankenkasse);
                ParentPage?.CbAnhangHgb.Table.Replace(
                    DataLohnMandantMitarbeiterStamm.TableMitarbeitergruppeHgb);
                ParentPage?.CbAusweisArt.Table.Replace(DataLohnMandantMitarbeiterStamm.TableAusweisArt);
                ParentPage?.CbGemeindeGewSt.Table.Replace(AktMitarbeiterClient?.ListeGemeinden);

                // Unlike the others, this box gets a new collection as ItemsSource rather than a
                // refilled table, so it is rebound on each child-page refresh.
                if (ParentPage != null)
                    ParentPage.CbTaetigkeitsschluessel.ItemsSource =
                        new RadObservableCollection<DataComboboxAuswahl<int>>(AktMitarbeiterClient?.ListeBerufNummer);


                AktModelFelder.OnLoaded();
            }
            // The client lists and the parent page's boxes keep their earlier content here.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktModelFelder.Init(_result);
                AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
                AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
            }
        }

        #region Commands

        //von außen zwingend mit ctor notwendig
        public UXPageLohnStammdaten ParentPage;

        private DelegateCommand _commandSaveStammdaten;

        public DelegateCommand CommandSaveStammdaten
        {
            get
            {
                // The command is created once on first access, so every binding gets the same
                // instance.
                if (_commandSaveStammdaten == null)
                {
                    _commandSaveStammdaten = new DelegateCommand(ExecuteSaveStammdaten);
                }

                return _commandSaveStammdaten;
            }
        }

        private void ExecuteSaveStammdaten(object obj)
        {
        }
        #endregion

        #region lookup
        internal void LookupBeruf()
        {
            DlgPersonalakteBerufAuswaehlen dlg = new DlgPersonalakteBerufAuswaehlen(new RadObservableCollection<DataComboboxAuswahl<int>>(AktMitarbeiterClient?.ListeBerufNummer));
            dlg.ShowDialog();
            // Only a choice with Wert above 1 is stored. No choice (null Auswahl) or a Wert of 0
            // or 1 leaves the Datev activity number unchanged: Wert 2 is taken, Wert 1 is not.
            if (dlg.Auswahl?.Wert > 1)
            {
                AktMitarbeiterDatev.AusgeuebteTaetigkeitLfdNr = dlg.Auswahl.Wert;
            }
        }

        #endregion


        #region Properties
        public DataLohnMandantMitarbeiterStamm AktMitarbeiter { get; set; }
        public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }
        public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }
        public ModelBridalorFelder AktModelFelder { get; set; }
        #endregion


    }
}
