/*
 * Hosts the document filing area as a tab control whose tabs each show a sub-page inside a Frame,
 * and drives it from the shared application toolbar. It creates one ModelAblageMain, shares it
 * with the base page, and routes each refresh through RefreshData with an action value. Toolbar
 * clicks are subscribed on Loaded and removed in OnPageExit; most are forwarded to the page in the
 * selected tab, matched by its type, and do nothing when that page type has no matching case.
 * CheckButtons sets which toolbar buttons are enabled from the model's state flags and the
 * selected tab's area.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.AblageModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using Telerik.Windows.Controls;

namespace drateTro.AblagePages
{
    public partial class PageAblageMain : MyAblagePage, IMyPage
    {
        private ModelAblageMain _model;

        public PageAblageMain()
        {
            _model = new ModelAblageMain();
            // The model gets a reference back to this page, and the base class receives the same
            // instance through _ablageModel, so both work on one state.
            _model.Parent = this;
            _ablageModel = _model;
            // Handlers such as TabMain_SelectionChanged dereference _model, so it is created
            // before the components are built.
            InitializeComponent();
            DataContext = _model;

            //**
            // Events
            //**
            Loaded += PageAblageMain_Loaded;
        }

        private void PageAblageMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Ablage.Main");

            //**
            // Die "ToolbarButton-Events" belegen. Wir sind unsichtbar geschaltet, sobald eine Maske geladen wird, welche eine eigene Seitenleiste besitzt, 
            // so sind die Events nicht gebunden, die Werte können nicht geprüft werden.
            //**
            ToolbarItems.BtnOpen.Click += BtnOpen_Click;
            // These handlers stay attached only while this page is shown; OnPageExit removes the
            // same set, so any button wired here needs a matching removal there.
            ToolbarItems.BtnFolderAdd.Click += BtnFolderAdd_Click;
            ToolbarItems.BtnFolderEdit.Click += BtnFolderEdit_Click;
            ToolbarItems.BtnFolderDelete.Click += BtnFolderDelete_Click;
            ToolbarItems.BtnSave.Click += BtnSave_Click;
            ToolbarItems.BtnDocumentDelete.Click += BtnDocumentDelete_Click;
            ToolbarItems.BtnDocumentView.Click += BtnDocumentView_Click;
            ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
            ToolbarItems.BtnClipboardPaste.Click += BtnClipboardPaste_Click;
            ToolbarItems.BtnMail.Click += BtnMail_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnScanner.Click += BtnScan_Click;

            //**
            // die Seite aktualisieren und die Daten vorbereiten
            //**
            OnRefreshPage();
        }


        public void OnRefreshPage()
        {
            // Before Loaded this does nothing; Loaded calls it again once IsLoaded is true, and
            // the folder areas are then loaded.
            if (IsLoaded)
            {
                RefreshData(eAction.RefreshBereiche);
            }
        }

        private void TabMain_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            // check becomes true when any newly selected tab hosts the inbox page, choosing the
            // inbox refresh over the folder-area refresh.
            var check = false;
            foreach (var obj in e.AddedItems)
            {
                if (obj is RadTabItem item)
                {
                    // The tab's Tag must hold a boxed folder area value; a null or differently
                    // typed Tag makes this unboxing cast throw. With several added tabs the last
                    // one sets the area.
                    _model.AktBereich = (DataAblageFolder.eFolderBereich)item.Tag;
                    // Yields null when the tab content is not a Frame or the framed content is not
                    // an IMyPage; the switch then matches nothing and the folder-area refresh is
                    // used.
                    var page = ((item.Content as Frame)?.Content) as IMyPage;
                    switch (page)
                    {
                        case PageAblagePosteingang _:
                            check = true;
                            break;
                    }
                }
            }
            if (check)
            {
                RefreshData(eAction.RefreshPosteingang);
            }
            else
            {
                RefreshData(eAction.RefreshFolderBereich);
            }
        }

        private void BtnOpen_Click(object sender, RoutedEventArgs e)
        {
            //**
            // Datei-Auswahl starten und die Datei ins system laden
            //**
            var fileDialog = new RadOpenFileDialog();
            fileDialog.Owner = Application.Current.MainWindow;
            fileDialog.Multiselect = false;
            fileDialog.Header = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
            // The dialog starts in the user's personal documents folder.
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fileDialog.ShowDialog();

            // DialogResult is a nullable bool, so only an explicit confirmation uploads;
            // cancelling or closing leaves the model's file name untouched.
            if (fileDialog.DialogResult == true)
            {
                _model.Dateiname = fileDialog.FileName;
                RefreshData(eAction.UploadFile);
            }
        }

        private void BtnFolderAdd_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the edit handler, no existing folder is passed; the currently selected folder
            // is given as parent instead.
            var dlg = new DlgAblageFolder(_model, null);
            dlg.ParentFolder = _model.AktAblageFolder;
            // ShowDialog blocks until the dialog closes; the current tab's folder tree is then
            // reloaded whatever the dialog result was.
            dlg.ShowDialog();

            //**
            // die Ordner-Struktur des aktuellen Tabs einlesen
            //**
            RefreshData(eAction.RefreshFolderBereich);
        }

        private void BtnFolderEdit_Click(object sender, RoutedEventArgs e)
        {
            // The current folder is loaded through the model rather than taken from
            // AktAblageFolder, and the result is handed to the dialog for editing.
            var ablageFolder = _model.LoadAktFolder();

            var dlg = new DlgAblageFolder(_model, ablageFolder);
            dlg.ShowDialog();

            //**
            // die Ordner-Struktur des aktuellen Tabs einlesen
            //**
            RefreshData(eAction.RefreshFolderBereich);
        }

        //************************
        // den Ordner entfernen
        //************************
        private void BtnFolderDelete_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected folder there is nothing to name in the prompt or remove, so the
            // handler returns without refreshing.
            if (_model.AktAblageFolder == null)
            {
                return;
            }

            // The translated prompt has a placeholder filled with the folder's Bezeichnung; the
            // tree is reloaded afterwards whether or not the user confirmed.
            if (MyRadWindow.Confirm(string.Format(MyGlobal.GetTranslation("GlobalHeader-OrdnerLoeschen"), _model.AktAblageFolder.Bezeichnung), true, null))
            {
                _model.RemoveFolder();
            }
            RefreshData(eAction.RefreshFolderBereich);
        }

        //************************
        // das Dokument im Verzeichnis löschen
        //************************
        private void BtnDocumentDelete_Click(object sender, RoutedEventArgs e)
        {
            // Each document action below finds the active sub-page the same way: selected tab, its
            // Frame, the Frame's content. No selected tab returns early; non-Frame content gives
            // null and matches no case.
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Only the standard folder page handles deleting; afterwards the folder's document
                // list is reloaded.
                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnDocumentDelete_Click(sender, e);
                    RefreshData(eAction.RefreshDocumentFolder);
                    break;


            }
        }

        //************************
        // das Dokument speichern
        //************************
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Saving is forwarded to both the standard and the inbox page, with no refresh
                // here.
                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnSave_Click(sender, e);
                    break;
                case PageAblagePosteingang _:
                    (page as PageAblagePosteingang).BtnSave_Click(sender, e);
                    break;
            }
        }

        //************************
        // das Dokument anzeigen
        //************************
        private void BtnDocumentView_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Viewing is forwarded only to the standard page and is followed by a reload of
                // the folder's documents.
                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnDocumentView_Click(sender, e);
                    RefreshData(eAction.RefreshDocumentFolder);
                    break;
            }
        }

        //************************
        // das Dokument drucken
        //************************
        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Printing is handled only by the inbox page; on other tabs the click has no
                // effect.
                case PageAblagePosteingang _:
                    (page as PageAblagePosteingang).BtnPrint_Click(sender, e);
                    break;
            }
        }

        //************************
        // das Dokument in den ClipBoard kopieren
        //************************
        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Copying works on both page types, each through its own handler.
                case PageAblagePosteingang _:
                    (page as PageAblagePosteingang).BtnClipboardCopy_Click(sender, e);
                    break;

                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnClipboardCopy_Click(sender, e);
                    break;
            }
        }

        //************************
        // das Dokument aus dem ClipBoard kopieren
        //************************
        private void BtnClipboardPaste_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Pasting is handled only by the standard page; the button itself is enabled by
                // IsFolderActive in CheckButtons.
                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnClipboardPaste_Click(sender, e);
                    break;
            }
        }

        //************************
        // das Dokument als Mail senden
        //************************
        private void BtnMail_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Mail is forwarded only to the inbox page.
                case PageAblagePosteingang _:
                    (page as PageAblagePosteingang).BtnMail_Click(sender, e);
                    break;
            }
        }

        //**************************************
        // ein Dokument mit Hilfe eines Scanners erfassen
        //**************************************
        private void BtnScan_Click(object sender, RoutedEventArgs e)
        {
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem == null)
            {
                return;
            }

            var page = ((tabItem.Content as Frame)?.Content);
            switch (page)
            {
                // Scanning goes only to the standard page, and the button is enabled by
                // IsFolderActive in CheckButtons.
                case PageAblageStandard _:
                    (page as PageAblageStandard).BtnScan_Click(sender, e);
                    break;
            }
        }

        //*******************************
        // die Seite aktualiseren
        //*******************************
        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the folder structure of the current area, not the area list that
            // OnRefreshPage loads.
            RefreshData(eAction.RefreshFolderBereich);
        }

        //*******************************
        // die Seite schließen
        //*******************************
        public void OnPageExit()
        {
            // Removes exactly the subscriptions made in Loaded, so a later Loaded leaves one
            // handler per button.
            ToolbarItems.BtnOpen.Click -= BtnOpen_Click;
            ToolbarItems.BtnFolderAdd.Click -= BtnFolderAdd_Click;
            ToolbarItems.BtnFolderEdit.Click -= BtnFolderEdit_Click;
            ToolbarItems.BtnFolderDelete.Click -= BtnFolderDelete_Click;
            ToolbarItems.BtnSave.Click -= BtnSave_Click;
            ToolbarItems.BtnDocumentDelete.Click -= BtnDocumentDelete_Click;
            ToolbarItems.BtnDocumentView.Click -= BtnDocumentView_Click;
            ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
            ToolbarItems.BtnClipboardPaste.Click -= BtnClipboardPaste_Click;
            ToolbarItems.BtnMail.Click -= BtnMail_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnScanner.Click -= BtnScan_Click;

            // All document and folder buttons are hidden on exit, including the edit and sign
            // buttons that this page never subscribes to.
            ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Hidden;
            ToolbarItems.BtnClipboardPaste.Visibility = Visibility.Hidden;
            ToolbarItems.BtnFolderAdd.Visibility = Visibility.Hidden;
            ToolbarItems.BtnFolderDelete.Visibility = Visibility.Hidden;
            ToolbarItems.BtnFolderEdit.Visibility = Visibility.Hidden;
            ToolbarItems.BtnOpen.Visibility = Visibility.Hidden;
            ToolbarItems.BtnDocumentView.Visibility = Visibility.Hidden;
            ToolbarItems.BtnDocumentEdit.Visibility = Visibility.Hidden;
            ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Hidden;
            ToolbarItems.BtnDocumentSign.Visibility = Visibility.Hidden;
            ToolbarItems.BtnMail.Visibility = Visibility.Hidden;
            ToolbarItems.BtnSave.Visibility = Visibility.Hidden;
            ToolbarItems.BtnRefresh.Visibility = Visibility.Hidden;
            ToolbarItems.BtnScanner.Visibility = Visibility.Hidden;
        }

        //*******************************
        // die Buttons aktivieren und deaktivieren
        //*******************************
        public override void CheckButtons()
        {
            // Folder creation is enabled only when a tab is selected whose area is neither
            // Vorlagen nor Posteingang; with no tab selected it stays disabled. For example, on
            // the Posteingang tab Add Folder is disabled while Open still follows IsFolderActive.
            var folderSetting = false;
            var tabItem = (((RadTabControl)TabMain).SelectedItem) as RadTabItem;
            if (tabItem != null)
            {
                switch ((DataAblageFolder.eFolderBereich)tabItem.Tag)
                {
                    case DataAblageFolder.eFolderBereich.Vorlagen:
                    case DataAblageFolder.eFolderBereich.Posteingang:
                        break;
                    default:
                        folderSetting = true;
                        break;
                }
            }

            // Single-document actions follow IsDocumentActive, while paste, scan and open depend
            // on an active folder instead.
            ToolbarItems.BtnPrint.IsEnabled = _model.IsDocumentActive;
            ToolbarItems.BtnSave.IsEnabled = _model.IsDocumentActive;
            ToolbarItems.BtnClipboardCopy.IsEnabled = _model.IsDocumentActive;
            ToolbarItems.BtnClipboardPaste.IsEnabled = _model.IsFolderActive;
            ToolbarItems.BtnScanner.IsEnabled = _model.IsFolderActive;
            ToolbarItems.BtnMail.IsEnabled = _model.IsDocumentActive;

            ToolbarItems.BtnDocumentView.IsEnabled = _model.IsDocumentActive;
            // Edit, delete and sign each use their own model flag rather than IsDocumentActive.
            ToolbarItems.BtnDocumentEdit.IsEnabled = _model.IsDocumentEdit;
            ToolbarItems.BtnDocumentDelete.IsEnabled = _model.IsDocumentDelete;
            ToolbarItems.BtnDocumentSign.IsEnabled = _model.IsDocumentSignable;

            ToolbarItems.BtnFolderDelete.IsEnabled = _model.IsFolderRemove;
            ToolbarItems.BtnFolderEdit.IsEnabled = _model.IsFolderModify;
            ToolbarItems.BtnOpen.IsEnabled = _model.IsFolderActive;
            ToolbarItems.BtnFolderAdd.IsEnabled = folderSetting;

            // The base page's own button handling runs last, after these states are set.
            base.CheckButtons();
        }

        #region IMyPage implementation
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
        #endregion
    }
}
