/*
 * Shows the components of the current trip in a grid, with one toolbar button per kind of
 * component, each of which only forwards to the matching add method on ModelReise. Init binds the
 * grid to Model.TableReisebestandteile and hooks row activation, which hands the row's component
 * to the model for editing. Selecting rows feeds the preview, and a selection-driven handler
 * deletes components after confirmation. The edit button changes trip master data and then raises
 * RefreshDataEvent. Tooltips and help are attached on Loaded.
 */
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for UXReisekostenReiseGrid.xaml
    /// </summary>
    public partial class UXReisekostenReiseGrid: UserControl
    {
        public ModelReise Model { get; set; }
        public event Action RefreshDataEvent;
        public UXReisekostenReiseGrid()
        {
            InitializeComponent();
            Loaded += UXReisekostenReiseGrid_Loaded;
        }
        private void UXReisekostenReiseGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the XAML designer, so the design surface does not run tooltip and help
            // setup.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.BtnAirplane.SetToolTip(this);
                this.BtnBus.SetToolTip(this);
                this.BtnFirmenwagen.SetToolTip(this);
                this.BtnMietwagen.SetToolTip(this);
                this.BtnPrivatwagen.SetToolTip(this);
                this.BtnTaxi.SetToolTip(this);
                this.BtnTrain.SetToolTip(this);
                this.BtnOepnv.SetToolTip(this);
                this.BtnHotel.SetToolTip(this);
                this.BtnMeal.SetToolTip(this);
                this.BtnInvoice.SetToolTip(this);
                this.BtnSelfCertification.SetToolTip(this);
                this.BtnMoneyUndo.SetToolTip(this);
                this.BtnCreditCard.SetToolTip(this);
                this.BtnRestaurantCheck.SetToolTip(this);
                this.BtnVma.SetToolTip(this);
                this.BtnEdit.SetToolTip(this);
                ModelHilfeMain.InitHelp(this);
            }
        }
        /// <summary>
        /// Call once before use, because every handler reads Model. Each call adds another
        /// RowActivated subscription, so a second call would hand each activated row to the model
        /// twice.
        /// </summary>
        public void Init(ModelReise _model, DlgReiseBearbeiten dlgReiseBearbeiten)
        {
            Model = _model;
            this.DataContext = Model;
            GridReisebestandteile.ItemsSource = Model.TableReisebestandteile;
            GridReisebestandteile.RowActivated += GridReisebestandteile_RowActivated;
        }

        private void GridReisebestandteile_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // A null row, or a row whose item does not implement IReisekostenReisebestandteil,
            // passes null to the model.
            Model.ReisebestandteilBearbeiten(e.Row?.Item as IReisekostenReisebestandteil, false);
        }

        private void OnAddAirplane(object sender, RoutedEventArgs e)
        {
            Model.OnAddAirplane();
        }

        private void OnAddTrain(object sender, RoutedEventArgs e)
        {
            Model.OnAddTrain();
        }
        private void OnAddBus(object sender, RoutedEventArgs e)
        {
            Model.OnAddBus();
        }

        private void OnAddTaxi(object sender, RoutedEventArgs e)
        {
            Model.OnAddTaxi();
        }

        private void OnAddMietwagen(object sender, RoutedEventArgs e)
        {
            Model.OnAddRentalCar();
        }

        private void OnAddFirmenwagen(object sender, RoutedEventArgs e)
        {
            Model.OnAddFirmenwagen();
        }

      
        private void OnHotelAdd(object sender, RoutedEventArgs e)
        {
            Model.OnAddHotel();
        }

        private void OnInvoiceAdd(object sender, RoutedEventArgs e)
        {
            Model.OnAddInvoice();
        }

        private void OnSelfCertificationAdd(object sender, RoutedEventArgs e)
        {
            Model.OnAddSelfCertification();
        }

        private void OnMoneyUndo(object sender, RoutedEventArgs e)
        {
            Model.OnRueckzahlung();
        }

       

        private void OnAddOepnv(object sender, RoutedEventArgs e)
        {
            Model.OnAddLocalPublicTransport();
        }

        private void OnAddPrivatwagen(object sender, RoutedEventArgs e)
        {
            Model.OnAddPrivatwagen();
        }

        private void OnMealAdd(object sender, RoutedEventArgs e)
        {
            Model.OnAddMeal();
        }

        private void OnCreditCard(object sender, RoutedEventArgs e)
        {
            Model.OnAddCreditCard();
        }
        private void OnVma(object sender, RoutedEventArgs e)
        {
            Model.OnVma();
        }

        private void OnEdit(object sender, RoutedEventArgs e)
        {
            // The master data change runs first, so RefreshDataEvent listeners reload the updated
            // values.
            Model.ReisestammdatenAendern();
            RefreshData();
        }
        private void OnMealCheck(object sender, RoutedEventArgs e)
        {
            Model.CheckVma();
        }
        private void GridReisebestandteile_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only newly selected items are previewed, in order. The foreach casts each item, so
            // an item not implementing IReisekostenReisebestandteil throws InvalidCastException.
            foreach (IReisekostenReisebestandteil reisebestandteil in e.AddedItems)
            {
                Model.SelectVorschau(reisebestandteil);
            }
        }
        /// <summary>
        /// Despite its name, this handler takes selection-change arguments. Each newly selected
        /// component is offered for deletion.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (IReisekostenReisebestandteil rb in e.AddedItems)
            {
                // This uses return, not continue, so a null item, a day entry
                // (DataReisekostenReiseTag) or a declined confirmation ends the whole loop. For
                // example, with added items hotel, day and taxi, only the hotel can be deleted.
                if (rb == null || rb is DataReisekostenReiseTag)
                {
                    return;
                }
                // The confirmation is asked once per item, with this control as owner.
                if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", owner: this))
                {
                    return;
                }
                Model.ReisebestandteilLoeschen(rb);
            }
        }

        public void RefreshData()
        {
            // The null-conditional invoke makes this a no-op when nothing is subscribed.
            RefreshDataEvent?.Invoke();
        }
    }

}
