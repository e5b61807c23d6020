/*
 * Shows one stored file in a dialog viewer, lets the user edit its properties, and saves them
 * through the shared ModelAblageMain. The constructor hands this dialog's viewer to the model, and
 * on Loaded the dialog asks the owning main page to refresh the current document. MainPage must be
 * set before the dialog is shown, because Loaded calls it without a check.
 */
using System.Windows;
using drateTro.AblageModel;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using drateTro.Global;
using drateTro.GlobalPages;

namespace drateTro.AblagePages
{
    public partial class DlgAblageViewFile
    {
        private readonly ModelAblageMain _model;
        private DataAblageQueryFile _aktAblageQueryFile;
        private PageAblageMain _mainPage;

        public DlgAblageViewFile(ModelAblageMain model)
        {
            InitializeComponent();

            _model = model;
            // Registers this dialog's viewer with the model before Loaded triggers the document
            // refresh.
            _model.AktViewer = MyViewer;
            DataContext = this;
            Owner = Application.Current.MainWindow;

            EdtDatumZeitraum.Culture = MyGlobal.CloneCultureInfo;
            // The date editor shows month name and four-digit year instead of a full
            // day-month-year date.
            EdtDatumZeitraum.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            CbDateiformat.ItemsSource = DataAblageFile.TableDateiformat;

            //**
            // neue Größe des Windows
            //**
            MyRadWindow.MyResize(this, 1600, 1000);

            //**
            // Events
            //**
            Loaded += DlgAblageViewFile_Loaded;
        }

        private void DlgAblageViewFile_Loaded(object sender, RoutedEventArgs e)
        {
            // Saving is offered only when the model's current file has a positive AblageFileLfdNr;
            // zero or a negative value leaves the button disabled.
            BtnSpeichern.IsEnabled = _model.AktAblageQueryFile.AblageFileLfdNr > 0;
            MyViewer.ClearDocument();
            MainPage.RefreshData(MyAblagePage.eAction.RefreshDocument);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Properties are written through the model before closing; the cancel handler closes
            // without this call.
            _model.UpdateCurrentFileProperties();
            Close();
        }

        public DataAblageQueryFile AktAblageQueryFile
        {
            get { return _aktAblageQueryFile; }
            set { SetProperty(ref _aktAblageQueryFile, value); }
        }

        public PageAblageMain MainPage
        {
            get { return _mainPage; }
            set { SetProperty(ref _mainPage, value); }
        }
    }
}
