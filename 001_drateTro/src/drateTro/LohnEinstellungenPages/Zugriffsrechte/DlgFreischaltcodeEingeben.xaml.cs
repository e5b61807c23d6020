/*
 * Small modal window that asks for an unlock code for a login. Because the window is its own data
 * context, the XAML binds to LoginName and Freischaltcode. A caller sets LoginName, shows the
 * dialog and then reads Freischaltcode. Cancelling clears the code, so an empty value means
 * nothing was entered.
 */
using System.Windows;
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{

    public partial class DlgFreischaltcodeEingeben : MyRadWindowBase
    {

        public DlgFreischaltcodeEingeben()
        {
            InitializeComponent();
            // The window binds to its own properties, so whatever the user types ends up in
            // Freischaltcode.
            DataContext = this;
            Loaded += new RoutedEventHandler(DlgFreischaltcodeEingeben_Loaded);
        }

        /// <summary>
        /// Once the window is loaded, focus goes to the code field so the user can type straight
        /// away.
        /// </summary>
        private void DlgFreischaltcodeEingeben_Loaded(object sender, RoutedEventArgs e)
        {
            EdtCode.Focus();
        }

        #region Properties

        /// <summary>
        /// SetProperty is used so the bound controls update when a value changes.
        /// </summary>
        private string _loginName;
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }

        private string _freischaltcode;
        public string Freischaltcode
        {
            get { return _freischaltcode; }
            set { SetProperty(ref _freischaltcode, value); }
        }

        #endregion

        /// <summary>
        /// The code is emptied on cancel because callers treat a blank Freischaltcode as "no code".
        /// Without this, text typed before cancelling would still be applied.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Freischaltcode = "";
            Close();
        }

        /// <summary>
        /// Saving only closes the window. The entered value is already in Freischaltcode through
        /// the binding.
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }

}
