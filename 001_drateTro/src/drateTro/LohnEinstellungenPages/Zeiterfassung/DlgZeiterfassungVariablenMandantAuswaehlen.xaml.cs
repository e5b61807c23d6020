/*
 * Shows the model's TableZeitraeume list in a grid and lets the user pick, add, remove or leave an
 * entry, then closes. The dialog keeps no state of its own: every action goes straight to the
 * ModelLohnEinstellungenZeiterfassungParameter passed in. Picking an entry, by activating a row or
 * clicking the select button, always calls SaveZeitraum before SelectZeitraum and closes only
 * after both.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using privoRo.Lohn.Zeiterfassung;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using Telerik.Windows.Controls.GridView;


namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für DlgZeiterfassungVariablenMandantAuswaehlen.xaml
    /// </summary>
    public partial class DlgZeiterfassungVariablenMandantAuswaehlen : MyRadWindowBase
    {
        public DlgZeiterfassungVariablenMandantAuswaehlen(ModelLohnEinstellungenZeiterfassungParameter model)
        {
            // The main window is assigned as owner before the XAML is loaded.
            Owner = System.Windows.Application.Current.MainWindow;
            _model = model;
            InitializeComponent();
            // The grid gets the model's own TableZeitraeume collection as its source, so it shows
            // the same collection that CreateZeitraum and RemoveZeitraum work on.
            GridAuswahl.ItemsSource = _model.TableZeitraeume;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

        }

        void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A missing row, or a row item of another type, leaves data null, and the dialog then
            // stays open.
            DataZeiterfassungVariablenMandant data = e?.Row?.Item as DataZeiterfassungVariablenMandant;
            if (data != null)
            {
                _model.SaveZeitraum(data);
                _model.SelectZeitraum(data);
                Close();
            }
        }


        void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // In read-only mode, leaving a row saves nothing.
            if (_model.IsReadWrite == false)
                return;
            // Only the entries that lost the selection are saved; newly selected entries are not
            // touched here.
            foreach (DataZeiterfassungVariablenMandant data in e.RemovedItems)
            {
                _model.SaveZeitraum(data);
            }
        }

        void OnClickNewEintrag(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.CreateZeitraum();
        }

        private void OnClickRemoveEintrag(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (_model.IsReadWrite == false)
                return;
            // If the user does not confirm, nothing is removed.
            if (MyRadWindow.Confirm("GlobalHeader-ZeitraumLoeschen") == false)
                return;
            // Every entry in AddedItems is removed, not only the first.
            foreach (DataZeiterfassungVariablenMandant data in e.AddedItems)
            {
                _model.RemoveZeitraum(data);
            }
        }

        void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no selected row, nothing is saved or selected, but the dialog still closes.
            DataZeiterfassungVariablenMandant data = GridAuswahl.SelectedItem as DataZeiterfassungVariablenMandant;
            if (data != null)
            {
                _model.SaveZeitraum(data);
                _model.SelectZeitraum(data);
            }
            Close();
        }


        private ModelLohnEinstellungenZeiterfassungParameter _model { get; set; }

    }
}
