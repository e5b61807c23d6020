/*
 * Dialog like DlgObiRemAdv, but for a ModelRemAdvMaengel: a grid of the model's RemAdv rows
 * filtered by a toggle, the model's error list, an Excel export and a close handler.
 */
using drateTro.Custom.Bralatra;
using static drateTro.Custom.Bralatra.DataRemAdv;
using privoRo.Global;
using Microsoft.Win32;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.CustomPages.Bralatra {
    /// <summary>
    /// Interaction logic for DlgObiRemAdvMaengel.xaml
    /// </summary>
    public partial class DlgObiRemAdvMaengel {
        RadObservableCollection<DataZeile> _table; 

        private ModelRemAdvMaengel _model { get; set; }
        public DlgObiRemAdvMaengel(ModelRemAdvMaengel model) {
            InitializeComponent();
            _table = new RadObservableCollection<DataZeile>();
            _model = model;
            // Set before FilterRows so the first fill shows only red rows.
            IsZugeordneteZeilenAusblenden = true;
            DataContext = this;
            FilterRows();
            GridErgebnis.ItemsSource = _table;
            LbFehler.ItemsSource = model.Fehler;
        }
        void OnOkClick(object sender, RoutedEventArgs e) {
            Close();
        }
        void OnExportClick(object sender, RoutedEventArgs e) {
            var sfd = new SaveFileDialog {
                Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = "Obi Avis " + _model.RemAdv.Belegnummer + ".xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            // Exports only when the dialog returns true. With OverwritePrompt off, an existing
            // file is picked without confirmation.
            var res = sfd.ShowDialog();
            if(res == true) {
                _model.ExportExcel(sfd.FileName);
            }
        }
        
        void OnFilter_Click(object sender, RoutedEventArgs e) {
            FilterRows();
        }

        /// <summary>
        /// Clears and refills the grid collection: only Rot rows while the toggle is set, otherwise
        /// every row. It runs at construction and from OnFilter_Click only.
        /// </summary>
        void FilterRows() {
            _table.Clear();
            if(IsZugeordneteZeilenAusblenden) {
                foreach(var zeile in _model.RemAdv.Zeilen)
                    if(zeile.RowBackground == MyGlobalEnums.eColor.Rot)
                        _table.Add(zeile);
            }
            else 
                _table.AddRange(_model.RemAdv.Zeilen);
        }
        /// <summary>
        /// A plain auto-property that raises no change notification, unlike the one in
        /// DlgObiRemAdv, so setting it in code does not update bound controls.
        /// </summary>
        public bool IsZugeordneteZeilenAusblenden { get; set; }
    }
}
