/*
 * Code-behind for a page that shows DataFehlzeitenStammFehlzeitenVerwalten entries in two grids,
 * one bound to the model's TableFehlzeitSelected and one to TableFehlzeitNotSelected. A selection
 * change in each grid passes the newly selected items to the model's SelectFehlzeit or
 * UnSelectFehlzeit. Refresh and exit calls are forwarded to the model.
 */
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenFehlzeitenVerwalten
    {
        /// <summary>
        /// The constructor creates this model and sets it as the DataContext; both grids read from
        /// its tables.
        /// </summary>
        private ModelLohnEinstellungenFehlzeitenVerwalten _model;

        public PageLohnEinstellungenFehlzeitenVerwalten()
        {
            _model = new ModelLohnEinstellungenFehlzeitenVerwalten();
            InitializeComponent();
            _model.Parent = this;

            DataContext = _model;

            GridFehlzeitSelected.ItemsSource = _model.TableFehlzeitSelected;
            GridFehlzeitNotSelected.ItemsSource = _model.TableFehlzeitNotSelected;
        }
        /// <summary>
        ///     Eitrag in die Tabelle SELECTED verschieben
        /// </summary>
        private void OnSelectFehlzeitClick(object sender, SelectionChangedEventArgs e)
        {
            // Each item that has just become selected is passed to SelectFehlzeit, and deselected
            // items are ignored.
            foreach (DataFehlzeitenStammFehlzeitenVerwalten data in e.AddedItems)
            {
                _model.SelectFehlzeit(data);
            }
        }

        /// <summary>
        ///     Eitrag in die Tabelle NOT_SELECTED verschieben
        /// </summary>
        private void OnUnSelectFehlzeitClick(object sender, SelectionChangedEventArgs e)
        {
            // This mirrors OnSelectFehlzeitClick, passing each newly selected item to
            // UnSelectFehlzeit.
            foreach (DataFehlzeitenStammFehlzeitenVerwalten data in e.AddedItems)
            {
                _model.UnSelectFehlzeit(data);
            }
        }

        #region Implementation

        /// <summary>
        /// These framework hooks are forwarded unchanged to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
        #endregion
    }
}
