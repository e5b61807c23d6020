/*
 * Hosts child management. The dialog binds itself, so XAML reaches KinderViewModel, which is
 * created on first access. Confirming calls OnDialogClose on that model and then sets DialogResult
 * to true. Cancel closes without either step.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;


namespace drateTro.LohnPersonalaktePages
{
    // ================================================================================================
    // ================================================================================================

    /// <summary>
    /// Interaktionslogik für DlgKindVerwalten.xaml
    /// </summary>
    public partial class DlgKindVerwalten : MyRadWindowBase
    {
        private ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung _kinderViewModel;

        /// <summary>
        /// `??=` creates the model on first read, and every later read returns that same instance.
        /// </summary>
        public ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung KinderViewModel => _kinderViewModel ??= new ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung();

        // ============================================================================================

        public DlgKindVerwalten()
        {
            Owner = (ContentControl)Application.Current.MainWindow;

            InitializeComponent();

            this.SetIsShadow();
            DataContext = this;
        }

        // ============================================================================================
        // ============================================================================================

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel skips OnDialogClose and leaves DialogResult unset.
            Close();
        }

        // ============================================================================================

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The model gets its closing call before DialogResult is set.
            KinderViewModel.OnDialogClose();

            DialogResult = true;

            Close();
        }
    }
}
