/*
 * Shows only the hotel entries of the trip model in GridUebernachtung and passes add, edit and
 * delete actions to ModelReise. The grid is bound straight to the model's TableReisebestandteile,
 * so rows appear or vanish as the model changes that collection.
 */
using drateTro.Global;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageReiseNeuUebernachtung : Page, IPageReiseNeu
    {
        private ModelReise _model { get; set; }

        public PageReiseNeuUebernachtung(ModelReise mainModel)
        {
            _model = mainModel;
            this.InitializeComponent();
            this.DataContext = _model;
            // The grid shares the model's collection and is not given a copy, so entries added or
            // removed by the model show up without a reload.
            GridUebernachtung.ItemsSource = _model.TableReisebestandteile;
            GridUebernachtung.RowActivated += GridUebernachtung_RowActivated;
            
            // Shows only rows whose Bestandteil equals "Hotel"; other component types in the same
            // collection stay hidden.
            var descriptor = new Telerik.Windows.Data.FilterDescriptor()
            {
                Member = "Bestandteil",
                Operator = Telerik.Windows.Data.FilterOperator.IsEqualTo,
                Value = "Hotel",
            };
            GridUebernachtung.FilterDescriptors.Add(descriptor);

            this.Loaded += PageReiseNeuUebernachtung_Loaded;
        }

        private void GridUebernachtung_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Double-clicking or activating a row hands that row's item to the model's edit
            // routine, with false as the second argument.
            _model.ReisebestandteilBearbeiten(((Telerik.Windows.Controls.RadRowItem)e.Row).Item as privoRo.Lohn.Reisekosten.IReisekostenReisebestandteil, false);
        }

        private void PageReiseNeuUebernachtung_Loaded(object sender, RoutedEventArgs e)
        {
            BtnHotel.SetToolTip(this);
            BtnMeal.SetToolTip(this);
        }

        private void OnHotelAdd(object sender, RoutedEventArgs e)
        {
            _model.OnAddHotel();
        }

        private void OnMealAdd(object sender, RoutedEventArgs e)
        {
            _model.OnAddMeal();
        }

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected item is confirmed and deleted in turn; a null item or a declined
            // confirmation returns at once, so any items after it are left untouched.
            foreach (privoRo.Lohn.Reisekosten.IReisekostenReisebestandteil rb in e.AddedItems)
            {
                if (rb == null) return;
                if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen")) return;

                _model.ReisebestandteilLoeschen(rb);
            }
        }

        public void OnPageExit()
        {
        }
    }
}
