/*
 * Shows an edit window for one DataLohnMonatserfassungStammMandant record. The constructor wraps
 * the record in a ModelEditLohnEinstellungenMonatsdatenIndividuelleStammdaten, makes that model
 * the DataContext for the XAML bindings and gives the model a reference back to this window. The
 * window sizes itself relative to the application's main window and gets a shadow. Date pickers
 * that still hold DateTime.MinValue jump to the current date when their drop-down opens, and the
 * close button just closes the window.
 */
#nullable disable

using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Monatserfassung;
using Kjs.AppLife.Log;
using Kjs.AppLife.Messaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Notification;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.UI.Commands;
using Telerik.Windows.Documents.UI.Context;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    // --------------------------------------------------------------------------------------------------
    public partial class DlgEditLohnMonatserfassungStammMandant : MyRadWindowBase
    {
        #region --------------- private Properties ---------------

        /// <summary>
        /// Created once in the constructor and kept for the window's lifetime; it is the binding
        /// source for the whole dialog.
        /// </summary>
        private ModelEditLohnEinstellungenMonatsdatenIndividuelleStammdaten _model { get; set; }

        #endregion
        #region --------------- public Properties ----------------
        #endregion

        #region --------------- Konstruktoren ---------------------

        // --------------------------------------------------------------------------------------------------
        public DlgEditLohnMonatserfassungStammMandant(DataLohnMonatserfassungStammMandant lohnMonatserfassungStammMandant)
        {
            _model = new(lohnMonatserfassungStammMandant);

            InitializeComponent();
            this.DataContext = _model;
            // Set after DataContext is assigned, so the model can reach the window that shows it.
            _model.ParentPage = this;

            // Sizes this window to 95 percent, measured against the application's main window.
            this.MyResizeToPercent(Application.Current.MainWindow, 95);
            WindowBaseShadowEx.SetIsShadow(this, true);
        }

        #endregion
        #region --------------- MyRadWindowBase ---------------------

        /// <summary>
        /// The override is empty, so this dialog changes no button state.
        /// </summary>
        public override void CheckButtons()
        {
        }

        #endregion
        #region --------------- Events ---------------------

        // --------------------------------------------------------------------------------------------------
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // --------------------------------------------------------------------------------------------------
        private void RadDatePicker_DropDownOpened(object sender, RoutedEventArgs e)
        {
            if (sender is RadDatePicker datePicker)
            {
                // A picker holding DateTime.MinValue would otherwise open its calendar at year 1.
                // A null SelectedDate does not match this test and is left as it is.
                if (datePicker.SelectedDate == DateTime.MinValue)
                {
                    // Setze den Kalender auf das heutige Datum, wenn das DateTimePicker geöffnet wird
                    datePicker.SelectedDate = DateTime.Now;
                }
            }
        }

        #endregion

    }
}
