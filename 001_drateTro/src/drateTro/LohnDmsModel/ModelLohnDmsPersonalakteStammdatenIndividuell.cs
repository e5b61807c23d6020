/*
 * Backing model for a page that lays out custom personnel-file fields of the current employee in
 * the page's GridMain. On the end of a RefreshDetails run, it clears the old fields, values and
 * controls. It then requests the field definitions and values for MySession.AktMitarbeiter and
 * lets ModelLohnMonatsdatenVorerfassungWert create one control per value, placed at the column and
 * row of its field. OnClearPage empties the same data and controls. ParentPage must be set before
 * either method runs, because both write to its GridMain.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using drateTro.LohnModel;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Pivot.Core;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteStammdatenIndividuell: BindableBase
    {
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        private DataLohnLuGMandant _lohnLuGMandant;
        private DataDmsFolder _aktDmsFolder;

        private int _aktJahr;
        private int _aktMitarbeiternummer;
        private LohnDmsPages.PageLohnDmsPersonalakteStammdatenIndividuell _parentPage;

        /// <summary>
        /// This instance is created once and reused for every refresh. It receives ParentPage anew
        /// each time before building controls.
        /// </summary>
        private readonly ModelLohnMonatsdatenVorerfassungWert _modelWerte;
        private ModelLohnDmsPersonalakteMain _parentModel;
        private DataLohnPersonalakteIndividuelleFelder _lohnPersonalakteIndividuelleFelder;
        private DataLohnPersonalakteEinstellungen _aktEinstellungen;

        public ModelLohnDmsPersonalakteStammdatenIndividuell()
        {
            LohnPersonalakteIndividuelleFelder = new DataLohnPersonalakteIndividuelleFelder();
            _modelWerte = new ModelLohnMonatsdatenVorerfassungWert();
        }



        public void OnBeginRefresh()
        {
        }

        public void OnEndRefresh()
        {
            // Any other background action leaves the page untouched.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                // Clearing comes before the request, so a failed or empty response leaves an empty
                // grid rather than stale controls.
                LohnPersonalakteIndividuelleFelder.Felder.Clear();
                LohnPersonalakteIndividuelleFelder.Werte.Clear();
                ParentPage.GridMain.Children.Clear();

                var r = new LohnRequest();
                // The employee comes from MySession.AktMitarbeiter, not from AktMitarbeiternummer.
                r.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

                var h = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnPersonalakteIndividuelleFelder, r);
                if (h?.LohnPersonalakteIndividuelleFelder == null)
                {
                    return;
                }

                // The collections from the response replace the local ones. They are not copied
                // entry by entry.
                LohnPersonalakteIndividuelleFelder.Felder = h.LohnPersonalakteIndividuelleFelder.Felder;
                LohnPersonalakteIndividuelleFelder.Werte = h.LohnPersonalakteIndividuelleFelder.Werte;

                _modelWerte.ParentPage = ParentPage;

                foreach (var kp in LohnPersonalakteIndividuelleFelder.Werte)
                {
                    // A value whose IdFeld has no field definition is skipped.
                    if (LohnPersonalakteIndividuelleFelder.Felder.ContainsKey(kp.Value.IdFeld))
                    {
                        var feld = LohnPersonalakteIndividuelleFelder.Felder[kp.Value.IdFeld];
                        // Only columns 1 to 3 and rows 1 to 10 are placed. Example: a field at
                        // Spalte 3, Zeile 10 gets a control, while one at Spalte 2, Zeile 11 is
                        // dropped.
                        if (feld.Spalte >= 1 && feld.Spalte <= 3 && feld.Zeile >= 1 && feld.Zeile <= 10)
                        {
                            _modelWerte.CreateFeldIndividuell(ParentPage.GridMain.Children, kp.Value, feld.Spalte, feld.Zeile, feld);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the same clearing as at the start of a refresh, plus dropping the folder.
        /// </summary>
        public void OnClearPage()
        {
            AktDmsFolder = null;

            LohnPersonalakteIndividuelleFelder.Felder.Clear();
            LohnPersonalakteIndividuelleFelder.Werte.Clear();
            ParentPage.GridMain.Children.Clear();
        }


        public void OnYearChanged()
        {
        }

        public void OnPrint()
        { 
        }

        public void OnSave()
        {
        }

        public void OnClipboard()
        {
        }






        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { SetProperty(ref _backgroundAction, value); } }
        public DataLohnLuGMandant LohnLuGMandant { get { return _lohnLuGMandant; } set { SetProperty(ref _lohnLuGMandant, value); } }
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { SetProperty(ref _aktDmsFolder, value); } }


        public int AktJahr { get { return _aktJahr; } set { SetProperty(ref _aktJahr, value); } }
        public int AktMitarbeiternummer { get { return _aktMitarbeiternummer; } set { SetProperty(ref _aktMitarbeiternummer, value); } }
        public PageLohnDmsPersonalakteStammdatenIndividuell ParentPage { get { return _parentPage; } set { SetProperty(ref _parentPage, value); } }
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _parentModel; } set { SetProperty(ref _parentModel, value); } }
        public DataLohnPersonalakteIndividuelleFelder LohnPersonalakteIndividuelleFelder { get { return _lohnPersonalakteIndividuelleFelder; } set { SetProperty(ref _lohnPersonalakteIndividuelleFelder, value); } }
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { SetProperty(ref _aktEinstellungen, value); } }
    }
}
