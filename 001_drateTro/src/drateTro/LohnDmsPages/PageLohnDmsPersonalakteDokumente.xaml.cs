/*
 * Code-behind for a document sub-page of the personnel file, filled by a main page. The main page
 * sets ToolbarItems and the forwarded properties, and it handles the RefreshData event. The page
 * keeps no state of its own: every property hands through to the model. Any work that touches a
 * whole folder, or that loads details or a document, is requested by raising RefreshData with an
 * eAction. Printing and saving a single document go straight to the viewer on the UI thread.
 */
using drateTro.Global;
using drateTro.LohnDmsModel;
using Kjs.Controller.Zeitraum;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Page Menü 'Lohn/Auswertung/Lohnarchiv'
    /// </summary>
    public partial class PageLohnDmsPersonalakteDokumente : Page, IPageLohnDmsPersonalakte
    {
        /// <summary>
        /// Holds the folder, the document, the year, the settings and the file name that all
        /// handlers below read.
        /// </summary>
        private ModelLohnDmsPersonalakteDokumente _model;

        /// <summary>
        /// Page erzeugen
        /// </summary>
        public PageLohnDmsPersonalakteDokumente()
        {
            _model = new ModelLohnDmsPersonalakteDokumente();
            // Gives the model a back-reference to this page.
            _model.Parent = this;
            InitializeComponent();

            this.DataContext = _model;
            GridDetails.ItemsSource = _model.TableDetails;
            // Binds the viewer to the detail grid so that the two work on the same list.
            MyViewer.ParentGridView = GridDetails;
            
            this.Loaded += PageLohnDmsPersonalakteDokumente_Loaded;
            this.Unloaded += PageLohnDmsPersonalakteDokumente_Unloaded;
        }
        private void PageLohnDmsPersonalakteDokumente_Loaded(object sender, RoutedEventArgs e)
        {
            // By the time Loaded fires, IsLoaded is true, so this call really starts the detail
            // refresh.
            OnRefreshFolder();
        }

        private void PageLohnDmsPersonalakteDokumente_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clears the shown document when the page leaves the visual tree.
            MyViewer.ClearDocument();
        }

        /// <summary>
        /// Nur die Unterseite neu füllen (von MainModel aufgerufen)
        /// </summary>
        public void OnRefreshFolder()
        {
            // The main model may call this before the page is shown; in that case nothing happens
            // here, and the Loaded handler performs the refresh later.
            if (IsLoaded)
            {
                RefreshData(eAction.RefreshDetails);
            }
        }
        
        /// <summary>
        /// Toggling the all-versions option reloads the detail list, which presumably uses that
        /// option when filtering.
        /// </summary>
        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            if (IsLoaded)
            {
                RefreshData(eAction.RefreshDetails);
            }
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
            // Without a current folder nothing can be printed, even if a document is selected.
            if (_model.AktDmsFolder == null) return;
            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
            // Option 1 is enabled only when a document is selected, and option 2 only when the
            // folder still holds unprinted documents; option 3 is always available.
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentDrucken", 1, _model.AktDmsDocumentLohn != null);
            dlg.AddMenuItem("GlobalHeader-OrdnerUngedrucktDrucken", 2, _model.IsContainsFolderUnprintedDocs(_model.AktDmsFolder));
            dlg.AddMenuItem("GlobalHeader-OrdnerDrucken", 3, true);
            dlg.ShowDialog();
            // Any value of Auswahl other than 1, 2 or 3 leaves everything unchanged.
            switch (dlg.Auswahl)
            {
                case 1:
                    MyViewer.PrintCurrentDocument();
                    // The single document is printed synchronously through the viewer, and only
                    // after that is the print flag updated.
                    _model.SetPrintFlag(null);
                    break;

                case 2:
                    // Folder printing runs as a background action, which the RefreshData handler
                    // carries out.
                    RefreshData(eAction.PrintFolderUnprinted);
                    break;

                case 3:
                    RefreshData(eAction.PrintFolder);
                    break;
            }
        }

        /// <summary>
        /// Command : Toolbar-Menü 'Save'
        /// </summary>
        public void OnSave()
        {
            if (_model.AktDmsFolder == null) return;
            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlSpeichern");
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentSpeichern", 1, _model.AktDmsDocumentLohn != null);
            dlg.AddMenuItem("GlobalHeader-OrdnerSpeichern", 2, true);
            dlg.ShowDialog();
            // The file dialog opens only when one of the two save options was chosen.
            if (dlg.Auswahl == 1 || dlg.Auswahl == 2)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "PDF-File (*.pdf)|*.pdf";

                saveFileDialog.FileName = "Lohnauswertungen.pdf";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.CreatePrompt = false;
                // Because OverwritePrompt is false, an existing file can be chosen without any
                // confirmation.
                saveFileDialog.OverwritePrompt = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.DefaultExt = "pdf";
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) ;

                if (saveFileDialog.ShowDialog() == false) return;

                // The chosen path is stored in the model before the background SaveFolder action
                // starts, so that action can read it from there.
                _model.Dateiname = saveFileDialog.FileName;
                switch (dlg.Auswahl)
                {
                    case 1:
                        MyViewer.SaveCurrentDocument(_model.Dateiname);
                        break;

                    case 2:
                        RefreshData(eAction.SaveFolder);
                        break;
                }
            }
        }

        /// <summary>
        /// Command : ToolBar-Menü 'ClipboardCopy'
        /// </summary>
        public void OnClipboard()
        {
            MyViewer.SaveCurrentToClipboard();
        }

        /// <summary>
        /// Command : Öffnen 'Einstellungen'
        /// </summary>
        public void Einstellungen()
        {
            new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant).ShowDialog();
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // If several items are added at once, the last one becomes the current document; an
            // item that is not a DataDmsDocumentLohn sets it to null.
            foreach (var item in e.AddedItems)
            {
                _model.AktDmsDocumentLohn = item as privoRo.Lohn.DataDmsDocumentLohn;
            }

            // When a selection change only removed rows, the viewer is cleared instead of loading
            // a document.
            if (e.AddedItems.Count > 0)
            {
                RefreshData(eAction.RefreshDocument);
            }
            else
            {
                _model.OnClearDocument();
            }
        }


        /// <summary>
        /// Statt DoEventsToolbarButton() direkt benutzen
        /// </summary>
        public void OnCheckButtons()
        {
            // ToolbarItems must already be set by the main page. Example: with a folder but no
            // document, Print and Save are enabled and Clipboard stays disabled.
            ToolbarItems.BtnPrint.IsEnabled = _model.AktDmsFolder != null || _model.AktDmsDocumentLohn != null;
            ToolbarItems.BtnSavePdf.IsEnabled = _model.AktDmsFolder != null || _model.AktDmsDocumentLohn != null;
            // Copying to the clipboard works only on a single selected document, never on a
            // folder.
            ToolbarItems.BtnClipboardCopy.IsEnabled = _model.AktDmsDocumentLohn != null;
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
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _model.BackgroundAction; } set { _model.BackgroundAction = value; } }

        /// <summary>
        /// Daten vom aktuellen Mandaten
        /// </summary>
        public privoRo.Lohn.DataLohnLuGMandant LohnLuGMandant { get { return _model.LohnLuGMandant; } set { _model.LohnLuGMandant = value; } }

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
        public drateTro.LohnDmsModel.ModelLohnDmsPersonalakteMain ParentModel { get { return _model.ParentModel; } set { _model.ParentModel = value; } }

        /// <summary>
        /// Aktuelle Einstellungen 
        /// </summary>
        public privoRo.Lohn.DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _model.AktEinstellungen; } set { _model.AktEinstellungen = value; } }
        #endregion //public Interface
    }
}
