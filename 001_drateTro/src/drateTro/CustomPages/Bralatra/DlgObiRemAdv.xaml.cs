/*
 * Code-behind for a dialog that shows the rows of the model's RemAdv in a grid and the model's
 * error list beside it, with a row filter toggle and an Excel export. The grid is bound to a
 * private collection that FilterRows rebuilds from the model. The dialog is its own DataContext so
 * bindings reach IsZugeordneteZeilenAusblenden.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using drateTro.Custom.Bralatra;
using static drateTro.Custom.Bralatra.DataRemAdv;
using privoRo.Global;
using Microsoft.Win32;
using Telerik.Windows.Data;

namespace drateTro.CustomPages.Bralatra {
    /// <summary>
    /// Interaction logic for DlgObiRemAdv.xaml
    /// </summary>
    public partial class DlgObiRemAdv {
        readonly RadObservableCollection<DataZeile> _table; 

        private readonly ModelRemAdv _model;
        public DlgObiRemAdv(ModelRemAdv model) {
            InitializeComponent();
            _table = new RadObservableCollection<DataZeile>();
            _model = model;
            // Set before FilterRows so the first fill already shows only red rows.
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
            // ShowDialog returns a nullable bool, and only an explicit true exports. Because
            // OverwritePrompt is off, an existing file can be chosen without confirmation.
            var res = sfd.ShowDialog();
            if(res == true) {
                _model.ExportExcel(sfd.FileName);
            }
        }
        
        void OnFilter_Click(object sender, RoutedEventArgs e) {
            FilterRows();
        }
                

        /// <summary>
        /// Rebuilds the shown rows from scratch: while the toggle is on, only rows whose
        /// RowBackground is Rot remain, otherwise all rows are shown. Changing the toggle does not
        /// refilter by itself; OnFilter_Click calls this.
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
        public bool IsZugeordneteZeilenAusblenden {
            get { return _isZugeordneteZeilenAusblenden; }
            set { SetProperty(ref _isZugeordneteZeilenAusblenden, value); }
        }
        bool _isZugeordneteZeilenAusblenden;

    }
}
