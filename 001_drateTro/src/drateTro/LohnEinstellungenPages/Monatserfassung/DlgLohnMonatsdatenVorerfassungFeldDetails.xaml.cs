/*
 * Edits one DataWertStamm field in a working copy, so cancelling leaves the caller's object
 * untouched. The constructor copies the passed field into AktFeld, which the XAML binds to, and
 * keeps the original in _aktFeld. Saving copies the edited values back into that original, while
 * cancelling only closes the window.
 */
#nullable disable

using System.Windows;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungStamm;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    // --------------------------------------------------------------------------------------------------
    public partial class DlgLohnMonatsdatenVorerfassungFeldDetails : GlobalPages.MyRadWindowBase
    {
        #region --------------- private Properties ---------------
        /// <summary>
        /// The caller's own object, written to only when the user saves.
        /// </summary>
        private DataWertStamm _aktFeld;
        #endregion
        #region --------------- public Properties ----------------

        public DataWertStamm AktFeld { get; set; }

		#endregion

		#region --------------- Konstruktoren ---------------------

		// --------------------------------------------------------------------------------------------------
		public DlgLohnMonatsdatenVorerfassungFeldDetails(DataWertStamm aktFeld)
        {
            this.AktFeld = new DataWertStamm();
            this.AktFeld.CopyFrom(aktFeld);
            _aktFeld = aktFeld;

			InitializeComponent();
			this.Owner = Application.Current.MainWindow;

            // The export choices come from the shared static TableFeldStammdaten, not from the
            // field being edited.
            this.CbExportMonatswert.ItemsSource = DataLohnMonatsdatenVorerfassungStamm.TableFeldStammdaten;

			this.DataContext = this;
		}

		#endregion
		#region --------------- Events ---------------------

		// --------------------------------------------------------------------------------------------------
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
			this.Close();
		}

		// --------------------------------------------------------------------------------------------------
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Copies into the existing instance instead of replacing it, so any references the
            // caller holds see the changes.
            _aktFeld.CopyFrom(this.AktFeld);
            this.Close();
        }

		#endregion
	}
}
