/*
 * Page with a folder tree and a document grid, both bound to tables held by the model. Tree
 * selection is passed to _model.SelectFolder. Grid selection sets _model.AktAblageQueryFile and
 * asks the parent to recheck its buttons. The grid is both a drag source and a drop target:
 * dragging packs the file record as JSON, and drops go to _model.OnAddDragDropFile. Double-click
 * and the view button open DlgAblageViewFile modally, while save, delete, clipboard and scan work
 * on the selected or current file through the model.
 */
using drateTro.AblageModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;
using System;

namespace drateTro.AblagePages
{
    public partial class PageAblageStandard : Page, IMyPage
    {
        public PageAblageStandard(ModelAblageMain model, DataAblageFolder.eFolderBereich bereich)
        {
            _model = model;
            _bereich = bereich;

            InitializeComponent();

            this.TreeFolder.ItemsSource = _model.TableAblageQueryFolder;
            this.GridDokumente.ItemsSource = _model.TableAblageQueryFiles;

            //Double-Klick auf Row in Datenearbeitung übergehen:
            GridDokumente.RowActivated += GridDokumente_OnRowActivated;

            //Drag/Drop:
            DragDropManager.AddDragInitializeHandler(GridDokumente, OnDragInitialize);
            // These handlers sit on the grid for both starting a drag and receiving one, so it
            // works as source and target.
            DragDropManager.AddGiveFeedbackHandler(GridDokumente, OnGiveFeedback);
            DragDropManager.AddDragDropCompletedHandler(GridDokumente, OnDragCompleted);
            DragDropManager.AddDropHandler(GridDokumente, OnDrop);
            DragDropManager.AddDragOverHandler(GridDokumente, OnDragOver);

            Loaded += PageAblageStandard_Loaded;
        }

        private void PageAblageStandard_Loaded(object sender, RoutedEventArgs e)
        {
            // ToolbarItems must already be set by the host when Loaded fires, since it is never
            // assigned here.
            ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            ToolbarItems.BtnClipboardPaste.Visibility = Visibility.Visible;
            ToolbarItems.BtnFolderAdd.Visibility = Visibility.Visible;
            ToolbarItems.BtnFolderDelete.Visibility = Visibility.Visible;
            ToolbarItems.BtnFolderEdit.Visibility = Visibility.Visible;
            ToolbarItems.BtnOpen.Visibility = Visibility.Visible;
            ToolbarItems.BtnDocumentView.Visibility = Visibility.Visible;
            ToolbarItems.BtnDocumentEdit.Visibility = Visibility.Hidden;
            ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Visible;
            ToolbarItems.BtnDocumentSign.Visibility = Visibility.Visible;
            ToolbarItems.BtnMail.Visibility = Visibility.Hidden;
            ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ToolbarItems.BtnScanner.Visibility = Visibility.Visible;
        }

        #region Events-Drag/Drop

        /// <summary>
        /// Drag-Vorbereitung
        /// </summary>
        private void OnDragInitialize(object sender, DragInitializeEventArgs args)
        {
            // The element under the pointer carries the row's record as its DataContext; any other
            // context gives null and no drag starts.
            var fileItem = ((FrameworkElement)args.OriginalSource).DataContext as DataAblageQueryFile;
            // Records with AblageFileLfdNr 0 or below are not draggable; the method returns
            // without setting args.Data.
            if (fileItem == null || fileItem.AblageFileLfdNr < 1) return;

            IDragPayload payload = DragDropPayloadManager.GeneratePayload(null);
            // The record travels as JSON under the key "DataAblageQueryFile", so a receiver has to
            // read that key and deserialize it.
            payload.SetData("DataAblageQueryFile", JsonConvert.SerializeObject(fileItem));

            args.Data = payload;
            args.AllowedEffects = DragDropEffects.All;
            // Using the start point as the offset keeps the pointer at the same spot on the drag
            // visual where the drag began.
            args.DragVisualOffset = new Point(args.RelativeStartPoint.X, args.RelativeStartPoint.Y);
            args.DragVisual = new TextBlock()
            {
                Margin = new Thickness(10),
                Background = Brushes.Azure,
                Text = fileItem.Bemerkung
            };

            args.Handled = true;
        }


        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // The arrow cursor is shown whatever the current effect is, and Handled suppresses the
            // default cursor feedback.
            e.SetCursor(Cursors.Arrow);
            e.Handled = true;
        }


        private void OnDragCompleted(object sender, DragDropCompletedEventArgs e)
        {
        }


        private void OnDrop(object sender, DragEventArgs e)
        {
            // Reading the payload and adding the file are left entirely to the model.
            _model.OnAddDragDropFile(e);
        }


