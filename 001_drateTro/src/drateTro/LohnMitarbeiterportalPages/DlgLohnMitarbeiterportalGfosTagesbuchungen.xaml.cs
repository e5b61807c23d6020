/*
 * Read-only dialog that lists GFOS daily bookings in a grid until the user goes back. The
 * collection exists before InitializeComponent and is the grid's only items source, so callers
 * fill Tagesbuchungen after construction.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Integrationen.Gfos;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalGfosTagesbuchungen : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalGfosTagesbuchungen()
        {
            Owner = Application.Current.MainWindow;
            Tagesbuchungen = [];
            InitializeComponent();
            // ItemsSource is bound once here. Assigning a new collection to Tagesbuchungen later
            // would not reach the grid.
            GridBuchungen.ItemsSource = Tagesbuchungen;
        }
        public Telerik.Windows.Data.RadObservableCollection<DataGfosTagesbuchung> Tagesbuchungen { get; set; }
        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
