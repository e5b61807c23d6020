/*
 * Opens a window that imports pay type values for a period from a CSV or XLSX file. The model is
 * created before the layout and receives the period, the template number and a window reference.
 * It runs Init once the window has loaded, and no DataContext is assigned here. Import passes only
 * the chosen path on to the model.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages;
/// <summary>
/// Interaktionslogik für DlgLohnMonatserfassungBetaLohnartWert.xaml
/// </summary>
public partial class DlgLohnMonatserfassungBetaLohnartWert : MyRadWindowBase
{
    private ModelLohnMonatserfassungBetaLohnartWert _model;

    public DlgLohnMonatserfassungBetaLohnartWert(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
    : base()
    {
        // Creating the model before InitializeComponent means it is already set by the time the
        // layout exists.
        _model = new();
        InitializeComponent();
        
        WindowBaseShadowEx.SetIsShadow(this, true);
        this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

        _model.AktZeitraum = aktZeitraum;
        _model.TemplateLfdNr = templateLfdNr;
        _model.Parent = this;

        Loaded += DlgLohnMonatserfassungBetaLohnartWert_Loaded;
    }

    private void DlgLohnMonatserfassungBetaLohnartWert_Loaded(object sender, RoutedEventArgs e)
    {
        _model!.Init();
    }

    private void OnImportClick(object sender, RoutedEventArgs e)
    {
        OpenFileDialog openFileDialog = new()
        {
            Filter = "Excel-Worksheet (*.csv;*.xlsx)|*.csv;*.xlsx",
            FilterIndex = 0,
            CheckPathExists = true,
            DefaultExt = "csv",
            InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
        };

        // Cancel or a null result leaves the model untouched.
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
