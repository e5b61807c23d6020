/*
 * Lets the user pick, add or remove a main absence guideline in a modal window that works directly
 * on the caller's model, and reports the choice back through SelectRichtlinieMain. Edits are
 * persisted per row: a row is saved when the grid selection leaves it, and the selected row is
 * saved again on each close path. Activating a row or pressing the select button saves and then
 * selects that row; cancelling only saves. Loading asks the parent page of the model's owner to
 * refresh its child data.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
    /// <summary>
    /// Interaction logic for DlgFehlzeitenRichtlinieMainAuswaehlen.xaml
    /// </summary>
    public partial class DlgFehlzeitenRichtlinieMainAuswaehlen : MyRadWindowBase
    {
        ModelLohnEinstellungenFehlzeitenRichtlinie _model { get; set; }
        public DlgFehlzeitenRichtlinieMainAuswaehlen(ModelLohnEinstellungenFehlzeitenRichtlinie model)
        {
            Owner = Application.Current.MainWindow; ;
            InitializeComponent();
            _model = model;
            this.DataContext = _model;
            GridRichtlinieMain.ItemsSource = _model.TableRichtlinienMain;
            GridRichtlinieMain.RowActivated += GridRichtlinieMain_RowActivated;
            Loaded += DlgFehlzeitenRichtlinieMainAuswaehlen_Loaded;
        }

        private void DlgFehlzeitenRichtlinieMainAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires _model.Parent and its ParentPage to be set before the dialog is shown.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewRichtlinieMain(object sender, RoutedEventArgs e)
        {
            // Selecting the new entry and rechecking buttons lets the select button act on it at
            // once.
            GridRichtlinieMain.SelectedItem = _model.NewRichtlinieMain();
            CheckButtons();
        }

        private void GridRichtlinieMain_RowActivated(object sender, RowEventArgs e)
        {
            // With a null row, both calls receive null through the conditional access.
            _model.SaveRichtlinieMain(((RadRowItem)e.Row)?.Item as DataFehlzeitenStammRichtlinieMain);
            _model.SelectRichtlinieMain(((RadRowItem)e.Row)?.Item as DataFehlzeitenStammRichtlinieMain);
            Close();
        }

        private void OnClickRemoveRichtlinieMain(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenStammRichtlinieMain item in e.AddedItems)
            {
                _model.RemoveRichtlinieMain(item);
            }
            CheckButtons();
        }

        private void GridRichtlinieMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only rows being left are saved here; a row reaches SelectRichtlinieMain only through
            // activation or the select button.
            foreach (DataFehlzeitenStammRichtlinieMain item in e.RemovedItems)
            {
                _model.SaveRichtlinieMain(item);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            BtnAuswaehlen.IsEnabled = GridRichtlinieMain.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveRichtlinieMain(GridRichtlinieMain.SelectedItem as DataFehlzeitenStammRichtlinieMain);
            _model.SelectRichtlinieMain(GridRichtlinieMain.SelectedItem as DataFehlzeitenStammRichtlinieMain);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveRichtlinieMain(GridRichtlinieMain.SelectedItem as DataFehlzeitenStammRichtlinieMain);
            Close();
        }
    }
}
