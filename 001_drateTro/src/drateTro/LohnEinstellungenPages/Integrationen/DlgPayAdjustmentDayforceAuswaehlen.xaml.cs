/*
 * A modal window lets the user choose a Dayforce pay adjustment and add or remove entries. The
 * grid shows a local collection: a freshly constructed entry first, then the model's pay
 * adjustments. Entries whose LfdNr is below 1 cannot be edited, are not selected in the model and
 * cannot be removed. Deselected rows are saved only while they are still in the local collection.
 * The result is returned through Auswahl, which is the selected row after the select button and
 * null after cancel.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen.Dayforce;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgPayAdjustmentDayforceAuswaehlen.xaml
    /// </summary>
    public partial class DlgPayAdjustmentDayforceAuswaehlen : MyRadWindowBase
    {
        private ModelLohnEinstellungenIntegrationDayforce _model;
        /// <summary>
        /// Adding to or removing from this collection changes only what the grid shows. The model's
        /// table is not modified by this class.
        /// </summary>
        private RadObservableCollection<DataBridalorSyncDayforcePayAdjustment> _tableAuswahl;
        /// <summary>
        /// Null until the select button is clicked. The caller reads it after ShowDialog returns.
        /// </summary>
        public DataBridalorSyncDayforcePayAdjustment Auswahl { get; set; }

        public DlgPayAdjustmentDayforceAuswaehlen(ModelLohnEinstellungenIntegrationDayforce model)
        {
            _model = model;
            InitializeComponent();
            this.Auswahl = null;
            this.Owner = Application.Current.MainWindow;

            this._tableAuswahl = new RadObservableCollection<DataBridalorSyncDayforcePayAdjustment>();
            // Added before AddRange so the constructed entry is always the first row.
            this._tableAuswahl.Add(new DataBridalorSyncDayforcePayAdjustment());
            this._tableAuswahl.AddRange(model.TablePayAdjustmentsDayforce);

            this.GridAuswahl.ItemsSource = this._tableAuswahl;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            GridAuswahl.BeginningEdit += GridAuswahl_BeginningEdit;
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorSyncDayforcePayAdjustment entry in e.RemovedItems)
            {
                // An entry removed by OnClickRemovePayAdjustment is no longer in the collection,
                // so it is not saved when it leaves selection.
                if (this._tableAuswahl.Contains(entry))
                {
                    _model.SaveSyncPayAdjustment(entry);
                }
            }
            foreach (DataBridalorSyncDayforcePayAdjustment entry in e.AddedItems)
            {
                // An LfdNr of 0 skips the model call and an LfdNr of 1 passes.
                if ((entry != null) && (entry.BridalorSyncDayforcePayAdjustmentLfdNr > 0))
                {
                    _model.SelectSyncPayAdjustment(entry);
                }
            }
            // The button is enabled whenever anything was selected, including an entry skipped
            // above, such as the leading constructed row.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void GridAuswahl_BeginningEdit(object sender, GridViewBeginningEditRoutedEventArgs e)
        {
            DataBridalorSyncDayforcePayAdjustment entry = e.Cell?.DataContext as DataBridalorSyncDayforcePayAdjustment;
            // Rows with LfdNr 0 or less stay read-only. LfdNr 1 and above can be edited.
            if ((entry != null) && (entry.BridalorSyncDayforcePayAdjustmentLfdNr < 1))
            {
                e.Cancel = true;
            }
        }

        private void OnClickNewPayAdjustment(object sender, System.Windows.RoutedEventArgs e)
        {
            DataBridalorSyncDayforcePayAdjustment adjustment = _model.NewSyncPayAdjustment();
            // A null result means the model created nothing, so the grid and selection stay
            // unchanged.
            if (adjustment == null)
            {
                return;
            }

            // The entry is added before it is selected, so it is in the collection when the grid
            // selects it.
            this._tableAuswahl.Add(adjustment);
            this.GridAuswahl.SelectedItem = adjustment;
        }

        private void OnClickRemovePayAdjustment(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorSyncDayforcePayAdjustment entry in e.AddedItems)
            {
                // The null and LfdNr checks run first, so the model is asked only about entries
                // with LfdNr of at least 1. The row leaves the grid only if the model reports
                // success.
                if ((entry != null) && (entry.BridalorSyncDayforcePayAdjustmentLfdNr >= 1) && _model.RemoveSyncPayAdjustment(entry))
                {
                    this._tableAuswahl.Remove(entry);
                }
            }
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel still saves the selected row, but the caller gets no selection.
            _model.SaveSyncPayAdjustment(GridAuswahl.SelectedItem as DataBridalorSyncDayforcePayAdjustment);
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.SaveSyncPayAdjustment(GridAuswahl.SelectedItem as DataBridalorSyncDayforcePayAdjustment);
            // Auswahl may be the leading constructed entry, or null if no row is selected.
            Auswahl = GridAuswahl.SelectedItem as DataBridalorSyncDayforcePayAdjustment;
            Close();
        }
    }
}
