/*
 * Edits Reisekostenrichtlinien through a shared model: GridReisekostenrichtlinien shows the
 * model's main records and GridZeitraum its TableReisekostenrichtlinie rows. On each selection
 * change the dialog saves the records left via _model.Update before loading the new ones via
 * Select; a new main record is also passed to SelectZeitraum. Auswählen saves both current
 * selections and returns the chosen Zeitraum in AktRichtlinie, while Abbrechen returns null.
 */
using drateTro.LohnEinstellungenModel.Reisekosten;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgReisekostenrichtlinieStamm.xaml
    /// </summary>
    public partial class DlgReisekostenrichtlinieStamm : GlobalPages.MyRadWindowBase
    {
        #region Members

        /// <summary>
        /// The model owns the grid data and all persistence; the dialog only forwards user actions
        /// to it.
        /// </summary>
        ModelLohnEinstellungenReisekostenReisekostenrichtlinien _model;

        #endregion

        public DlgReisekostenrichtlinieStamm(ModelLohnEinstellungenReisekostenReisekostenrichtlinien model)
        {
            // The application's main window becomes the owner of this dialog.
            Owner = Application.Current.MainWindow;
            _model = model;


            InitializeComponent();

            this.DataContext = this;

            // Both grids are bound straight to the model's collections, so model changes show
            // without copying.
            this.GridZeitraum.ItemsSource = _model.TableReisekostenrichtlinie;
            this.GridZeitraum.SelectionChanged += GridZeitraum_SelectionChanged;
            this.GridReisekostenrichtlinien.ItemsSource = _model.TableReisekostenrichtlinieMain;
            this.GridReisekostenrichtlinien.SelectionChanged += GridReisekostenrichtlinien_SelectionChanged;

            this.Loaded += DlgReisekostenrichtlinieStamm_Loaded;
            // The Closed handler detaches the selection handlers, so selection changes after
            // closing no longer reach the model.
            this.Closed += DlgReisekostenrichtlinieStamm_Closed;
        }

        private void DlgReisekostenrichtlinieStamm_Loaded(object sender, RoutedEventArgs e)
        {
            BringToFront();
        }

        private void DlgReisekostenrichtlinieStamm_Closed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            this.GridZeitraum.SelectionChanged -= GridZeitraum_SelectionChanged;
            this.GridReisekostenrichtlinien.SelectionChanged -= GridReisekostenrichtlinien_SelectionChanged;
        }

        private void OnClickNewReisekostenrichtlinie(object sender, RoutedEventArgs e)
        {
            _model.NewRichtlinie();
            CheckButtons();
        }

        /// <summary>
        /// Each record in AddedItems is confirmed on its own; only confirmed ones are removed
        /// through the model.
        /// </summary>
        private void OnClickRemoveReisekostenrichtlinie(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReisekostenrichtlinieMain aktRichtlinieMain in e.AddedItems)
            {
                if (MyRadWindow.Confirm(this, "GlobalHeader-ReisekostenrichtlinieLoeschen", false))
                {
                    _model.Remove(aktRichtlinieMain);
                }
            }
            CheckButtons();
        }

        private void GridReisekostenrichtlinien_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed items are saved before added items are selected, so edits to the record
            // being left are written before the model switches.
            foreach (DataReisekostenStammReisekostenrichtlinieMain aktRichtlinieMain in e.RemovedItems)
            {
                _model.Update(aktRichtlinieMain);
            }
            foreach (DataReisekostenStammReisekostenrichtlinieMain aktRichtlinieMain in e.AddedItems)
            {
                _model.Select(aktRichtlinieMain);
                _model.SelectZeitraum(aktRichtlinieMain);
            }
            CheckButtons();
        }

        private void OnClickNewZeitraum(object sender, RoutedEventArgs e)
        {
            // The selected main record is passed as is, which is null when nothing is selected in
            // the upper grid.
            _model.NewZeitraum(GridReisekostenrichtlinien.SelectedItem as DataReisekostenStammReisekostenrichtlinieMain);
        }

        private void OnClickRemoveZeitraum(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReisekostenrichtlinie aktRichtlinie in e.AddedItems)
            {
                if (MyRadWindow.Confirm(this, "GlobalHeader-ZeitraumLoeschen", false))
                {
                    _model.Remove(aktRichtlinie);
                }
            }
            CheckButtons();
        }

        /// <summary>
        /// Same save-then-select order as the main grid, applied to Zeitraum rows.
        /// </summary>
        private void GridZeitraum_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammReisekostenrichtlinie aktRichtlinie in e.RemovedItems)
            {
                _model.Update(aktRichtlinie);
            }
            foreach (DataReisekostenStammReisekostenrichtlinie aktRichtlinie in e.AddedItems)
            {
                _model.Select(aktRichtlinie);
            }
            CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            AktRichtlinie = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The same object is saved and then returned to the caller.
            AktRichtlinie = GridZeitraum.SelectedItem as DataReisekostenStammReisekostenrichtlinie;

            // The selection handlers save a record only when it is deselected, so the rows still
            // selected are saved explicitly before closing.
            _model.Update(GridReisekostenrichtlinien.SelectedItem as DataReisekostenStammReisekostenrichtlinieMain);
            _model.Update(AktRichtlinie);

            Close();
        }

        public override void CheckButtons()
        {
            // Only a selected Zeitraum gates Auswählen; the main grid selection is not checked.
            BtnAuswaehlen.IsEnabled = GridZeitraum.SelectedItem != null;
        }

        #region Properties

        /// <summary>
        /// Result read by the caller after the dialog closes; null after Abbrechen.
        /// </summary>
        public DataReisekostenStammReisekostenrichtlinie AktRichtlinie { get; set; }

        #endregion
    }
}
