/*
 * Opens a window for importing a time card from a PDF file into the period's monthly data. The
 * model is created first and receives the period, the template number and a window reference. It
 * then becomes the binding source, and Init follows on Loaded. The import button hands the chosen
 * PDF path to the model, and the back button closes the window.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatserfassungBetaImportZeitkarte.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaImportZeitkarte : MyRadWindowBase
    {

        private ModelLohnMonatserfassungBetaImportZeitkarte _model;

        public DlgLohnMonatserfassungBetaImportZeitkarte(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr) : base()
        {
            _model = new();
            InitializeComponent();

            WindowBaseShadowEx.SetIsShadow(this, true);
            this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

            _model.AktZeitraum = aktZeitraum;
            _model.TemplateLfdNr = templateLfdNr;
            _model.Parent = this;
            // DataContext is set last, after all model fields are filled, so the first binding
            // pass reads a fully prepared model.
            DataContext = _model;

            Loaded += DlgLohnMonatserfassungBetaImportZeitkarte_Loaded;
        }

        private void DlgLohnMonatserfassungBetaImportZeitkarte_Loaded(object sender, RoutedEventArgs e)
        {
            _model!.Init();
        }

        private void OnImportClick(object sender, RoutedEventArgs e)
        {
            // PDF is the only filter, so the dialog offers no other file type.
            OpenFileDialog openFileDialog = new()
            {
                Filter = "PDF-Datei (*.pdf)|*.pdf",
                FilterIndex = 0,
                CheckPathExists = true,
                DefaultExt = "pdf",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };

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
}
