/*
 * Edits a DataFibuAuswertungEinstellungen object through ModelFibuAuswertungenEinstellungen, which
 * becomes the DataContext before the XAML is built. On first load it binds four grids, which hold
 * the unselected and selected Zugriff entries and the unselected and selected Bereich entries,
 * plus the evaluation-type combo box, and then calls the model's Init. Selecting rows in a grid
 * hands each newly selected item to the matching Select or UnSelect method of the model. OK saves
 * through the model and Cancel calls Reload; both then close the window.
 */
using drateTro.FibuAuswertungenModel;
using drateTro.GlobalPages;
using privoRo.Fibu;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.FibuAuswertungenPages
{
    public partial class DlgFibuAuswertungenEinstellungen : MyRadWindowBase
    {
        ModelFibuAuswertungenEinstellungen _model;
        public DlgFibuAuswertungenEinstellungen(DataFibuAuswertungEinstellungen einstellungen)
        {
            _model = new ModelFibuAuswertungenEinstellungen();
            _model.Einstellungen = einstellungen;
            // Set before InitializeComponent so the bindings declared in XAML find the model as
            // soon as they are created.
            this.DataContext = _model;

            this.InitializeComponent();
            this.Loaded += DlgFibuAuswertungenEinstellungen_Loaded;
        }

        private void DlgFibuAuswertungenEinstellungen_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so grid binding and Init run only on the first Loaded;
            // WPF can raise Loaded again when a window is re-shown or re-parented.
            this.Loaded -= DlgFibuAuswertungenEinstellungen_Loaded;

            GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;
            GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;
            GridBereichNotSelected.ItemsSource = _model.TableBereichNotSelected;
            GridBereichSelected.ItemsSource = _model.TableBereichSelected;
            CbAuswertungtyp.ItemsSource = DataFibuAuswertungEinstellungen.TableAuswertungQuorion;

            _model.Init();
            BringToFront();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            _model.Speichern();
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.Reload();
            Close();
        }

        private void OnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            // Only AddedItems are processed, so each newly selected row item is passed to
            // SelectZugriff once; items that lose selection are ignored.
            foreach (var rowInfo in e.AddedItems)
                _model.SelectZugriff(rowInfo);
        }

        private void OnUnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var rowInfo in e.AddedItems)
                _model.UnSelectZugriff(rowInfo);
        }

        private void OnSelectBereich_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var rowinfo in e.AddedItems)
                _model.SelectBereich(rowinfo);
        }

        private void OnUnSelectBereich_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var rowinfo in e.AddedItems)
                _model.UnSelectBereich(rowinfo);
        }

        private void CbAuswertungtyp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
