/*
 * Shows the travel-type parts of a trip that is being entered, reading the shared parts table of
 * ModelReise. A fixed filter keeps only rows whose Bestandteil is "Reise". Each transport button
 * (plane, bus, company car, rental car, private car, taxi, train, local public transport) calls a
 * matching add method on the model. Activating a row opens that part for editing, and the remove
 * handler deletes parts one by one after confirmation. The page holds no state of its own, so
 * every change goes through the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;
using System.Data.Common;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageReiseNeuReise : Page, IPageReiseNeu
    {
        private ModelReise _model { get; set; }

        public PageReiseNeuReise(ModelReise model)
        {
            this._model = model;

            InitializeComponent();

            this.DataContext = _model;

            // The receipt page binds to this same table, so the filter below is what separates the
            // two lists.
            this.GridReisen.ItemsSource = _model.TableReisebestandteile;

            this.GridReisen.RowActivated += GridReisen_RowActivated;

            var filter = new FilterDescriptor();
            filter.Member = "Bestandteil";
            filter.Operator = FilterOperator.IsEqualTo;
            // Only rows with Bestandteil equal to "Reise" remain visible.
            filter.Value = "Reise";
            GridReisen.FilterDescriptors.Add(filter);

            this.Loaded += PageReiseNeuReise_Loaded;
        }

        private void GridReisen_RowActivated(object sender, RowEventArgs e)
        {
            // The activated item is cast with as, so a row item that is not a part is passed to
            // the model as null.
            _model.ReisebestandteilBearbeiten((e.Row as RadRowItem).Item as IReisekostenReisebestandteil, false);
        }

        private void PageReiseNeuReise_Loaded(object sender, RoutedEventArgs e)
        {
            //Tooltips setzen
            BtnAirplane.SetToolTip(this, 1);
            // Each transport button gets its tooltip once the page has loaded, using the same
            // arguments on every button.
            BtnBus.SetToolTip(this, 1);
            BtnFirmenwagen.SetToolTip(this, 1);
            BtnMietwagen.SetToolTip(this, 1);
            BtnPrivatwagen.SetToolTip(this, 1);
            BtnTaxi.SetToolTip(this, 1);
            BtnTrain.SetToolTip(this, 1);
            BtnOepnv.SetToolTip(this, 1);
        }

        #region Handler um die RadButtons zu bespielen
        private void OnAddAirplane(object sender, RoutedEventArgs e)
        {
            _model.OnAddAirplane();
        }
        
        private void OnAddFirmenwagen(object sender, RoutedEventArgs e)
        {
            _model.OnAddFirmenwagen();
        }

        private void OnAddTrain(object sender, RoutedEventArgs e)
        {
            _model.OnAddTrain();
        }

        private void OnAddTaxi(object sender, RoutedEventArgs e)
        {
            _model.OnAddTaxi();
        }

        /// <summary>
        /// The rental-car button calls the model's OnAddRentalCar.
        /// </summary>
        private void OnAddMietwagen(object sender, RoutedEventArgs e)
        {
            _model.OnAddRentalCar();
        }

        private void OnAddPrivatwagen(object sender, RoutedEventArgs e)
        {
            // Adds a private-car entry through the model.
            _model.OnAddPrivatwagen();
        }

        private void OnAddBus(object sender, RoutedEventArgs e)
        {
            _model.OnAddBus();
        }


        /// <summary>
        /// The local public transport button calls the model's OnAddLocalPublicTransport.
        /// </summary>
        private void OnAddOepnv(object sender, RoutedEventArgs e)
        {
            _model.OnAddLocalPublicTransport();
        }

        #endregion

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            // Items are handled in order; a null item or a declined confirmation stops the loop,
            // so any remaining added items stay.
            foreach (IReisekostenReisebestandteil detail in e.AddedItems)
            {
                if (detail == null)
                    return;

                // The user confirms each deletion on its own.
                if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", false, null))
                    return;

                _model.ReisebestandteilLoeschen(detail);
            }
        }

        /// <summary>
        /// No toolbar state to undo and nothing is saved on exit.
        /// </summary>
        public void OnPageExit()
        {
        }
    }
}
