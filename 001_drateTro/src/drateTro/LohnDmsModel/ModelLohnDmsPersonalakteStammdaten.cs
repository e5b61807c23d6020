/*
 * Holds the master data of one employee for display and reloads it after a background details
 * refresh. OnEndRefresh copies the first employee of LohnLuGMandant into AktMitarbeiter, or an
 * empty employee when there is none. OnClearPage resets it to an empty employee as well.
 */
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Lohn;
using System.Linq;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteStammdaten : privoRo.Global.BindableBase
    {
        public void OnBeginRefresh()
        {
        }
        public void OnEndRefresh()
        {
            // Only RefreshDetails reloads the employee; other actions leave AktMitarbeiter
            // unchanged.
            switch (BackgroundAction)
            {
                case MyBackgroundWorkerPage.eAction.RefreshDetails:
                    // LohnLuGMandant must be set by now; First takes the first entry in the
                    // collection's enumeration order, so with several employees only that one is
                    // shown.
                    if (LohnLuGMandant.Mitarbeiter.Count > 0)
                        AktMitarbeiter.CopyFrom(LohnLuGMandant.Mitarbeiter.First().Value);
                    else
                        AktMitarbeiter.CopyFrom(new DataLohnLuGMitarbeiter());

                    break;
            }
        }
        public void OnClearPage()
        {
            AktDmsFolder = null;
            // Copying an empty employee in, rather than setting null, leaves AktMitarbeiter as an
            // object with blank values.
            AktMitarbeiter.CopyFrom(new DataLohnLuGMitarbeiter());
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
        public ModelLohnDmsPersonalakteStammdaten()
        {
            // Creates the AktMitarbeiter instance that OnEndRefresh and OnClearPage later
            // overwrite through CopyFrom instead of replacing it, so CopyFrom has a target from
            // the start.
            AktMitarbeiter = new DataLohnLuGMitarbeiter();
        }

        private MyBackgroundWorkerPage.eAction _backgroundAction;
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { base.SetProperty(ref _backgroundAction, value); } }

        private DataLohnLuGMandant _lohnLuGMandant;
        public DataLohnLuGMandant LohnLuGMandant { get { return _lohnLuGMandant; } set { base.SetProperty(ref _lohnLuGMandant, value); } }

        private DataDmsFolder _aktDmsFolder;
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { base.SetProperty(ref _aktDmsFolder, value); } }

        private int _aktJahr;
        public int AktJahr { get { return _aktJahr; } set { base.SetProperty(ref _aktJahr, value); } }

        private int _aktMitarbeiternummer;
        public int AktMitarbeiternummer { get { return _aktMitarbeiternummer; } set { base.SetProperty(ref _aktMitarbeiternummer, value); } }

        private ModelLohnDmsPersonalakteMain _parentModel;
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _parentModel; } set { base.SetProperty(ref _parentModel, value); } }

        private DataLohnLuGMitarbeiter _aktMitarbeiter;
        public DataLohnLuGMitarbeiter AktMitarbeiter { get { return _aktMitarbeiter; } set { base.SetProperty(ref _aktMitarbeiter, value); } }

        private DataLohnPersonalakteEinstellungen _aktEinstellungen;
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { base.SetProperty(ref _aktEinstellungen, value); } }

    }
}
