/*
 * A picker dialog over the aggregation rows of a model handed in by the caller. Rows that lose
 * selection in the grid are passed to Update, and newly selected rows go to RefreshRow. The chosen
 * row is left in Auswahl for the caller to read after the dialog closes. It is set by activating a
 * row or by the select button, and it is cleared by cancel. CheckButtons enables the select button
 * only while a row is selected.
 */
using drateTro.FibuModel;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Fibu;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.FibuPages
{
    public partial class DlgAggregationEditieren : MyRadWindowBase
    {
        /// <summary>
        /// Supplied by the caller rather than created here, so adding and removing rows acts on the
        /// caller's tables. PageFibuAggregation passes its own model.
        /// </summary>
        private ModelAggregationen _model;

        /// <summary>
        /// Read by the caller after ShowDialog returns; null means nothing was chosen.
        /// </summary>
        public DataFibuAggregation Auswahl { get; set; }

        public DlgAggregationEditieren(ModelAggregationen model)
        {
            _model = model;
            InitializeComponent();

            // Starts as null, so closing the window through its frame also reports no choice.
            Auswahl = null;
            GridAggregationen.ItemsSource = _model.FibuAggregation.Table;
            GridAggregationen.RowActivated += GridAggregationen_RowActivated;
        }

        private void GridAggregationen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (object item in e.RemovedItems)
            {
                _model.FibuAggregation.Update(item, false);
            }
            foreach (object item in e.AddedItems)
            {
                _model.FibuAggregation.RefreshRow(item);
            }
            CheckButtons();
        }

        private void GridAggregationen_RowActivated(object sender, RowEventArgs e)
        {
            // Only an item that is a DataFibuAggregation counts; activating any other row leaves
            // the dialog open.
            if ((e.Row as RadRowItem)?.Item is DataFibuAggregation aggregation)
            {
                Auswahl = aggregation;
                Close();
            }
        }

        private void OnClickNewAggregation(object sender, RoutedEventArgs e)
        {
            // The row returned by Add is created under the current client's number and becomes the
            // grid's selection at once.
            GridAggregationen.SelectedItem = _model.FibuAggregation.Add(MySession.AktMandant.MandantLfdNr);
            CheckButtons();
        }

        private void OnClickRemoveAggregation(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each added item gets its own confirmation prompt, and only confirmed items are
            // removed.
            foreach (object item in e.AddedItems)
            {
                if (MyRadWindow.Confirm(this, "Aggregation-AggregationLoeschen", false))
                {
                    _model.FibuAggregation.Remove(item);
                }
            }
            CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The selected row is passed to Update before closing, the same as when it loses
            // selection. Cancel differs from select only in leaving Auswahl null.
            _model.FibuAggregation.Update(GridAggregationen.SelectedItem, false);

            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.FibuAggregation.Update(GridAggregationen.SelectedItem, false);

            // Stays null when nothing is selected or the selection is not a DataFibuAggregation.
            Auswahl = GridAggregationen.SelectedItem as DataFibuAggregation;
            Close();
        }

        public override void CheckButtons()
        {
            BtnAuswaehlen.IsEnabled = GridAggregationen.SelectedItem != null;
        }
    }
}
