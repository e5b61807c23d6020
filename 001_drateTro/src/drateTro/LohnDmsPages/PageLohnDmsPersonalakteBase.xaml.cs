using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using privoRo.Global;
using privoRo.Lohn;
using Kjs.Controller.Zeitraum;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;
using static privoRo.Global.MyGlobal;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Controler-Page für alle Detailseiten in Lohn-Personalakte
    /// </summary>
    public partial class PageLohnDmsPersonalakteBase : Page, IPageLohnDmsPersonalakte
    {
        private ModelLohnDmsPersonalakteBase _model;

        /// <summary>
        /// Page erzeugen
        /// </summary>
        public PageLohnDmsPersonalakteBase()
        {
            _model = new ModelLohnDmsPersonalakteBase();
            InitializeComponent();

            this.DataContext = _model;
            this.Loaded += PageLohnDmsLohnarchivBase_Loaded;
            this.Unloaded += PageLohnDmsPersonalakteBase_Unloaded;
        }

        private void PageLohnDmsLohnarchivBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading always triggers a folder refresh, so a page that is reloaded shows current
            // data.
            OnRefreshFolder();
        }

        private void PageLohnDmsPersonalakteBase_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Nur die Unterseite neu füllen (von MainModel aufgerufen)
        /// </summary>
        public void OnRefreshFolder()
        {
        }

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
            // The dialog gets the current settings and client; with a null client or settings it
            // still opens, and how it handles that is up to the dialog.
            new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant).ShowDialog();
        }

        /// <summary>
        /// Statt DoEventsToolbarButton() direkt benutzen
        /// </summary>
        public void OnCheckButtons()
        {
            // This base page has no document of its own, so print, save and clipboard stay
            // disabled whatever is selected.
            ToolbarItems.BtnPrint.IsEnabled = false;
            ToolbarItems.BtnSavePdf.IsEnabled = false;
            ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }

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
        /// Hauptmodel setzen
        /// </summary>
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _model.ParentModel; } set  { _model.ParentModel = value; } }
        /// <summary>
        /// Aktuelles Jahr
        /// </summary>
        public int AktJahr { get { return _model.AktJahr; } set { _model.AktJahr = value; } }
        /// <summary>
        /// Aktuelle Personalnummer
        /// </summary>
        public int AktMitarbeiternummer { get { return _model.AktMitarbeiternummer; } set { _model.AktMitarbeiternummer = value; } }

        /// <summary>
        /// Aktuelle Einstellungen 
        /// </summary>
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _model.AktEinstellungen; } set { _model.AktEinstellungen = value; } }

        #endregion //public Interface
    }
}
