/*
 * Opens a yearly planning window for one period, backed by a model that is the binding source and
 * also holds a back reference to the window. Init runs once the window has loaded. One button
 * imports a CSV or XLSX file chosen by the user, another asks the model to update its data, and
 * cancel closes without any further model call.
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
    /// Interaktionslogik für DlgLohnMonatserfassungBetaBradetecJahresplanung.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaBradetecJahresplanung : MyRadWindowBase
    {

        private ModelLohnMonatserfassungBetaBradetecJahresplanung _model;

        public DlgLohnMonatserfassungBetaBradetecJahresplanung(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr) : base()
        {
            InitializeComponent();

            WindowBaseShadowEx.SetIsShadow(this, true);
            this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

            _model = new(aktZeitraum);
            DataContext = _model;
            // Gives the model a handle on its window, set before Loaded so the reference is
            // already in place when Init runs.
            _model.Parent = this;

            this.Loaded += DlgLohnMonatserfassungBetaBradetecJahresplanung_Loaded;
        }

        private void DlgLohnMonatserfassungBetaBradetecJahresplanung_Loaded(object sender, RoutedEventArgs e)
        {
            _model?.Init();
        }


        private void OnClickImportBoni(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new()
            {
                Filter = "Excel-Worksheet (*.csv;*.xlsx)|*.csv;*.xlsx",
                FilterIndex = 0,
                CheckPathExists = true,
                DefaultExt = "csv",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };

            // Only an explicit confirmation, a true result, triggers the import; cancel and null
            // leave the model unchanged.
            if (openFileDialog.ShowDialog() == true)
            {
                _model.ImportBoni(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Does the update without event arguments, so code can call it as well as the click
        /// handler below.
        /// </summary>
        private void OnClickEtrl()
        {
            _model.UpdateEtrl();
        }


        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event-handler overload that only forwards to the parameterless version above.
        /// </summary>
        private void OnClickEtrl(object sender, RoutedEventArgs e)
        {
            OnClickEtrl();
        }
    }
}
