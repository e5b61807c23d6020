using Kjs.Controller.Zeitraum;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnDmsModel;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using privoRo.Lohn;
using Microsoft.Win32;
using drateTro.LohnModel;
using privoRo.Dms;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Page Menü 'Lohn/Auswertung/Lohnarchiv'
    /// </summary>
    public partial class PageLohnDmsLohnarchivDokumente : Page, IPageLohnDmsLohnarchiv
    {
        private ModelLohnDmsLohnarchivDokumente _model;

        /// <summary>
        /// Seite erzeugen für MainModel
        /// </summary>
        /// <param name="mainModel"></param>
        public PageLohnDmsLohnarchivDokumente(ModelLohnDmsLohnarchivMain mainModel)
        {
            // The model gets its main model and parent before InitializeComponent, so it is fully
            // wired before any XAML event handler can reach it.
            _model = new ModelLohnDmsLohnarchivDokumente();
            _model.MainModel = mainModel;
            _model.Parent = this;
            InitializeComponent();

            this.DataContext = _model;
            // The grid binds to the model's own table, so a refresh fills the existing collection
            // in place and the grid updates without a new ItemsSource.
            GridDetails.ItemsSource = _model.TableDetails;
            // The viewer takes the grid as its parent so it can follow the grid's current row.
            MyViewer.ParentGridView = GridDetails;

            this.Loaded += PageLohnDmsLohnarchivDokumente_Loaded;
        }

        private void PageLohnDmsLohnarchivDokumente_Loaded(object sender, RoutedEventArgs e)
        {
            // Page entry runs before the button check, so the toolbar state reflects the data set
            // up on entry.
            _model.OnPageEntry();
            _model.OnCheckButtons();
        }

        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            // The checkbox Click can fire before the page is loaded; the guard keeps a refresh
            // from starting before the main model has set up the page.
            if (IsLoaded)
            {
                _model.MainModel.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
            }
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // With several added items the last one wins and becomes the current document.
            foreach (var item in e.AddedItems)
            {
                _model.AktDmsDocumentLohn = item as DataDmsDocumentLohn;
            }

            // The document refresh runs on every selection change, even when nothing was added, so
            // the main model must cope with an unchanged or null current document.
            _model.MainModel.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
        }

        #region IPage-Interface
        /// <summary>
        /// Aktion wurde gerade gestartet (im UI-Thread)
        /// </summary>
        /// <param name="action"></param>
        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnBeginRefresh(action);
        }

        /// <summary>
        /// Aktion wurde gerade durchgeführt,(im UI-Thread)
        /// </summary>
        /// <param name="action"></param>
        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnEndRefresh(action);
        }

        /// <summary>
        /// Löscht alle UI-Element
        /// </summary>
        public void OnClearPage()
        {
            _model.OnClearPage();
        }

        /// <summary>
        /// Command : Toolbar-Menü 'Print'
        /// </summary>
        public void OnPrint()
        {
            _model.OnPrint();
        }

        /// <summary>
        /// Command : Toolbar-Menü 'Print'
        /// </summary>
        public void OnPrintGear()
        {
            _model.OnPrintGear();
        }

        /// <summary>
        /// Command : Toolbar-Menü 'SavePdf'
        /// </summary>
        public void OnSavePdf()
        {
            _model.OnSavePdf();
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
            // The clipboard copy goes straight to the viewer and copies whatever document it
            // currently shows, without going through the model.
            MyViewer.SaveCurrentToClipboard();
        }

        /// <summary>
        /// COmmand : Toolbar-Menü 'Print'
        /// </summary>
        public void OnListLabel()
        {
            _model.OnListLabel();
        }
        /// <summary>
        /// Diese Seite wird verlassen
        /// </summary>
        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        /// <summary>
        /// Statt DoEventsToolbarButton() direkt benutzen
        /// </summary>
        public void OnCheckButtons()
        {
            _model.OnCheckButtons();
        }

        #endregion
    }
}
