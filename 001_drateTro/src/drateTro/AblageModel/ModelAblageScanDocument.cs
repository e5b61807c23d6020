/*
 * The model behind the scan dialog. It gathers scanned pages into one in-memory GdPicture PDF,
 * tracks the current page number (1-based, 0 when there are no pages) and the page count, and
 * drives the Parent dialog's viewer for paging, rotating, deleting and zooming. The setters of
 * AktSeite and AnzSeiten raise change notices for every enable flag and for the page display that
 * depend on them. Saving is enabled only when Bezeichnung is not blank and the PDF holds at least
 * one page. Parent must be set before scanning or paging, since both call Parent.MyViewer.
 */
using drateTro.Global;
using GdPicture14;
using drateTro.AblagePages;
using privoRo.Global;
using System;
using System.Windows;
using System.Windows.Input;

namespace drateTro.AblageModel
{

    public class ModelAblageScanDocument : privoRo.Global.BindableBase
    {
        //Scanner
        public GdPicturePDF AktPicturePdf;
        /// <summary>
        /// AktSeite stays between 0 and AnzSeiten and is 0 only when there are no pages.
        /// </summary>
        private int _aktSeite;
        private int _anzSeiten;
        private string _bezeichnung;
        private DateTime _datumDokument;
        private bool _isSpeichernEnabled;
        private MyScanner _scanner;
        private DlgAblageScanDocument _parent;


        public ModelAblageScanDocument()
        {
            Scanner = new MyScanner();

            IsSpeichernEnabled = false;
            Bezeichnung = "";

            // Only the date part is kept; the time is set to midnight.
            DatumDokument = DateTime.Now.Date;

            AktPicturePdf = new GdPicturePDF();
            // NewPDF creates the empty document that scanned pages are appended to; Clear resets
            // the counters to match it.
            AktPicturePdf.NewPDF();
            Clear();            
        }

        public void Clear()
        {
            AktSeite = 0;
            AnzSeiten = 0;
        }

        /// <summary>
        /// Acquires images until the scanner reports no further page and appends each one as a PDF
        /// page, leaving the current page on the last one added. For example, with 2 pages already
        /// present, scanning 3 more gives AnzSeiten 5 and AktSeite 5.
        /// </summary>
        public void ScanPages()
        {
            // A handle of 0 means that no image was acquired.
            int gdPictureImage = 0;

            // Select settings for scanner
            Scanner.SaveSettings();

            // Create new instance of imaging
            using (GdPictureImaging giScanner = new GdPictureImaging())
            {
                Scanner.InitScanner(giScanner);

                // When the scanner itself optimises the image, pages are stored without
                // recompression; otherwise they are compressed as JPEG.
                PdfAdvancedImageCompression imageCompression = Scanner.ScannerBildoptimierung == privoRo.Lohn.DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.DurchScanner ? PdfAdvancedImageCompression.None : PdfAdvancedImageCompression.Jpeg;
                do
                {
                    gdPictureImage = Scanner.AcquireImage(giScanner);

                    // Add scanned pages in PDF
                    if (gdPictureImage != 0)
                    {
                        AktPicturePdf.AddImageFromGdPictureImage(gdPictureImage, imageCompression);
                        // The image handle is released once its page is in the PDF, so each loop
                        // pass frees its own image.
                        giScanner.ReleaseGdPictureImage(gdPictureImage);

                        AnzSeiten++;
                        // AnzSeiten is incremented first so that AktSeite can follow it to the new
                        // last page.
                        AktSeite = AnzSeiten;
                    }
                    else
                    {
                        // A failed acquisition shows the imaging status, but the loop still asks
                        // whether another page follows.
                        MessageBox.Show("Image Could Not Be Loaded! " + giScanner.GetStat().ToString());
                    }
                }
                while (Scanner.IsNextPage(giScanner));

                Scanner.CloseScanner(giScanner);
                // The viewer reloads the PDF to show the new pages, then shows the current page.
                Parent.MyViewer.CloseDocument();
                Parent.MyViewer.DisplayFromGdPicturePDF(AktPicturePdf);
                // When the PDF is still empty, no page is shown.
                if (AktSeite > 0)
                {
                    Parent.MyViewer.DisplayPage(AktSeite);
                }
            }

            CheckButtons();
        }

        public void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox txtBox = sender as System.Windows.Controls.TextBox;
            if(txtBox == null) return;

