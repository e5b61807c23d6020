using Kjs.Controller.Zeitraum;
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnDmsModel;
using drateTro.Global;
using drateTro.GlobalPages;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;
using privoRo.Lohn;
using static drateTro.LohnDmsModel.ModelLohnDmsPersonalakteLohnentwicklung;
using System.Linq;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Page Menü 'Lohn/Auswertung/Lohnarchiv'
    /// </summary>
    public partial class PageLohnDmsPersonalakteLohnentwicklung : Page, IPageLohnDmsPersonalakte
    {

        private ModelLohnDmsPersonalakteLohnentwicklung _model;


        /// <summary>
        /// Page erzeugen
        /// </summary>
        public PageLohnDmsPersonalakteLohnentwicklung()
        {
            _model = new ModelLohnDmsPersonalakteLohnentwicklung();
             InitializeComponent();

            this.DataContext = _model;
            // The model gets the grid directly so it can act on its layout when the data arrives.
            _model.GridLohnwerte = GridLohnwerte;
            GridLohnwerte.ItemsSource = _model.TableMitarbeiter;

            this.Loaded += PageLohnDmsLohnarchivBase_Loaded;
        }


        private void PageLohnDmsLohnarchivBase_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Personalakte.Lohnentwicklung");
            // The year comes from the toolbar text; if the text is not a number, TryParse leaves
            // AktJahr at 0, which the refresh then uses.
            Int32.TryParse(ToolbarItems.DateJahr.CurrentDateTimeText, out _model.AktJahr);
            // ToolbarItems and LohnLuGMandant must already be set by the main page when Loaded
            // fires, or this handler throws a NullReferenceException.
            if (LohnLuGMandant.Mitarbeiter.Count > 0)
            {
                // With no employees the employee number stays unchanged; otherwise the first entry
                // of the dictionary is preselected.
                _model.AktMitarbeiternummer = LohnLuGMandant.Mitarbeiter.First().Value.Mitarbeiternummer;
            }
            OnRefreshFolder();
        }


        /// <summary>
        /// Nur die Unterseite neu füllen (von MainModel aufgerufen)
        /// </summary>
        public void OnRefreshFolder()
        {
            // Refreshes are only raised once the page is loaded, when ToolbarItems and the event
            // subscription are in place.
            if (IsLoaded)
            {
                RefreshData(eAction.RefreshDetails);
            }
        }

        private void GridLohnwerte_DataLoaded(object sender, EventArgs e)
        {
            var gruppen = GridLohnwerte.GroupCount; 
        }
        #region Page-Interface
        /// <summary>
        /// Aktion wurde gerade gestartet (im UI-Thread)
        /// </summary>
        public void OnBeginRefresh()
        {
            _model.OnBeginRefresh();
        }

        /// <summary>
        /// Aktion wurde gerade durchgeführt,(im UI-Thread)
        /// </summary>
        public void OnEndRefresh()
        {
            _model.OnEndRefresh();
        }

        /// <summary>
        /// Löscht alle UI-Element
        /// </summary>
        public void OnClearPage()
        {
            _model.OnClearPage();
        }

        /// <summary>
        /// Jahr in den DisplayBar wurde geändert
        /// </summary>
        public void OnYearChanged()
        {
            _model.OnYearChanged();
        }

        /// <summary>
        /// Command : Toolbar-Menü 'Print'
        /// </summary>
        public void OnPrint()
        {
            _model.OnPrint();
        }

        /// <summary>
        /// Command : Toolbar-Menü 'Save'
        /// </summary>
        public void OnSave()
        {
            _model.OnSave();
        }

        /// <summary>
        /// Command : ToolBar-Menü 'ClipboardCopy'
        /// </summary>
        public void OnClipboard()
        {
            _model.OnClipboard();
        }

        /// <summary>
        /// Command : Öffnen 'Einstellungen'
        /// </summary>
        public void Einstellungen()
        {
            new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant).ShowDialog();
        }

        /// <summary>
        /// Statt DoEventsToolbarButton() direkt benutzen
        /// </summary>
        public void OnCheckButtons()
        {
            // The wage history has no PDF document, so print, save and clipboard stay disabled.
            ToolbarItems.BtnPrint.IsEnabled = false;
            ToolbarItems.BtnSavePdf.IsEnabled = false;
            ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }
        #endregion


        #region public Interface

        /// <summary>
        /// Wird von der Main-Seite gefüllt, damit in der Unterseite auf die Bottomleiste zugriff besteht
        /// </summary>
        public MyToolbarItems ToolbarItems { get; set; }

        /// <summary>
        /// Event, um Refresh auzulösen
        /// </summary>
        public event RefreshDataEvent RefreshData;

        /// <summary>
        /// Aufzurufende Aktion des BackgroudWorkers
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _model.Action; } set { _model.Action = value; } }

        /// <summary>
        /// Daten vom aktuellen Mandaten
        /// </summary>
        public DataLohnLuGMandant LohnLuGMandant { get { return _model.LohnLuGMandant; } set { _model.LohnLuGMandant = value; } }

        /// <summary>
        /// Aktueller Ordner
        /// </summary>
        public privoRo.Dms.DataDmsFolder AktDmsFolder { get { return _model.AktDmsFolder; } set { _model.AktDmsFolder = value; } }

        /// <summary>
        /// Aktuelles Jahr
        /// </summary>
        public int AktJahr { get { return _model.AktJahr; } set { _model.AktJahr = value; } }
        /// <summary>
        /// Aktuelle Personalnummer
        /// </summary>
        public int AktMitarbeiternummer { get { return _model.AktMitarbeiternummer; } set { _model.AktMitarbeiternummer = value; } }
        /// <summary>
        /// Hauptmodel setzen
        /// </summary>
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _model.ParentModel; } set { _model.ParentModel = value; } }

        /// <summary>
        /// Aktuelle Einstellungen 
        /// </summary>
        public privoRo.Lohn.DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _model.AktEinstellungen; } set { _model.AktEinstellungen = value; } }
        #endregion //public Interface

    }
}