        private void OnDragOver(object sender, DragEventArgs e)
        {
            // This handler only rejects drops, either when no folder is selected in the tree or
            // when the file type is not accepted; otherwise it leaves the effects unchanged.
            if (TreeFolder.SelectedItem == null || !MyDragDropExtension.IsValidFileType(e))
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
        }

        #endregion

        private void OnTreeFolderSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each added folder is passed to the model; with single selection this is at most one.
            foreach (var item in e.AddedItems)
            {
                _model.SelectFolder(item);
            }
        }

        private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                // A non-file item leaves the handler at once, so CheckButtons is not called for
                // that change.
                if (item is not DataAblageQueryFile itemQueryFile) return;

                _model.AktAblageQueryFile = itemQueryFile;
            }

            _model.Parent.CheckButtons();
        }

        private void GridDokumente_OnRowActivated(object? sender, RowEventArgs e)
        {
            var item = e.Row?.Item as DataAblageQueryFile;
            if (item == null) return;

            // The current file is set before the dialog opens, and the dialog also receives the
            // item and the parent page.
            _model.AktAblageQueryFile = item;
            DlgAblageViewFile win = new DlgAblageViewFile(_model)
            {
                AktAblageQueryFile = item,
                MainPage = _model.Parent
            };

            // ShowDialog blocks, so the RefreshDocumentFolder refresh runs only after the dialog
            // has closed.
            win.ShowDialog();

            _model.Parent.RefreshData(MyAblagePage.eAction.RefreshDocumentFolder);

            return;
        }

        public void BtnDocumentView_Click(object sender, RoutedEventArgs e)
        {
            // Unlike a double-click, this uses the grid selection without setting
            // AktAblageQueryFile and does not refresh afterwards.
            DataAblageQueryFile item = GridDokumente.SelectedItem as DataAblageQueryFile;
            if(item == null) return;

            DlgAblageViewFile win = new DlgAblageViewFile(_model)
            {
                AktAblageQueryFile = item,
                MainPage = _model.Parent
            };

            win.ShowDialog();
        }

        public void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            DataAblageQueryFile item = GridDokumente.SelectedItem as DataAblageQueryFile;
            if(item == null) return;

            // Bemerkung becomes the file name: colons, backslashes and dots are removed and
            // slashes become hyphens, so "A/B: c.d" turns into "A-B cd". The extension comes from
            // DefaultExt.
            string fileName = item.Bemerkung;
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("\\", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace("/", "-");

            var settings = MySettings.Load();

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");

            // The last used save folder from the settings is offered first; otherwise the user's
            // Personal folder is used.
            if (!string.IsNullOrWhiteSpace(settings.PfadAblageSpeichern)) sfd.InitialDirectory = settings.PfadAblageSpeichern;
            else sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            sfd.DefaultExt = DataAblageFile.ConvertFileExtension(item.Dateiformat);
            sfd.FileName = fileName;

            Nullable<bool> showDialog = sfd.ShowDialog();
            if (showDialog == true)
            {
                // The folder is stored before the document is written, so the next dialog opens
                // there even if writing fails.
                settings.PfadAblageSpeichern = Path.GetDirectoryName(sfd.FileName);
                MySettings.Save(settings);

                // The selected item is not passed on; which document gets written depends on the
                // model's current state.
                _model.SaveCurrentDocument(sfd.FileName);
            }
        }

        public void BtnDocumentDelete_Click(object sender, RoutedEventArgs e)
        {
            DataAblageQueryFile item = GridDokumente.SelectedItem as DataAblageQueryFile;
            if(item == null) return;
            // Read-only records are skipped without asking the user.
            if(item.IsReadOnly) return;

            // The translated prompt is formatted with Bemerkung, and the file is removed only
            // after the user confirms.
            if (MyRadWindow.Confirm(string.Format(MyGlobal.GetTranslation("GlobalHeader-DateiLoeschen"), item.Bemerkung), true, null))
            {
                _model.RemoveFile(item);
            }
        }

        public void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            // Copy and paste both go through the model, which decides which document is affected.
            _model.SaveCurrentDocumentToClipboard();
        }

        public void BtnClipboardPaste_Click(object sender, RoutedEventArgs e)
        {
            _model.LoadDocumentFromClipboard();
        }

        public void BtnScan_Click(object sender, RoutedEventArgs e)
        {
            _model.ScanDocument();
        }

        public void OnPageExit()
        {
        }

        #region IMyPage

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        public MyToolbarItems ToolbarItems { get; set; }

        #endregion

        private DataAblageFolder.eFolderBereich _bereich { get; set; }
        private ModelAblageMain _model { get; set; }
}
}
