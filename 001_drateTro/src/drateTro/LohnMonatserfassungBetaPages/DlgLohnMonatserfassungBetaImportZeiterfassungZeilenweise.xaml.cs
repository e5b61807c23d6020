/*
 * Hosts a window that imports monthly data row by row from a spreadsheet the user chooses. Period,
 * template number and a window reference are set on the model before Init runs on Loaded; this
 * constructor assigns no DataContext. The import button offers CSV, XLS and XLSX and hands the
 * model only the path, so reading and parsing happen there.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages;
/// <summary>
/// Interaktionslogik für DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise.xaml
/// </summary>
public partial class DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise : MyRadWindowBase
{
    private ModelLohnMonatserfassungBetaImportZeiterfassungZeilenweise _model;

    public DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
    : base()
    {
        _model = new();
        InitializeComponent();
        
        WindowBaseShadowEx.SetIsShadow(this, true);
        this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

        _model.AktZeitraum = aktZeitraum;
        // Passes on the template number exactly as the caller gave it; this window does not check
        // it.
        _model.TemplateLfdNr = templateLfdNr;
        _model.Parent = this;

        Loaded += DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise_Loaded;
    }

    private void DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise_Loaded(object sender, RoutedEventArgs e)
    {
        _model!.Init();
    }

    private void OnImportClick(object sender, RoutedEventArgs e)
    {
        OpenFileDialog openFileDialog = new()
        {
            Filter = "Excel-Worksheet (*.csv;*.xls;*.xlsx)|*.csv;*.xls;*.xlsx",
            FilterIndex = 0,
            CheckPathExists = true,
            DefaultExt = "csv",
            InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
        };

        // Only a confirmed selection starts the import; cancel leaves everything as it was.
        if (openFileDialog.ShowDialog() == true)
        {
            _model.ImportMonatsdaten(openFileDialog.FileName);
        }
    }

    private void OnZurueckClick(object sender, RoutedEventArgs e)
    {
        this.Close();
    }



}
