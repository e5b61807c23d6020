/*
 * Hosts a short-time work import window for one period. The model is built from the period,
 * becomes the binding source and keeps a reference to the window. Init runs when the window has
 * loaded. The import button lets the user choose a CSV or XLSX file and passes its path to the
 * model's time recording import; cancel only closes the window.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatserfassungBetaTelvibexKurzarbeit.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaTelvibexKurzarbeit : MyRadWindowBase
    {

        private ModelLohnMonatserfassungBetaTelvibexKurzarbeit _model;

        public DlgLohnMonatserfassungBetaTelvibexKurzarbeit(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr) : base()
        {
            InitializeComponent();

            WindowBaseShadowEx.SetIsShadow(this, true);
            this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

            _model = new(aktZeitraum);
            DataContext = _model;
            // The window reference is set before Loaded, so it is already in place when Init runs.
            _model.Parent = this;

            this.Loaded += DlgLohnMonatserfassungBetaTelvibexKurzarbeit_Loaded;
        }

        private void DlgLohnMonatserfassungBetaTelvibexKurzarbeit_Loaded(object sender, RoutedEventArgs e)
        {
            _model?.Init();
        }


        private void OnClickKurzarbeit(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new()
            {
                Filter = "Excel-Worksheet (*.csv;*.xlsx)|*.csv;*.xlsx",
                FilterIndex = 0,
                CheckPathExists = true,
                DefaultExt = "csv",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };

            // Only a true result starts the import; cancel and null skip it.
            if (openFileDialog.ShowDialog() == true)
            {
                _model.ImportZeiterfassung(openFileDialog.FileName);
            }
        }


        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
