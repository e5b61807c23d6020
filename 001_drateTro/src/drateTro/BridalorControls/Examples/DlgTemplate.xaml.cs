/*
 * Dialog window owned by the application's main window, in which the new and remove handlers and
 * every grid selection change all call the virtual CheckButtons hook, while both closing buttons
 * just close the window.
 */
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls.Examples
{
    /// <summary>
    /// Interaction logic for DlgTemplate.xaml
    /// </summary>
    public partial class DlgTemplate : Telerik.Windows.Controls.RadWindow
    {
        #region CtorAndMethode

        public DlgTemplate()
        {
            // Takes whatever main window exists when the dialog is constructed.
            Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();

            GridItems.SelectionChanged += GridItems_SelectionChanged;
        }

        #endregion

        #region Methodenverwaltung

        /// <summary>
        /// Empty here; an override is the place to update button states, since it runs after each
        /// of the three triggers below.
        /// </summary>
        public virtual void CheckButtons()
        {
        }

        #endregion

        #region GuiEvents

        private void OnClickNewItem(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckButtons();
        }

        private void OnClickRemoveItem(object sender, SelectionChangeEventArgs e)
        {
            CheckButtons();
        }

        private void GridItems_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            CheckButtons();
        }

        /// <summary>
        /// Both buttons close the window without setting a dialog result.
        /// </summary>
        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
