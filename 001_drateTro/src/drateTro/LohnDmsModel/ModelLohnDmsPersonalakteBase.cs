/*
 * Holds the state shared by a personnel-file page: current year, employee number, folder, settings
 * and the owning main model, each raising change notification through SetProperty. Its lifecycle
 * hooks are empty apart from OnClearPage, which drops the current folder reference.
 */
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteBase : BindableBase
    {
        public ModelLohnDmsPersonalakteBase()
        {
        }

        public void OnBeginRefresh()
        {
        }

        public void OnEndRefresh()
        {
        }

        /// <summary>
        /// Only the folder is reset; year, employee number and settings keep their values across a
        /// page clear.
        /// </summary>
        public void OnClearPage()
        {
            AktDmsFolder = null;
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

        #region Properties

        /// <summary>
        /// Background action for the next refresh; no method in this class reads it.
        /// </summary>
        private MyBackgroundWorkerPage.eAction _action;

        public MyBackgroundWorkerPage.eAction Action {
            get => _action;
            set => SetProperty(ref _action, value);
        }

        private DataLohnLuGMandant _lohnLuGMandant;

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        /// <summary>
        /// Set to null by OnClearPage, so readers must allow for a missing folder.
        /// </summary>
        private DataDmsFolder _aktDmsFolder;

        public DataDmsFolder AktDmsFolder
        {
            get => _aktDmsFolder;
            set => SetProperty(ref _aktDmsFolder, value);
        }

        private int _aktJahr;

        public int AktJahr
        {
            get => _aktJahr;
            set => SetProperty(ref _aktJahr, value);
        }

        private int _aktMitarbeiternummer;

        public int AktMitarbeiternummer
        {
            get => _aktMitarbeiternummer;
            set => SetProperty(ref _aktMitarbeiternummer, value);
        }

        /// <summary>
        /// Link to the main model that owns this page model; this class never assigns it.
        /// </summary>
        private ModelLohnDmsPersonalakteMain _parentModel;

        public ModelLohnDmsPersonalakteMain ParentModel
        {
            get => _parentModel;
            set => SetProperty(ref _parentModel, value);
        }

        private DataLohnPersonalakteEinstellungen _aktEinstellungen;

        public DataLohnPersonalakteEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        #endregion
    }
}
