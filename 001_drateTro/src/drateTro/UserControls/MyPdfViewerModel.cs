/*
 * Holds the navigation state for MyPdfViewer: the document list, the selected document and that
 * document's index in the list. Selecting a document fetches its content from
 * MyDocumentContentCache, converts it to PDF, shows it in the parent's viewer and mirrors the
 * selection into the optional parent grid. Stepping to the previous or next document changes
 * SelectedItem and reruns that refresh. IsPrevDoc and IsNextDoc follow the index through change
 * notifications. Clipboard, print and save work on the selected document's cached raw content.
 */
using drateTro.Global;
using privoRo.Dms;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using GdPicture14.WPF;
using drateTro.DmsModel;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{

    public class MyPdfViewerModel : BindableBase
    {

        /// <summary>
        /// -1 means no document of the list is current.
        /// </summary>
        int _aktDocIndex;
        IDmsDocument _selectedItem;
        List<IDmsDocument> _itemsSource;
        MyPdfViewer _parent;


        public void RefreshItemsSource()
        {
            // Resetting to -1 makes IsPrevDoc and IsNextDoc false until a selection is found in
            // the new list.
            AktDocIndex = -1;
        }
        public void ClearDocument()
        {
            // While the viewer is not loaded, nothing changes, including the index and the grid
            // selection.
            if (!MyViewer.IsLoaded) return;
            MyViewer.CloseDocument();
            if (Parent.ParentGridView != null) Parent.ParentGridView.SelectedItem = null;
            AktDocIndex = -1;
        }

        public void RefreshSeletectedItem()
        {
            if (!MyViewer.IsLoaded) return;

            // The previous document is closed first, so an empty conversion leaves the viewer
            // blank rather than still showing the old document.
            MyViewer.CloseDocument();
            if (SelectedItem == null)
            {
                if (Parent.ParentGridView != null) Parent.ParentGridView.SelectedItem = null;
                AktDocIndex = -1;
                return;
            }

            var document = MyDocumentContentCache.GetDocument(SelectedItem, false, 0);
            var pdf = MyDocumentContentConverter.ConvertToPdf(document.Content, document.Dateiformat);
            // Only a non-empty PDF is displayed. The index search and grid sync below run even
            // when conversion yields nothing.
            if (pdf!=null && pdf.Length > 0)
            {
                MyViewer.DisplayFromByteArray(pdf, GdPicture14.DocumentFormat.DocumentFormatUNKNOWN);
                MyViewer.DisplayFirstPage();
            }

            // index des items in der quellliste suchen und in selectedindex setzen
            if (ItemsSource != null)
            {
                // Comparison on the interface type is by reference. The loop does not stop at a
                // match, so if the same object appears twice, the last index wins. When nothing
                // matches, AktDocIndex keeps its earlier value.
                for (int i = 0; i < ItemsSource.Count; i++)
                {
                    if (ItemsSource[i] == SelectedItem)
                    {
                        AktDocIndex = i;
                    }
                }

                if (Parent.ParentGridView != null) Parent.ParentGridView.SelectedItem = SelectedItem;
            }

        }

        public void PrevDoc()
        {
            if (!IsPrevDoc) return;
            // Example: with 3 documents at index 1, NextDoc picks index 2. The refresh then sets
            // the index to 2, and IsNextDoc turns false because 2 is not below Count - 1.
            SelectedItem = ItemsSource[AktDocIndex - 1];
            RefreshSeletectedItem();
        }

        public void NextDoc()
        {
            if (!IsNextDoc) return;
            SelectedItem = ItemsSource[AktDocIndex + 1];
            RefreshSeletectedItem();
        }

        public void SaveCurrentDocumentToClipboard()
        {
            if (SelectedItem == null) return;
            var doc = MyDocumentContentCache.GetDocument(SelectedItem, false, 0);

            // GetTempFileName reserves a .tmp file. The .pdf name derived from it is a separate
            // path that WriteAllBytes creates. The cached content is written as-is, without the
            // PDF conversion used for display.
            var fn = Path.GetTempFileName().Replace(".tmp", ".pdf");
            File.WriteAllBytes(fn, doc.Content);
            var files = new StringCollection();
            files.Add(fn);

            // These four bytes go on the clipboard under the "Preferred DropEffect" format next to
            // the file list; the shell reads that format as the drop effect a paste should use.
            var data = new byte[] { 2, 0, 0, 0 };
            var ms = new MemoryStream();
            ms.Write(data, 0, data.Length);

            var dataObject = new DataObject("Preferred DropEffect", ms);
            dataObject.SetFileDropList(files);
            System.Windows.Clipboard.Clear();
            // Passing true keeps the data on the clipboard after the application exits.
            System.Windows.Clipboard.SetDataObject(dataObject, true);
        }

        public void PrintCurrentDocument()
        {
            if (SelectedItem == null) return;
            var document = MyDocumentContentCache.GetDocument(SelectedItem, false, 0);
            // The print flag is set before loading, so it is recorded even when the setup fails or
            // the dialog is cancelled.
            MyDocumentContentCache.SetPrintFlag(SelectedItem);


            using (var ms = new MemoryStream(document.Content))
            {
                var gdPicturePDF = new GdPicture14.GdPicturePDF();
                gdPicturePDF.LoadFromStream(ms, false);
                gdPicturePDF.RemoveJavaScript(GdPicture14.PdfRemoveJavaScriptOptions.RemoveAll);
                // print
                gdPicturePDF.PrintSetAutoRotation(true);
                // The print range covers every page, 1 through the page count.
                gdPicturePDF.PrintSetFromToPage(1, gdPicturePDF.GetPageCount());
                // check for errors
                if (gdPicturePDF.GetStat() != GdPicture14.GdPictureStatus.OK)
                {
                    TelerikExtensions.MyRadWindow.AlertAsync("Error: " + gdPicturePDF.GetStat().ToString(), false, null);
                    return;
                }


                // print the document
                if ((!gdPicturePDF.PrintDialog()) && (gdPicturePDF.GetStat() != GdPicture14.GdPictureStatus.Aborted))
                    TelerikExtensions.MyRadWindow.AlertAsync("Error: " + gdPicturePDF.GetStat().ToString(), true, null);
                // A cancelled dialog reports Aborted and produces no alert, while any other
                // failure is shown. The document is closed in both cases.
                gdPicturePDF.CloseDocument();
            }


        }

        public void SaveCurrentDocument(string dateiname)
        {
            if (SelectedItem == null) return;
            var doc = MyDocumentContentCache.GetDocument(SelectedItem, false, 0);
            try
            {
                // Any exception is shown in the error dialog with a translated message and is not
                // rethrown.
                File.WriteAllBytes(dateiname, doc.Content);
            }
            catch (Exception ex)
            {
                GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public bool IsPrevDoc
        {
            get
            {
                // -1 needs no separate check here because it is not above 0.
                return ItemsSource != null && AktDocIndex > 0;
            }
        }
        public bool IsNextDoc
        {
            get
            {
                // Example: with one document at index 0, Count - 1 is 0, so there is no next
                // document. At index -1 the explicit check keeps this false.
                return ItemsSource != null && AktDocIndex != -1 && AktDocIndex < ItemsSource.Count - 1;
            }
        }

        int AktDocIndex
        {
            get { return _aktDocIndex; }
            set
            {
                // SetProperty returns false when the value is unchanged, so the dependent flags
                // are re-announced only on a real change.
                if (!SetProperty(ref _aktDocIndex, value)) return;
                OnPropertyChanged("IsPrevDoc");
                OnPropertyChanged("IsNextDoc");
            }
        }

        public IDmsDocument SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (!SetProperty(ref _selectedItem, value)) return;
                // The index itself is not touched here; RefreshSeletectedItem updates it.
                OnPropertyChanged("IsNextDoc");
            }
        }

        public List<IDmsDocument> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (!SetProperty(ref _itemsSource, value)) return;
                OnPropertyChanged("IsPrevDoc");
                OnPropertyChanged("IsNextDoc");
            }
        }

        public MyPdfViewer Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }

        /// <summary>
        /// Every viewer access goes through Parent, so Parent must be set before any viewer method
        /// runs; the control's constructor does this.
        /// </summary>
        GdViewer MyViewer => Parent.GdViewer1;
    }
}
