/*
 * Hosts a modal payroll window for one capture period, and keeps its state in a model object that
 * is also the binding source. The constructor builds the layout, sizes the window to 80 percent of
 * the main window and creates the model from the period. The model's Init waits until the window
 * has loaded. One button passes straight to the model, another first asks for a CSV target path,
 * and cancel only closes the window.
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
    /// Interaktionslogik für DlgLohnMonatserfassungBetaBradetec.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaBradetec : MyRadWindowBase
    {

        private ModelLohnMonatserfassungBetaBradetec _model;

        public DlgLohnMonatserfassungBetaBradetec(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum) : base()
        {
            InitializeComponent();

            WindowBaseShadowEx.SetIsShadow(this, true);
            this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

            // Creating the model before assigning DataContext makes every binding in the layout
            // read from this one instance.
            _model = new(aktZeitraum);
            DataContext = _model;

            // Init is deferred to Loaded so that it runs only once the window and its controls
            // exist.
            this.Loaded += DlgLohnMonatserfassungBetaBradetec_Loaded;
        }

        private void DlgLohnMonatserfassungBetaBradetec_Loaded(object sender, RoutedEventArgs e)
        {
            _model?.Init();
        }

        private void OnClickMobiko(object sender, RoutedEventArgs e)
        {
            _model?.OnClickMobiko();
        }

        private void OnClickPensexpert(object sender, RoutedEventArgs e)
        {
            // Suggests the model's own file name in the personal documents folder. With
            // OverwritePrompt off, picking an existing file raises no confirmation before the path
            // is passed on.
            SaveFileDialog saveFileDialog = new()
            {
                Filter = "CSV-File (*.csv)|*.csv",
                FileName = _model.DateinamePensExpert,
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "csv",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };

            // ShowDialog returns a nullable bool, so false and null both count as cancel and no
            // export happens.
            if (saveFileDialog.ShowDialog() == true)
            {
                _model.OnClickPensexpert(saveFileDialog.FileName);
            }
        }


        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
