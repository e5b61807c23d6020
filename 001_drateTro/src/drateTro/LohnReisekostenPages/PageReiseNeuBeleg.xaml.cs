/*
 * Shows the receipt-type parts of a trip that is being entered, reading the same ModelReise table
 * that the sibling trip pages use. A fixed grid filter keeps only rows whose Bestandteil is
 * "Beleg". The toolbar buttons forward to the model to add an invoice, a self-certification, a
 * repayment or a credit-card entry. Activating a row opens that part for editing, and the remove
 * handler deletes parts after the user confirms.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageReiseNeuBeleg : Page, IPageReiseNeu
    {
        private ModelReise _model { get; set; }

        public PageReiseNeuBeleg(ModelReise mainModel)
        {
            this._model = mainModel;

            InitializeComponent();

            this.DataContext = _model;

            // This is the shared parts table of the model, so its filter decides which rows appear
            // here.
            this.GridBelege.ItemsSource = _model.TableReisebestandteile;

            this.GridBelege.RowActivated += GridBelege_RowActivated;

            // Only rows whose Bestandteil equals "Beleg" are shown; PageReiseNeuReise filters the
            // same table on "Reise".
            var filter = new FilterDescriptor();
            filter.Member = "Bestandteil";
            filter.Operator = FilterOperator.IsEqualTo;
            filter.Value = "Beleg";
            GridBelege.FilterDescriptors.Add(filter);

            this.Loaded += PageReiseNeuBeleg_Loaded;
        }

        private void GridBelege_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // If the activated item is not an IReisekostenReisebestandteil, the cast gives null,
            // and null is what gets passed to the model.
            _model.ReisebestandteilBearbeiten((e.Row as Telerik.Windows.Controls.RadRowItem).Item as IReisekostenReisebestandteil, false);
        }

        private void PageReiseNeuBeleg_Loaded(object sender, RoutedEventArgs e)
        {
            // Tooltips are assigned on Loaded, with this page and 1 as the arguments.
            BtnInvoice.SetToolTip(this, 1);
            BtnSelfCertification.SetToolTip(this, 1);
            BtnMoneyUndo.SetToolTip(this, 1);
            BtnCreditCard.SetToolTip(this, 1);
        }

        private void OnInvoiceAdd(object sender, RoutedEventArgs e)
        {
            _model.OnAddInvoice();
        }

        #region Money Undo
        public void OnMoneyUndo(object sender, RoutedEventArgs e)
        {
            // Repayments are added through the model's OnRueckzahlung.
            _model.OnRueckzahlung();
        }
        #endregion

        #region SelfCertification
        public void OnSelfCertificationAdd(object sender, RoutedEventArgs e)
        {
            _model.OnAddSelfCertification();
        }

        private void OnCreditCard(object sender, RoutedEventArgs e)
        {
            _model.OnAddCreditCard();
        }
        #endregion

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            // A null item, or a declined confirmation, ends the loop, so later added items are not
            // deleted.
            foreach (IReisekostenReisebestandteil detail in e.AddedItems)
            {
                if (detail == null)
                    return;

                // Asks for confirmation separately for each item before it is deleted.
                if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", false, null))
                    return;

                _model.ReisebestandteilLoeschen(detail);
            }
        }


        /// <summary>
        /// Nothing happens on exit; unlike PageReiseNeuStamm, this page does not save.
        /// </summary>
        public void OnPageExit()
        {
        }
    }
}
