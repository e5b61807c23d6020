/*
 * Shows a list of DataEingabezeile rows in GridZeilen inside a window whose OK button only closes
 * it. The grid stays bound to the one collection created in the constructor, and assigning Zeilen
 * replaces that collection's contents rather than the collection itself.
 */
using drateTro.FibuImportModel.Fennelor;
using drateTro.GlobalPages;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.Custom.Fennelor {

    /// <summary>
    /// Interaktionslogik für DlgFennelorDebug.xaml.
    /// </summary>
    public partial class DlgFennelorDebug : MyRadWindowBase {
        private RadObservableCollection<DataEingabezeile> _zeilen;
        public DlgFennelorDebug() {
            InitializeComponent();
            _zeilen = new RadObservableCollection<DataEingabezeile>();
            GridZeilen.ItemsSource = _zeilen;
        }
        internal List<DataEingabezeile> Zeilen {
            set {
                _zeilen.Clear();
                _zeilen.AddRange(value);
            }
        }
        private void OnOkClick(object sender, RoutedEventArgs e) {
            Close();
        }
    }
}
