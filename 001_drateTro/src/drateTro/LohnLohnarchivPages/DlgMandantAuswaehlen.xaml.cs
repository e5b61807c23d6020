/*
 * Lets the user build a set of Mandant entries using two grids, one listing entries not yet chosen
 * and one listing chosen entries. A ModelLohnarchivDlgMandantAuswaehlen holds both tables and is
 * built from the full collection and the preselected collection. Selecting rows in either grid
 * passes them to the model's AddItem or RemoveItem. The caller checks DialogResult and then reads
 * GetSelectedValues.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for DlgMandantAuswaehlen.xaml
    /// </summary>
    public partial class DlgMandantAuswaehlen 
    {
        private drateTro.LohnLohnarchivModel.ModelLohnarchivDlgMandantAuswaehlen _model;
        public DlgMandantAuswaehlen(RadObservableCollection<DataLohnMandant> mandantenAlle, RadObservableCollection<DataLohnMandant> mandantenSelected)
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            _model = new ModelLohnarchivDlgMandantAuswaehlen(mandantenAlle,mandantenSelected);
            DataContext = _model;
            GridMandantenNotSelected.ItemsSource = _model.TableMandantenUnselected;
            GridMandantenSelected.ItemsSource = _model.TableMandantenSelected;
        }

        public List<DataLohnMandant> GetSelectedValues()
        {
            // ToList returns a new list, so later changes to the model's table do not alter what
            // the caller received.
            return _model.TableMandantenSelected.ToList();
        }
        private void MandantZuordnen_Click(object sender, SelectionChangedEventArgs e)
        {
            // Each newly added selection item is passed on; removed items are ignored.
            foreach (DataLohnMandant row in e.AddedItems)
            {
                _model.AddItem(row);
            }
        }
        private void MandantEntfernen_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMandant row in e.AddedItems)
            {
                _model.RemoveItem(row);
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void OnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
