/*
 * Read-only window that lists the Vorerfassung monthly-data history of a payroll result in a grid
 * and closes when its button is clicked.
 */
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn;

namespace drateTro.UserControls
{
    public partial class DlgLohnMonatsdatenHistory
    {
        #region Constructor--------------------------
        public DlgLohnMonatsdatenHistory(LohnResult result)
        {
            InitializeComponent();
            // A null result leaves the grid with a null ItemsSource, so it shows no rows.
            GridHistorie.ItemsSource = result?.LohnMonatsdatenVorerfassungHistory;
        }
        #endregion ---------------------------------

        #region Events

        private void OnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion ---------------------------------
    }
}
