/*
 * Dialog for choosing, adding and removing calendar settings rows held in a shared model, and for
 * recording which row is the current setting. When the dialog loads, it asks the parent page to
 * refresh its child data, then selects and scrolls to the row whose LfdNr matches the model's
 * current setting. Each selection change saves the row being left and marks the newly selected row
 * as current. Double-clicking a row or pressing Auswählen saves that row, marks it current and
 * closes with DialogResult true. Abbrechen still saves the selected row but resets the current
 * setting to null.
 */
using privoRo.Lohn.Zeiterfassung;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für DlgKalenderEinstellungenEdit.xaml
    /// </summary>
    public partial class DlgKalenderEinstellungenEdit : MyRadWindowBase
    {
        /// <summary>
        /// Shared with the parent page: it holds the table the grid shows, the current setting
        /// (AktKalenderEinstellungen) and the save and remove operations.
        /// </summary>
        private ModelLohnEinstellungenZeiterfassungKalendereinstellungen _model { get; set; }

        public DlgKalenderEinstellungenEdit(ModelLohnEinstellungenZeiterfassungKalendereinstellungen model)
        {
            this.Owner = (ContentControl)Application.Current.MainWindow;
            InitializeComponent();

            _model = model;
            this.DataContext = _model;
            GridKalenderEinstellungen.ItemsSource = _model.TableKalenderEinstellungen;

            GridKalenderEinstellungen.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgKalenderEinstellungenEdit_Loaded;
        }

        private void DlgKalenderEinstellungenEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh runs before the preselection, so the lookup below searches the refreshed
            // table.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            if (_model.AktKalenderEinstellungen != null)
            {
                // Rows are matched by ZeiterfassungStammKalenderLfdNr, not by reference, so the
                // grid selects its own instance of the row. If no row matches, nothing is
                // selected.
                DataZeiterfassungStammKalender item = _model.TableKalenderEinstellungen.FirstOrDefault(x => x.ZeiterfassungStammKalenderLfdNr == _model.AktKalenderEinstellungen.ZeiterfassungStammKalenderLfdNr);
                if (item != null)
                {
                    GridKalenderEinstellungen.SelectedItem = item;
                    GridKalenderEinstellungen.ScrollIntoView(item);
                }
            }
        }

        private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
        {
            // CheckButtons enables Auswählen only if NewEinstellungen returned a non-null row.
            GridKalenderEinstellungen.SelectedItem = _model.NewEinstellungen();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            DialogResult = true;
            // If e.Row is null, both Save and SaveAktEinstellungen receive null.
            _model.Save(e.Row?.Item as DataZeiterfassungStammKalender);
            _model.SaveAktEinstellungen(e.Row?.Item as DataZeiterfassungStammKalender);

            Close();
        }

        /// <summary>
        /// Each item in AddedItems is passed to the model's Remove, and the button state is then
        /// recalculated.
        /// </summary>
        private void OnClickRemoveEinstellung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _model.Remove(item as DataZeiterfassungStammKalender);
            }
            CheckButtons();
        }

        /// <summary>
        /// Switching from row A to row B saves A and then marks B as current. Deselecting
        /// everything only saves the row that was left.
        /// </summary>
        private void GridKalenderEinstellungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                _model.Save(item as DataZeiterfassungStammKalender);
            }
            foreach (var item in e.AddedItems)
            {
                _model.SaveAktEinstellungen(item as DataZeiterfassungStammKalender);
            }

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Auswählen is enabled only while a row is selected.
            BtnAuswaehlen.IsEnabled = (GridKalenderEinstellungen.SelectedItem != null);
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            _model.Save(GridKalenderEinstellungen.SelectedItem as DataZeiterfassungStammKalender);
            _model.SaveAktEinstellungen(GridKalenderEinstellungen.SelectedItem as DataZeiterfassungStammKalender);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling keeps edits made to the selected row, but clears the current setting.
            _model.Save(GridKalenderEinstellungen.SelectedItem as DataZeiterfassungStammKalender);
            _model.SaveAktEinstellungen(null);
            Close();
        }

    }
}
