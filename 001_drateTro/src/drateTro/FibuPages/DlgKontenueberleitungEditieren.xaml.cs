/*
 * Edits the Kontenueberleitung rows held by the model and can return one row as the choice. The
 * grid is bound directly to the model's table. When the selection moves, the row being left is
 * passed to Update and the row being entered is refreshed. New and remove actions go through the
 * same model object. Both the cancel and select buttons pass the selected row to Update before
 * closing. Activation and the select button set Auswahl; cancel leaves it null. CheckButtons keeps
 * the select button and the Sonderkonto fields in step with the grid and the combobox for missing
 * accounts.
 */
using drateTro.FibuModel;
using privoRo.Fibu;
using privoRo.Global;
using System.Windows;

namespace drateTro.FibuPages
{
    public partial class DlgKontenueberleitungEditieren : GlobalPages.MyRadWindowBase
    {
        #region Felder

        /// <summary>
        /// Model supplied by the caller; all reading and writing of rows goes through its
        /// FibuKontenueberleitung.
        /// </summary>
        private ModelKontenueberleitungVerwalten _model;

        #endregion

        #region Properties

        public DataFibuKontenueberleitung Auswahl { get; set; }

        #endregion

        #region Ereignisse / Methoden

        public DlgKontenueberleitungEditieren(ModelKontenueberleitungVerwalten model)
        {
            _model = model;
            InitializeComponent();
            // Anwendungsdaten
            Auswahl = null;

            // The grid shows the model's own table, so changes made in the grid are changes to the
            // model's rows.
            this.GridKontenueberleitungen.ItemsSource = _model.FibuKontenueberleitung.Table;

            this.GridKontenueberleitungen.RowActivated += GridKontenueberleitungen_RowActivated;

            this.Loaded += DlgKontenueberleitungEditieren_Loaded;
        }

        private void DlgKontenueberleitungEditieren_Loaded(object sender, RoutedEventArgs e)
        {
            // Aufspringende Comboboxen
            this.CbArtUeberleitung.ItemsSource = DataFibuKontenueberleitung.TableArtUeberleitung;
            // The combobox lists come from static tables on DataFibuKontenueberleitung and are
            // assigned once the window has loaded.
            this.CbUeberleitungFehlendeKonten.ItemsSource = DataFibuKontenueberleitung.TableArtUeberleitungFehlendeKonten;
            this.CbUeberleitungDebitoren.ItemsSource = DataFibuKontenueberleitung.TableArtUeberleitungDebitoren;
            this.CbUeberleitungKreditoren.ItemsSource = DataFibuKontenueberleitung.TableArtUeberleitungKreditoren;
            this.BringToFront();
        }

        private void GridKontenueberleitungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Rows being left are written back first, each with false as the second argument,
            // before the new rows are refreshed.
            foreach (var row in e.RemovedItems)
            {
                _model.FibuKontenueberleitung.Update(row, false);
            }

            foreach (var row in e.AddedItems)
            {
                // Refreshing the row being entered lets the editor show that row's current values.
                _model.FibuKontenueberleitung.RefreshRow(row);
            }

            CheckButtons();
        }

        private void GridKontenueberleitungen_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if (!(e.Row?.Item is DataFibuKontenueberleitung aWert)) return;

            Auswahl = aWert;
            this.Close();
        }

        private void OnClickNewKontenueberleitung(object sender, RoutedEventArgs e)
        {
            // The new row belongs to the session's current Mandant. Selecting the returned row
            // lets the user edit it at once.
            this.GridKontenueberleitungen.SelectedItem = _model.FibuKontenueberleitung.Add(Session.MySession.AktMandant.MandantLfdNr);
            CheckButtons();
        }

        private void OnClickRemoveKontenueberleitung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var row in e.AddedItems)
            {
                // Each added item gets its own confirmation, called with a text key and false.
                // Only a true answer removes that row; declining keeps it.
                if (TelerikExtensions.MyRadWindow.Confirm(this, "Kontenueberleitung-KontenueberleitungLoeschen", false))
                {
                    _model.FibuKontenueberleitung.Remove(row);
                }
            }
            CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still passes the selected row to Update before clearing Auswahl.
            _model.FibuKontenueberleitung.Update(this.GridKontenueberleitungen.SelectedItem, false);
            Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The row is written back first and only then read as the result; if no row is
            // selected, the result is null.
            _model.FibuKontenueberleitung.Update(this.GridKontenueberleitungen.SelectedItem, false);
            this.Auswahl = this.GridKontenueberleitungen.SelectedItem as DataFibuKontenueberleitung;
            this.Close();
        }

        private void CbUeberleitungFehlendeKonten_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changing how missing accounts are handled can show or hide the Sonderkonto fields.
            CheckButtons();
        }

        public override void CheckButtons()
        {
            DataCombobox<DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten> cbCurrentSelectionKonto = this.CbUeberleitungFehlendeKonten.SelectedItem as DataCombobox<DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten>;
            // True only when the combobox item is a DataCombobox whose Wert is Sonderkonto. A null
            // or any other value gives false.
            bool bErsetzeSonderkonto = cbCurrentSelectionKonto != null && cbCurrentSelectionKonto.Wert == DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten.Sonderkonto;
            BtnAuswaehlen.IsEnabled = this.GridKontenueberleitungen.SelectedItem != null;
            // Hidden keeps the layout space of the label and text box, so the form does not shift
            // when they appear.
            TxtSonderkonto.Visibility = bErsetzeSonderkonto ? Visibility.Visible : Visibility.Hidden;
            LblSonderkonto.Visibility = bErsetzeSonderkonto ? Visibility.Visible : Visibility.Hidden;

        }

        #endregion

    }
}
