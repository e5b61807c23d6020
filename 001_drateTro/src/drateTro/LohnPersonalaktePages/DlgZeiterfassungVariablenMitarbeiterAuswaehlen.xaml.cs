/*
 * Lists an employee's time-recording variable periods from the passed model and lets the user add,
 * remove and pick one. When the selection moves, rows left in the grid are saved through the
 * model, but only while the model is writable. Picking a row by double-click or the select button
 * saves it and makes it the model's current period before the dialog closes.
 */
using drateTro.Help;
using drateTro.LohnPersonalakteModel;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
   public partial class DlgZeiterfassungVariablenMitarbeiterAuswaehlen : GlobalPages.MyRadWindowBase
    {
        #region Construction
        public DlgZeiterfassungVariablenMitarbeiterAuswaehlen(ModelPersonalakteStammdatenZeiterfassung model)
        {
            Owner = System.Windows.Application.Current.MainWindow;
            _model = model;

            InitializeComponent();

            GridAuswahl.ItemsSource = _model.DataZeiterfassungVariablenMitarbeiter;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Eintrag wird angeklickt.
            if (e?.Row?.Item is not DataZeiterfassungVariablenMitarbeiter z)
                return;

            // Saving comes before selecting, so the chosen period is current in the model with its
            // latest edits.
            _model.SaveZeitraum(z);
            _model.SelectZeitraum(z);

            Close();
        }


        #endregion

        #region event handling
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // In read-only mode nothing is saved when the selection changes.
            if (!_model.IsReadWrite)
                return;

            // ältesten Eintrag speichern (alle Änderungen einspielen)
            foreach (DataZeiterfassungVariablenMitarbeiter old in e.RemovedItems)
            {
                _model.SaveZeitraum(old);
            }
        }

        private void OnClickNewEintrag(object sender, System.Windows.RoutedEventArgs e)
        {
            // Creating a period is handed entirely to the model.
            _model.CreateZeitraum();
        }

        private void OnClickRemoveEintrag(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_model.IsReadWrite)
                return;

            // Erstmal fragen, ob Daten Daten löschen möchte.
            bool deleteRows = MyRadWindow.Confirm("GlobalHeader-ZeitraumLoeschen");
            // Deleting needs a confirmation; declining leaves every row in place.
            if (!deleteRows)
                return;

            // markierte Zeilen löschen.
            foreach (DataZeiterfassungVariablenMitarbeiter z in e.AddedItems)
            {
                // Each item in the event's AddedItems is removed through the model.
                _model.RemoveZeitraum(z);
            }
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel closes without saving the current row; rows left earlier were already saved
            // by the selection handler.
            Close();
        }


        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no row selected the dialog just closes, without saving.
            if (GridAuswahl.SelectedItem is DataZeiterfassungVariablenMitarbeiter z)
            {
                // Speichern
                _model.SaveZeitraum(z);
                _model.SelectZeitraum(z);
            }

            // verlassen
            Close();
        }
        #endregion

        #region private Daten
        private ModelPersonalakteStammdatenZeiterfassung _model { get; set; } = null;
        #endregion
    }
}
