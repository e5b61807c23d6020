/*
 * Manages a multi-page PDF that is built up from scanned images, together with the description,
 * date and keyword entered for it. ScanPages drives the scanner and appends each acquired image as
 * a new PDF page. The navigation, rotate and remove handlers then move AktSeite over those pages
 * or edit them, and redraw the dialog's viewer. AktSeite and AnzSeiten are counters kept next to
 * AktPicturePdf; their setters re-raise the derived button-state properties. CheckButtons
 * recomputes IsSpeichernEnabled after each edit. Parent has to be assigned before any scan or
 * viewer handler runs, because those handlers reach the viewer through it.
 */
using drateTro.Global;
using privoRo.Global;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GdPicture14;

namespace drateTro.UserControls
{
    public class ModelSalaryFileScanDocument : BindableBase
    {
        /// <summary>
        /// Holds every page scanned so far; it starts as an empty PDF created in the constructor,
        /// and pages are only appended or deleted, never replaced.
        /// </summary>
        public GdPicturePDF AktPicturePdf;

        private string _bezeichnung;
        private DateTime _datumDokument;
        private DataCombobox<int> _auswahlStichwort;
        private bool _isSpeichernEnabled;

        /// <summary>
        /// One-based index of the page shown in the viewer; 0 means no page is shown, which happens
        /// only when AnzSeiten is 0.
        /// </summary>
        private int _aktSeite;
        private int _anzSeiten;

        private MyScanner _scanner;
        private DlgSalaryFileScanDocument _parent;

        public ModelSalaryFileScanDocument()
        {
            Scanner = new MyScanner();

            IsSpeichernEnabled = false;

            AuswahlStichwort = null;
            Bezeichnung = "";
            DatumDokument = DateTime.Now.Date;

            AktPicturePdf = new GdPicturePDF();
            AktPicturePdf.NewPDF();

            Clear();
        }

        public void Clear()
        {
            AktSeite = 0;
            AnzSeiten = 0;
        }

        /// <summary>
        /// Runs one scan session and appends its pages to the end of AktPicturePdf, then shows the
        /// last page that was added. For example, with 2 existing pages and 3 scanned, AnzSeiten
        /// becomes 5 and AktSeite becomes 5.
        /// </summary>
        public void ScanPages()
        {
            // Stores the scanner settings before the scanner is initialized from them.
            Scanner.SaveSettings();

            using (GdPictureImaging gdPictureImaging = new GdPictureImaging())
            {
                Scanner.InitScanner(gdPictureImaging);

                // A ScannerBildoptimierung of 0 keeps the default compression; any other value
                // picks AutomaticJPEG2000Encoding.
                PdfAdvancedImageCompression compression = Scanner.ScannerBildoptimierung == privoRo.Lohn.DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.DurchScanner ? default(PdfAdvancedImageCompression) : PdfAdvancedImageCompression.AutomaticJPEG2000Encoding;
                // A do-while always makes at least one acquisition attempt. A failed image shows a
                // message but does not end the loop; only IsNextPage decides whether another page
                // follows.
                do
                {
                    int gdPictureImage = Scanner.AcquireImage(gdPictureImaging);
                    if (gdPictureImage != 0)
                    {
                        AktPicturePdf.AddImageFromGdPictureImage(gdPictureImage, compression);

                        // The image has already been copied into the PDF page, so its imaging
                        // handle is released right away rather than kept for the rest of the
                        // session.
                        gdPictureImaging.ReleaseGdPictureImage(gdPictureImage);

                        AnzSeiten++;
                        AktSeite = AnzSeiten;
                    }
                    else
                    {
                        MessageBox.Show("Image Could Not Be Loaded! " + gdPictureImaging.GetStat().ToString());
                    }
                }
                while(Scanner.IsNextPage(gdPictureImaging));

                // The scanner is closed inside the using block, while gdPictureImaging is still
                // alive.
                Scanner.CloseScanner(gdPictureImaging);

                // The viewer reloads the PDF to show the newly appended pages, then shows the
                // current page.
                Parent.MyViewer.CloseDocument();
                Parent.MyViewer.DisplayFromGdPicturePDF(AktPicturePdf);
                // If nothing was acquired and the PDF is still empty, AktSeite stays 0 and no page
                // is requested from the viewer.
                if (AktSeite > 0)
                {
                    Parent.MyViewer.DisplayPage(AktSeite);
                }
            }

            // Pages may have been added, so the save condition is checked again.
            CheckButtons();
        }

        /// <summary>
        /// Takes the last entry in AddedItems as the selection. When nothing is added, for example
        /// on a deselect, AuswahlStichwort stays null and saving is disabled.
        /// </summary>
        public void OnStichwortChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            AuswahlStichwort = null;
            foreach (DataCombobox<int> item in e.AddedItems)
            {
                AuswahlStichwort = item;
            }

            CheckButtons();
        }

