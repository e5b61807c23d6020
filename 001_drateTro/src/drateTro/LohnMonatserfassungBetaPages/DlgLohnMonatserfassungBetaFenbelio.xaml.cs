/*
 * Runs an import window that reads LODAS export files into a bookings table owned by its model.
 * The grid is fed directly from the model's table. The period and a window reference are handed
 * over before Init runs on Loaded. Two import buttons share the same dialog setup, read the chosen
 * file fully into memory and pass the bytes to different model methods. A third button exports
 * notes.
 */
using System;
using System.IO;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;

namespace drateTro.LohnMonatserfassungBetaPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatserfassungBetaFenbelio.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaFenbelio : MyRadWindowBase
    {

        private ModelLohnMonatserfassungBetaFenbelio _model;

        public DlgLohnMonatserfassungBetaFenbelio(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum) : base()
        {
            // The model is created before the layout, so it already exists when the grid's source
            // is assigned below.
            _model = new();
            InitializeComponent();

            WindowBaseShadowEx.SetIsShadow(this, true);
            this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 80);

            _model.AktZeitraum = aktZeitraum;
            _model.Parent = this;

            // The grid takes its rows straight from the model's table rather than through a
            // DataContext, so it shows whatever this table object holds.
            GridBuchungen.ItemsSource = _model.TableBuchungen;

            Loaded += DlgLohnMonatserfassungBetaLodasUebernehmen_Loaded;
        }

        private void DlgLohnMonatserfassungBetaLodasUebernehmen_Loaded(object sender, RoutedEventArgs e)
        {
            _model!.Init();
        }

        private void OnImportClick(object sender, RoutedEventArgs e)
        {

            // Create OpenFileDialog 
            var dlg1 = new Telerik.Windows.Controls.RadOpenFileDialog();
            dlg1.Multiselect = false;

            // Set filter for file extension and default file extension 
            dlg1.DefaultExt = "txt";
            // Both entries offer the same LODAS data, stored either as text or as CSV.
            dlg1.Filter = "LODAS-Datei(*.txt)|*.txt|LODAS-Datei (*.csv)|*.csv";
            dlg1.Header = @"Bitte die LODAS Importdatei auswählen";
            // Adds the Documents folder as a shortcut place in the dialog.
            dlg1.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Documents));

            // Display OpenFileDialog by calling ShowDialog method 
            dlg1.ShowDialog();

            // A false result or a blank file name ends the handler. A null result that comes with
            // a file name still carries on to the read.
            if (dlg1.DialogResult == false || String.IsNullOrWhiteSpace(dlg1.FileName)) return;

            // The whole file is read at once. A path that cannot be read throws from here, because
            // nothing in this handler catches it.
            byte[]? file = File.ReadAllBytes(dlg1.FileName);
            // Files of zero or one byte are skipped, so an empty export never reaches the model.
            if (file != null && file.Length > 1)
            {
                // Stundenkonto und Entgelte holen
                _model.ImportZeiterfassung(file);
            }
        }

        private void OnImportZulagenClick(object sender, RoutedEventArgs e)
        {

            // Create OpenFileDialog 
            var dlg1 = new Telerik.Windows.Controls.RadOpenFileDialog();
            dlg1.Multiselect = false;

            // Set filter for file extension and default file extension 
            dlg1.DefaultExt = "txt";
            dlg1.Filter = "LODAS-Datei(*.txt)|*.txt|LODAS-Datei (*.csv)|*.csv";
            // Same setup as the LODAS import except for the header, but the bytes go to the
            // allowance import instead.
            dlg1.Header = @"Bitte die ATOSS Datei mit Tagen auswählen";
            dlg1.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Documents));

            // Display OpenFileDialog by calling ShowDialog method 
            dlg1.ShowDialog();

            if (dlg1.DialogResult == false || String.IsNullOrWhiteSpace(dlg1.FileName)) return;

            byte[] file = File.ReadAllBytes(dlg1.FileName);
            if (file != null && file.Length > 1)
            {
                _model.ImportZulagen(file);
            }
        }

        private void OnHinweiseClick(object sender, RoutedEventArgs e)
        {
            _model.ExportHinweise();
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
