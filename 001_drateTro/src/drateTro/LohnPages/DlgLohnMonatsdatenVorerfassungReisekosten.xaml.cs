/*
 * Shows the travel-expense rows of ModelLohnMonatsdatenVorerfassungReisekosten in a grid. The rows
 * are loaded once the window is shown. Erstellen passes the selected rows to the model and closes
 * the dialog.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn.Dokumenttyp;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMonatsdatenVorerfassungReisekosten : MyRadWindowBase
    {
        /// <summary>
        /// Verweis auf das Bildschirmmodell
        /// </summary>
        public ModelLohnMonatsdatenVorerfassungMain? ModelMain { get; set; }

        private ModelLohnMonatsdatenVorerfassungReisekosten _model;

        public DlgLohnMonatsdatenVorerfassungReisekosten()
        {
            InitializeComponent();

            _model = new ModelLohnMonatsdatenVorerfassungReisekosten();
            // Gives the model a back reference to this dialog before the grid is bound to its
            // table.
            _model.Parent = this;

            GridReisen.ItemsSource = _model.TableReisekosten;

            MyRadWindow.MyResize(this, 1600, 1000);

            Loaded += DlgLohnMonatsdatenVorerfassungReisekosten_Loaded;
        }

        private void DlgLohnMonatsdatenVorerfassungReisekosten_Loaded(object sender, RoutedEventArgs e)
        {
            // Loads the rows only after the window has loaded, not in the constructor.
            _model.Refresh();
        }

        private void GridReisen_SelectedCellsChanged(object sender, Telerik.Windows.Controls.GridView.GridViewSelectedCellsChangedEventArgs e)
        {
        }

        private void OnErstellenClick(object sender, RoutedEventArgs e)
        {
            // Passes every selected grid row, possibly none, and closes the dialog afterwards in
            // all cases.
            _model.ErstelleReise(GridReisen.SelectedItems);

            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