        public void OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // Pushes the typed text into the bound property first, so that CheckButtons sees the
            // current Bezeichnung and not the previous one.
            textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            CheckButtons();
        }

        #region MyViewer

        public void OnFirstPageClick()
        {
            if (AnzSeiten > 0)
            {
                AktSeite = 1;

                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }
        public void OnPrevPageClick()
        {
            if (IsPrevPage)
            {
                AktSeite--;

                Parent.MyViewer.DisplayPage(AktSeite);
            }
        }
        public void OnNextPageClick()
        {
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
            // The page-range check keeps SelectPage from being called with 0 when the document is
            // empty.
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                AktPicturePdf.SelectPage(AktSeite);
                // A 270-degree turn is the left turn, matching the 90-degree right turn in
                // OnRotateRightClick. The viewer is then closed and reopened so that it shows the
                // rotated page.
                AktPicturePdf.RotatePage(270);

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
        /// <summary>
        /// Deletes the current page, then moves back one page unless it was already on the first.
        /// Example: on page 2 of 3, the result is page 1 of 2. On page 1 of 3, AktSeite stays 1 and
        /// shows the former page 2. Deleting the only page leaves 0/0 and the viewer closed.
        /// </summary>
        public void OnRemoveClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                AktPicturePdf.DeletePage(AktSeite);
                // The count is read back from the PDF instead of being decremented, so it always
                // matches the document.
                AnzSeiten = AktPicturePdf.GetPageCount();

                if (AktSeite > 1)
                {
                    AktSeite--;
                }

                if (AnzSeiten == 0)
                {
                    AktSeite = 0;
                }

                Parent.MyViewer.CloseDocument();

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
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomMode100;
        }
        public void OnZoomHeightClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeHeightViewer;
        }
        public void OnZoomWidthClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
        }

        public string AktSeiteDisplay => $"{AktSeite} / {AnzSeiten}";
        public bool IsPrevPage => AktSeite > 1;
        public bool IsNextPage => AnzSeiten > 0 && AktSeite < AnzSeiten;
        public bool IsRotateLeft => AnzSeiten > 0 && AktSeite > 0;
        public bool IsRotateRight => AnzSeiten > 0 && AktSeite > 0;
        public bool IsZoomHeight => AnzSeiten > 0 && AktSeite > 0;
        public bool IsZoomSize => AnzSeiten > 0 && AktSeite > 0;
        public bool IsZoomWidth => AnzSeiten > 0 && AktSeite > 0;
        public bool IsRemove => AnzSeiten > 0 && AktSeite > 0;

        private void CheckButtons()
        {
            // Saving needs all of the following: a non-blank description, a keyword whose Wert is
            // not 0, at least one page in the PDF itself, and a date other than DateTime.MinValue.
            IsSpeichernEnabled = !string.IsNullOrWhiteSpace(Bezeichnung) && AuswahlStichwort != null && AuswahlStichwort.Wert != 0 && AktPicturePdf.GetPageCount() != 0 && DatumDokument != DateTime.MinValue;
        }
        #endregion

        #region Properties
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }
        public DateTime DatumDokument
        {
            get => _datumDokument;
            set => SetProperty(ref _datumDokument, value);
        }
        public DataCombobox<int> AuswahlStichwort
        {
            get => _auswahlStichwort;
            set => SetProperty(ref _auswahlStichwort, value);
        }
        public bool IsSpeichernEnabled
        {
            get => _isSpeichernEnabled;
            set => SetProperty(ref _isSpeichernEnabled, value);
        }

        /// <summary>
        /// Change notifications for the derived properties are raised only when the value really
        /// changes, because SetProperty returns false for an equal value.
        /// </summary>
        public int AktSeite
        {
            get => _aktSeite;
            set
            {
                if (!SetProperty(ref _aktSeite, value))
                {
                    return;
                }

                OnPropertyChanged(nameof(IsZoomSize));
                OnPropertyChanged(nameof(IsZoomWidth));
                OnPropertyChanged(nameof(IsZoomHeight));
                OnPropertyChanged(nameof(IsRotateLeft));
                OnPropertyChanged(nameof(IsRotateRight));
                OnPropertyChanged(nameof(IsNextPage));
                OnPropertyChanged(nameof(IsPrevPage));
                OnPropertyChanged(nameof(AktSeiteDisplay));
                OnPropertyChanged(nameof(IsRemove));
            }
        }
        public int AnzSeiten
        {
            get => _anzSeiten;
            set
            {
                if (!SetProperty(ref _anzSeiten, value))
                {
                    return;
                }

                // IsPrevPage depends only on AktSeite, so this setter does not notify it.
                OnPropertyChanged(nameof(IsZoomSize));
                OnPropertyChanged(nameof(IsZoomWidth));
                OnPropertyChanged(nameof(IsZoomHeight));
                OnPropertyChanged(nameof(IsRotateLeft));
                OnPropertyChanged(nameof(IsRotateRight));
                OnPropertyChanged(nameof(IsNextPage));
                OnPropertyChanged(nameof(AktSeiteDisplay));
                OnPropertyChanged(nameof(IsRemove));
            }
        }
        
        public MyScanner Scanner
        {
            get => _scanner;
            set => SetProperty(ref _scanner, value);
        }

        public DlgSalaryFileScanDocument Parent
        {
            get => _parent;
            set => SetProperty(ref _parent, value);
        }
        #endregion
    }
}