            // Forces the text into Bezeichnung before CheckButtons reads it.
            System.Windows.Data.BindingExpression binding = txtBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty);
            if (binding != null) binding.UpdateSource();
            CheckButtons();
        }

        public void OnFirstPageClick()
        {
            // With no pages, nothing happens, so AktSeite never becomes 1 for an empty document.
            if (AnzSeiten > 0)
            {
                AktSeite = 1;
                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }

        public void OnPrevPageClick()
        {
            // IsPrevPage requires AktSeite above 1, so the decrement never drops below page 1.
            if (IsPrevPage)
            {
                AktSeite--;
                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }

        public void OnNextPageClick()
        {
            // IsNextPage requires AktSeite below AnzSeiten, so the increment never passes the last
            // page.
            if (IsNextPage)
            {
                AktSeite++;
                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }

        public void OnLastPageClick()
        {
            if (AnzSeiten > 0)
            {
                AktSeite = AnzSeiten;
                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }

        public void OnRotateLeftClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                AktPicturePdf.SelectPage(AktSeite);
                // A turn of 270 degrees equals a quarter turn to the left.
                AktPicturePdf.RotatePage(270);
                // The viewer is closed and reloaded from the PDF so that it shows the rotated
                // page.
                Parent.MyViewer.CloseDocument();
                if (AnzSeiten > 0)
                {
                    Parent.MyViewer.DisplayFromGdPicturePDF(AktPicturePdf);
                    Parent.MyViewer.DisplayPage(AktSeite);
                }
            }
        }

        public void OnRotateRightClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                AktPicturePdf.SelectPage(AktSeite);
                AktPicturePdf.RotatePage(90);
                Parent.MyViewer.CloseDocument();
                if (AnzSeiten > 0)
                {
                    Parent.MyViewer.DisplayFromGdPicturePDF(AktPicturePdf);
                    Parent.MyViewer.DisplayPage(AktSeite);
                }
            }
        }

        public void OnRemoveClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                // The count is then reread from the PDF. The current page moves back one unless it
                // was the first. For example, deleting page 3 of 3 gives 2 / 2, deleting page 1 of
                // 3 stays on page 1, now showing the former page 2, and deleting the only page
                // gives 0 / 0.
                AktPicturePdf.DeletePage(AktSeite);
                AnzSeiten = AktPicturePdf.GetPageCount();
                if (AktSeite > 1) AktSeite--;
                if (AnzSeiten == 0) AktSeite = 0;
                    
                Parent.MyViewer.CloseDocument();
                // With no pages left, the viewer stays closed.
                if (AnzSeiten > 0)
                {
                    Parent.MyViewer.DisplayFromGdPicturePDF(AktPicturePdf);
                    Parent.MyViewer.DisplayPage(AktSeite);
                }
            }
            CheckButtons();
        }

        public void OnZoomSizeClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
        }

        public void OnZoomHeightClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeHeightViewer;
        }

        public void OnZoomWidthClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeWidthViewer;
        }

        /// <summary>
        /// Shows, for example, "3 / 5" for page 3 of 5, or "0 / 0" when there are no pages.
        /// </summary>
        public string AktSeiteDisplay { get { return string.Format("{0} / {1}",AktSeite,AnzSeiten); } }

        public bool IsPrevPage { get { return AktSeite > 1; } }

        public bool IsNextPage { get { return AnzSeiten > 0 && AktSeite < AnzSeiten; } }

        /// <summary>
        /// The rotate, zoom and remove flags share one rule: there is at least one page and a
        /// current page.
        /// </summary>
        public bool IsRotateLeft { get { return AnzSeiten > 0 && AktSeite > 0; } }

        public bool IsRotateRight { get { return AnzSeiten > 0 && AktSeite > 0; } }

        public bool IsZoomHeight { get { return AnzSeiten > 0 && AktSeite > 0; } }

        public bool IsZoomSize { get { return AnzSeiten > 0 && AktSeite > 0; } }

        public bool IsZoomWidth { get { return AnzSeiten > 0 && AktSeite > 0; } }

        public bool IsRemove { get { return AnzSeiten > 0 && AktSeite > 0; } }

        #region Properties
        public string Bezeichnung { get { return _bezeichnung; } set { SetProperty(ref _bezeichnung, value); } }
        public DateTime DatumDokument
        {
            get { return _datumDokument; }
            set { SetProperty(ref _datumDokument, value); }
        }
        public bool IsSpeichernEnabled { get { return _isSpeichernEnabled; } set { SetProperty(ref _isSpeichernEnabled, value); } }

        public int AktSeite
        {
            get { return _aktSeite; }
            set
            {
                // The dependent notices go out only when SetProperty reports an actual change.
                if (SetProperty(ref _aktSeite, value))
                {
                    OnPropertyChanged("IsZoomSize");
                    OnPropertyChanged("IsZoomWidth");
                    OnPropertyChanged("IsZoomHeight");
                    OnPropertyChanged("IsRotateLeft");
                    OnPropertyChanged("IsRotateRight");
                    OnPropertyChanged("IsNextPage");
                    OnPropertyChanged("IsPrevPage");
                    OnPropertyChanged("AktSeiteDisplay");
                    OnPropertyChanged("IsRemove");
                }
            }
        }

        public int AnzSeiten
        {
            get { return _anzSeiten; }
            set
            {
                // IsPrevPage is not notified here because it depends on AktSeite alone.
                if (SetProperty(ref _anzSeiten, value))
                {
                    OnPropertyChanged("IsZoomSize");
                    OnPropertyChanged("IsZoomWidth");
                    OnPropertyChanged("IsZoomHeight");
                    OnPropertyChanged("IsRotateLeft");
                    OnPropertyChanged("IsRotateRight");
                    OnPropertyChanged("IsNextPage");
                    OnPropertyChanged("AktSeiteDisplay");
                    OnPropertyChanged("IsRemove");
                }
            }
        }

        public MyScanner Scanner { get { return _scanner; } set { SetProperty(ref _scanner, value); } }

        public DlgAblageScanDocument Parent { get { return _parent; } set { SetProperty(ref _parent, value); } }

        #endregion

        #region Hilfsfunktionen

        private void CheckButtons()
        {
            // The page count comes from the PDF itself rather than from AnzSeiten.
            IsSpeichernEnabled = !string.IsNullOrWhiteSpace(Bezeichnung) && AktPicturePdf.GetPageCount() != 0;


        }
        #endregion
    }
}
