/*
 * Absence-calendar tab of the personnel file that wraps a calendar model and exposes its state
 * (mandant, folder, parent model, year, employee number, user settings, background action) as
 * properties the parent page sets. Loading, and any later OnRefreshFolder call while loaded,
 * raises the RefreshData event with the details action. Refresh, clear, year change, print, save
 * and clipboard calls go to the model. The settings dialog opens modally with the current settings
 * and mandant, and the button check disables print, PDF and clipboard in the toolbar the parent
 * assigns.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using privoRo.Dms;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaction logic for PageLohnDmsPersonalakteFehlzeitenKalender.xaml
    /// </summary>
    public partial class PageLohnDmsPersonalakteFehlzeitenKalender : Page, IPageLohnDmsPersonalakte
    {
        ModelLohnDmsPersonalakteFehlzeitenKalender _model;


        public PageLohnDmsPersonalakteFehlzeitenKalender()
        {
            _model = new ModelLohnDmsPersonalakteFehlzeitenKalender();

            this.InitializeComponent();
            this.DataContext = _model;
            // The model receives its page reference only after InitializeComponent and the data
            // context are in place.
            _model.Parent = this;

            //
            // Events
            //
            this.Loaded += PageLohnDmsLohnarchivBase_Loaded;
            this.Unloaded += PageLohnDmsPersonalakteFehlzeitenKalender_Unloaded;
        }




        private void PageLohnDmsLohnarchivBase_Loaded(object sender, RoutedEventArgs e)
        {
            OnRefreshFolder();
        }

        private void PageLohnDmsPersonalakteFehlzeitenKalender_Unloaded(object sender, RoutedEventArgs e)
        {
        }


        #region SETTING PARENT-PAGE


        public void OnRefreshFolder()
        {
            // Calls made before the page is loaded are dropped here, but the Loaded handler calls
            // this method itself, so the page still refreshes once when it appears.
            if (this.IsLoaded)
            {
                // The parent must subscribe to RefreshData before the page loads, because invoking
                // an event that has no handlers throws a NullReferenceException.
                RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
            }
        }


        public void OnBeginRefresh()
        {
            _model.OnBeginRefresh();
        }

        public void OnEndRefresh()
        {
            _model.OnEndRefresh();
        }

        public void OnClearPage()
        {
            _model.OnClearPage();
        }


        /// <summary>
        /// Vorjahr oder nächstes jahr wird aufgerufen
        /// </summary>
        public void OnYearChanged()
        {
            _model.OnYearChanged();
        }

        public void OnPrint()
        {
            _model.OnPrint();
        }

        public void OnSave()
        {
            _model.OnSave();
        }

        public void OnClipboard()
        {
            _model.OnClipboard();
        }

        public void Einstellungen()
        {
            // ShowDialog blocks until the dialog closes. The dialog gets the model's current
            // settings object and mandant, and its OK path saves through the dialog's own model.
            DlgLohnDmsPersonalakteEinstellungen dlg = new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant);
            dlg.ShowDialog();
        }


        public void OnCheckButtons()
        {
            // All three export buttons are disabled whenever this tab checks its buttons,
            // regardless of model state. ToolbarItems must be assigned beforehand.
            ToolbarItems.BtnPrint.IsEnabled = false;
            ToolbarItems.BtnSavePdf.IsEnabled = false;
            ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }




        public event RefreshDataEvent RefreshData;


        /// <summary>
        /// Toolbar Items zuweisen die der MainPage anzeigt wenn das Tab aktiv ist.
        /// </summary>
        public MyToolbarItems ToolbarItems { set; get; }


        /// <summary>
        /// None of these properties store anything on the page. Each get and set goes straight to
        /// the model, so the parent's assignments land in the object the XAML is bound to.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get
            {
                return _model.BackgroundAction;
            }
            set
            {
                _model.BackgroundAction = value;

            }
        }


        public privoRo.Lohn.DataLohnLuGMandant LohnLuGMandant
        {
            get
            {
                return _model.LohnLuGMandant;

            }
            set
            {
                _model.LohnLuGMandant = value;
            }
        }

        public DataDmsFolder AktDmsFolder
        {
            get
            {
                return _model.AktDmsFolder;
            }
            set
            {
                _model.AktDmsFolder = value;
            }
        }

        public ModelLohnDmsPersonalakteMain ParentModel
        {
            get
            {
                return _model.ParentModel;

            }
            set
            {
                _model.ParentModel = value;
            }
        }

        public int AktJahr
        {
            get
            {
                return _model.AktJahr;

            }
            set
            {
                _model.AktJahr = value;
            }
        }


        public int AktMitarbeiternummer
        {
            get
            {
                return _model.AktMitarbeiternummer;

            }
            set
            {
                _model.AktMitarbeiternummer = value;
            }
        }


        /// <summary>
        /// Einstellungen des Users.
        /// </summary>
        public privoRo.Lohn.DataLohnPersonalakteEinstellungen AktEinstellungen
        {
            // The Einstellungen method reads this value when it opens the settings dialog.
            get
            {
                return _model.AktEinstellungen;
            }

            set
            {
                _model.AktEinstellungen = value;
            }
        }
        #endregion SETTING PARENT-PAGE
    }//UserControl

}//Namespace
