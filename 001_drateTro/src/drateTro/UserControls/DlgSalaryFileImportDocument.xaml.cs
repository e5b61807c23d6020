/*
 * Dialog for classifying one salary document, either a freshly imported file held as raw bytes or
 * an existing stored record, by picking a keyword row and editing its description and date. One of
 * the two SetFile overloads must run before the window loads, because the Loaded handler uses
 * AktDatei to decide between showing ImageContent converted to PDF and showing the stored file by
 * its number. Every selection change or text edit calls CheckButtons, which recomputes
 * IsSpeichernEnabled. Saving writes the edited values back onto the record only when one was
 * given. After closing, the caller reads IsSpeichern, StichwortWert and the bound properties.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for DlgSalaryFileImportDocument.xaml
    /// </summary>
    public partial class DlgSalaryFileImportDocument : MyRadWindowBase
    {
        /// <summary>
        /// Result flag read by the caller after the dialog closes; it is true only when save was
        /// triggered while IsSpeichernEnabled held.
        /// </summary>
        public bool IsSpeichern;
        private readonly MySalaryFileControlModel _mainModel;
        /// <summary>
        /// Format handed to the PDF converter in Loaded; it stays Unbekannt until a SetFile
        /// overload sets it.
        /// </summary>
        private MyGlobalEnums.eDateiformat _dateiformat;

        public DlgSalaryFileImportDocument(MySalaryFileControlModel mainModel)
        {
            this.InitializeComponent();

            // Insert code required on object creation below this point.

            _mainModel = mainModel;
            // The XAML binds to this dialog's own properties, and their SetProperty setters keep
            // the view in step.
            this.DataContext = this;
            this.Owner = System.Windows.Application.Current.MainWindow;
            this.IsSpeichern = false;
            this.IsReadOnly = false;
            this.AktDatei = null;
            this.AuswahlStichwort = null;
            _dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;

            // Keyword rows come from the main model's table, and Loaded searches this same table
            // to preselect the stored record's keyword.
            GridAuswahl.ItemsSource = mainModel.TableStichworte;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            this.MyResize(1600, 1000);

            this.Loaded += DlgSalaryFileImportDocument_Loaded;
        }

        /// <summary>
        /// Activating a row selects it and saves at once if every save condition holds; otherwise
        /// it only refreshes the button state.
        /// </summary>
        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if (e.Row == null)
            {
                return; 
            }

            this.AuswahlStichwort = e.Row.Item as DataCombobox<int>;

            CheckButtons();
            if (this.IsSpeichernEnabled)
            {
                // Null sender and args are passed because the save handler uses neither.
                this.BtnSpeichern_Click(null, null);
            }
        }

        private void DlgSalaryFileImportDocument_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Monatsdaten.EditDocument");

            // No record means the byte-array overload was used, so the raw bytes are converted to
            // PDF using the format derived from the file extension.
            if (this.AktDatei == null)
            {
                MemoryStream ms = new MemoryStream(drateTro.Global.MyDocumentContentConverter.ConvertToPdf(ImageContent, _dateiformat)); 
                ms.Seek(0, SeekOrigin.Begin);
                MyViewer.MyMemoryStream = ms;
            }
            else
            {
                MyViewer.AblageFileLfdNr = AktDatei.AblageFileLfdNr;
                MyViewer.BezeichnungDokument = AktDatei.Bezeichnung;
                // Preselects the row whose value equals the record's keyword; if several match the
                // last one wins, and if none match nothing is selected.
                foreach (DataCombobox<int> it in this._mainModel.TableStichworte)
                {
                    if (it.Wert == this.AktDatei.FkLohnPersonalakteStichwortPostartLfdNr)
                    {
                        this.GridAuswahl.SelectedItem = it;
                    }
                }
            }

            this.TbFilter.Focus();
        }

        /// <summary>
        /// Import path with every viewer action hidden. For "C:\in\Vertrag.pdf", Dateiname becomes
        /// "Vertrag.pdf", Bezeichnung becomes "Vertrag" and the format comes from ".pdf". The date
        /// defaults to now.
        /// </summary>
        public void SetFile(string dateiname, byte[] imageContent)
        {
            this.MyViewer.IsSaveVisible = false;
            this.MyViewer.IsMailVisible = false;
            this.MyViewer.IsPrintVisible = false;
            this.MyViewer.IsClipboardVisible = false;
            this.MyViewer.IsOpenFileVisible = false;
            this.MyViewer.IsDeletePageVisible = false;

            this.Dateiname = Path.GetFileName(dateiname);
            this.ImageContent = imageContent;
            this.Bezeichnung = Path.GetFileNameWithoutExtension(dateiname);
            this.DatumDokument = DateTime.Now;
            this._dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
        }

        /// <summary>
        /// Edit path for a stored record: save, print and clipboard are offered in the viewer, and
        /// isReadOnly true keeps the dialog's own save disabled through CheckButtons.
        /// </summary>
        public void SetFile(DataLohnMonatsdatenVorerfassungDatei aktDatei, bool isReadOnly)
        {
            this.MyViewer.IsSaveVisible = true;
            this.MyViewer.IsMailVisible = false;
            this.MyViewer.IsPrintVisible = true;
            this.MyViewer.IsClipboardVisible = true;
            this.MyViewer.IsOpenFileVisible = false;
            this.MyViewer.IsDeletePageVisible = false;

            this.IsReadOnly = isReadOnly;
            this.AktDatei = aktDatei;
            this.Dateiname = this.AktDatei.Dateiname;
            this.Bezeichnung = this.AktDatei.Bezeichnung;
            this.DatumDokument = this.AktDatei.DocumentDate;
            this._dateiformat = this.AktDatei.Dateiformat;
        }

        /// <summary>
        /// Yields 0 when no row is selected, the same value CheckButtons treats as no keyword.
        /// </summary>
        public int StichwortWert
        {
            get { return this.AuswahlStichwort?.Wert ?? 0; }
        }

        /// <summary>
        /// Resets first and then keeps the last added item, so a pure deselection leaves null and
        /// disables saving.
        /// </summary>
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            this.AuswahlStichwort = null;
            foreach (DataCombobox<int> it in e.AddedItems)
            {
                this.AuswahlStichwort = it;
            }
            CheckButtons();
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox hlp = sender as TextBox;
            if (hlp == null)
            {
                return;
            }
            // Writes the typed text into the bound property before CheckButtons reads it.
            hlp.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.CheckButtons();
        }

        private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            this.IsSpeichern = false;
            this.Close();
        }

        private void BtnSpeichern_Click(object sender, RoutedEventArgs e)
        {
            // For an imported file nothing is written here, and the caller takes the values from
            // this dialog's properties instead.
            this.IsSpeichern = this.IsSpeichernEnabled;
            if (this.AktDatei != null)
            {
                this.AktDatei.Dateiname = this.Dateiname;
                this.AktDatei.Bezeichnung = this.Bezeichnung;
                this.AktDatei.DocumentDate = this.DatumDokument;
                this.AktDatei.Dateiformat = this._dateiformat;
                this.AktDatei.FkLohnPersonalakteStichwortPostartLfdNr = this.AuswahlStichwort.Wert;
            }
            this.Close();
        }

        /// <summary>
        /// Saving needs a non-blank description, a selected keyword with a nonzero value and a date
        /// other than DateTime.MinValue.
        /// </summary>
        public override void CheckButtons() 
        {
            this.IsSpeichernEnabled = 
                !string.IsNullOrWhiteSpace(Bezeichnung) 
                && this.AuswahlStichwort != null
                && this.AuswahlStichwort.Wert != 0
                && this.DatumDokument != DateTime.MinValue;

            // Read-only mode overrides the checks above, so IsSpeichern can never become true.
            if (IsReadOnly)
            {
                this.IsSpeichernEnabled = false;
            }
        }

        public DataLohnMonatsdatenVorerfassungDatei AktDatei
        {
            get { return this._aktDatei; }
            set { this.SetProperty(ref this._aktDatei, value); }
        }

        public bool IsReadOnly
        {
            get { return this._isReadOnly; }
            set { this.SetProperty(ref this._isReadOnly, value); }
        }

        public byte[] ImageContent
        {
            get { return this._imageContent; }
            set { this.SetProperty(ref this._imageContent, value); }
        }

        public string Bezeichnung
        {
            get { return this._bezeichnung; }
            set { this.SetProperty(ref this._bezeichnung, value); }
        }

        public string Dateiname
        {
            get { return this._dateiname; }
            set { this.SetProperty(ref this._dateiname, value); }
        }

        public DateTime DatumDokument
        {
            get { return this._datumDokument; }
            set { this.SetProperty(ref this._datumDokument, value); }
        }

        public bool IsSpeichernEnabled
        {
            get { return this._isSpeichernEnabled; }
            set { this.SetProperty(ref this._isSpeichernEnabled, value); }
        }

        private DataLohnMonatsdatenVorerfassungDatei _aktDatei;
        private bool _isReadOnly;
        private byte[] _imageContent;
        private string _bezeichnung;
        private string _dateiname;
        private DateTime _datumDokument;
        private bool _isSpeichernEnabled;
        private DataCombobox<int> _auswahlStichwort;
        /// <summary>
        /// Private and set only by the grid handlers; StichwortWert exposes its value.
        /// </summary>
        private DataCombobox<int> AuswahlStichwort
        {
            get { return this._auswahlStichwort; }
            set { this.SetProperty(ref this._auswahlStichwort, value); }
        }
    }
}
