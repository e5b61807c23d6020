/*
 * Backing model that exposes one employee record, AktMitarbeiter, from LohnLuGMandant to its page.
 * At the end of a RefreshDetails run it copies the first entry of LohnLuGMandant.Mitarbeiter into
 * AktMitarbeiter, or blank values when the collection is empty. OnClearPage drops the folder and
 * resets AktMitarbeiter to blank values. The remaining hooks do nothing.
 */
using System.Linq;
using System.Windows;
using drateTro.DmsModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using Newtonsoft.Json;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteStammdatenLstSv: BindableBase
    {
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        private DataLohnLuGMandant _lohnLuGMandant;
        private DataDmsFolder _aktDmsFolder;

        private int _aktJahr;
        private int _aktMitarbeiternummer;
        private ModelLohnDmsPersonalakteMain _parentModel;
        private DataLohnLuGMitarbeiter _aktMitarbeiter;
        private DataLohnPersonalakteEinstellungen _aktEinstellungen;

        public ModelLohnDmsPersonalakteStammdatenLstSv()
        {
            // This instance is created once. Later updates go through CopyFrom, so the same object
            // stays in AktMitarbeiter.
            AktMitarbeiter = new DataLohnLuGMitarbeiter();
        }


        public void OnBeginRefresh()
        {
        }

        public void OnEndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                // LohnLuGMandant must be set before a RefreshDetails run. Only the entry
                // enumerated first is used, and any further employees are ignored.
                if (LohnLuGMandant.Mitarbeiter.Count > 0)
                {
                    AktMitarbeiter.CopyFrom(LohnLuGMandant.Mitarbeiter.First().Value);
                }
                else
                {
                    // Copying from a fresh object resets every field to its defaults while the
                    // instance stays the same, so the AktMitarbeiter setter does not fire.
                    AktMitarbeiter.CopyFrom(new DataLohnLuGMitarbeiter());
                }
            }
        }

        public void OnClearPage()
        {
            AktDmsFolder = null;

            // This performs the same reset as for an empty employee list.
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







        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { SetProperty(ref _backgroundAction, value); } }
        public DataLohnLuGMandant LohnLuGMandant { get { return _lohnLuGMandant; } set { SetProperty(ref _lohnLuGMandant, value); } }
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { SetProperty(ref _aktDmsFolder, value); } }


        public int AktJahr { get { return _aktJahr; } set { SetProperty(ref _aktJahr, value); } }
        public int AktMitarbeiternummer { get { return _aktMitarbeiternummer; } set { SetProperty(ref _aktMitarbeiternummer, value); } }
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _parentModel; } set { SetProperty(ref _parentModel, value); } }
        public DataLohnLuGMitarbeiter AktMitarbeiter { get { return _aktMitarbeiter; } set { SetProperty(ref _aktMitarbeiter, value); } }
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { SetProperty(ref _aktEinstellungen, value); } }
    }
}
