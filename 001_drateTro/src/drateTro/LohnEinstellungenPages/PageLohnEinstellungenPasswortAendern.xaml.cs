/*
 * Password change page. Unlike the settings sub-pages, it derives from MyBackgroundWorkerPage and
 * implements IMyPage itself, so it declares its own title properties. Each password box copies its
 * current text into the model on every change. The model therefore holds the current old password,
 * new password, confirmation and one-time code, and the alert bar is handed to the model once it
 * has loaded.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.UserControls;
using privoRo.Global;
using Microsoft.Win32;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

namespace drateTro.LohnEinstellungenPages
{
    [MyPage(MenuItem = "Menu-PasswortAendern")]
    public partial class PageLohnEinstellungenPasswortAendern : MyBackgroundWorkerPage, IMyPage
    {
        private ModelLohnEinstellungenPasswortAendern _model;
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        public PageLohnEinstellungenPasswortAendern()
        {
            _model = new ModelLohnEinstellungenPasswortAendern();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;
        }

        /// <summary>
        /// Only an LBAlertBar sender is passed on; any other sender is ignored.
        /// </summary>
        private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is LBAlertBar AlertBar)
                _model?.InitAlertbar(AlertBar);
        }

        /// <summary>
        /// Every keystroke overwrites the model value, so an emptied box leaves the model with the
        /// box's empty text, not the earlier input.
        /// </summary>
        private void oldPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is RadPasswordBox passwordBox)
            {
                _model.OldPassword = passwordBox.Password;
            }
        }

        private void newPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is RadPasswordBox passwordBox)
            {
                _model.NewPassword = passwordBox.Password;
            }
        }

        private void confirmedPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is RadPasswordBox passwordBox)
            {
                _model.ConfirmedPassword = passwordBox.Password;
            }
        }

        private void totp_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is RadPasswordBox passwordBox)
            {
                _model.Totp = passwordBox.Password;
            }
        }

        /// <summary>
        /// No cleanup is needed, because this page attaches no handlers to anything outside its own
        /// controls.
        /// </summary>
        public void OnPageExit()
        {
            // nothing to do
        }
    }
}
