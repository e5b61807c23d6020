/*
 * Shows the download progress of an application update and installs the update when the download
 * is done. The caller assigns UpdateContoller, which subscribes the dialog to the controller's
 * progress and completion events, and then calls Go to start the asynchronous download. Closing
 * the window unsubscribes both handlers. Progress updates the label with a percentage. A finished
 * download is validated and applied with auto-close, while errors are reported through alerts or
 * DlgException.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Kjs.AppLife.Update.Controller;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Interaction logic for dlgDownloadUpdate.xaml
    /// </summary>
    public partial class DlgDownloadUpdate : MyRadWindowBase
    {
        /// <summary>
        /// Null until UpdateContoller is assigned. Go, the cancel button and the Closed handler all
        /// dereference it, so it must be set before the window is shown.
        /// </summary>
        private UpdateController _updateController;

        public DlgDownloadUpdate()
        {
            InitializeComponent();
            Closed += dlgDownloadUpdate_Closed;
        }

        public UpdateController UpdateContoller
        {
            set
            {
                _updateController = value;
                _updateController.DownloadUpdateProgressChanged += mUpdateController_DownloadUpdateProgressChanged;
                _updateController.DownloadUpdateCompleted += mUpdateController_DownloadUpdateCompleted;
            }
        }

        /// <summary>
        /// Detaches the same two handlers the setter attached, so the controller no longer calls
        /// into a closed window.
        /// </summary>
        protected void dlgDownloadUpdate_Closed(Object sender, EventArgs e)
        {
            _updateController.DownloadUpdateProgressChanged -= mUpdateController_DownloadUpdateProgressChanged;
            _updateController.DownloadUpdateCompleted -= mUpdateController_DownloadUpdateCompleted;
        }

        public void Go()
        {
            _updateController.DownloadUpdateAsync();
        }

        void mUpdateController_DownloadUpdateProgressChanged(Object sender, DownloadUpdateProgressChangedEventArgs e)
        {
            // Example: at 45 percent done, the label reads the translated Update-Laden text
            // followed by " 45 %".
            InformationLabel.Content = Global.MyGlobal.GetTranslation("Update-Laden") + " " + e.ProgressPercentage + " %";
        }

        void mUpdateController_DownloadUpdateCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download ends here without touching the label, because the cancel button
            // has already closed the window.
            if (e.Cancelled)
            {
                return;
            }

            if (e.Error == null)
            {
                InformationLabel.Content = Global.MyGlobal.GetTranslation("Update-Erfolg");
                installUpdate();
            }
            else
            {
                InformationLabel.Content = Global.MyGlobal.GetTranslation("Update-FehlerLaden");
                MyRadWindow.AlertAsync(e.Error.GetString(), true);
            }
        }

        private void cancelButton_Click(Object sender, EventArgs e)
        {
            if (_updateController.IsBusy)
            {
                _updateController.CancelAsync();
            }
            Close();
        }

        private void installUpdate()
        {
            // An update that fails validation is never applied, and the user gets the
            // download-failed text instead.
            if (!_updateController.ValidateUpdate())
            {
                RadWindow.Alert(Global.MyGlobal.GetTranslation("Update-FehlerLaden"));
                return;
            }

            try
            {
                // Only UpdateException is caught here. Any other exception thrown while applying
                // propagates out of the completion handler.
                _updateController.ApplyUpdate(ApplyUpdateOptions.AutoClose);
            }
            catch (UpdateException xcpt)
            {
                DlgException.Fehler(Global.MyGlobal.GetTranslation("Update-FehlerInstallation"), xcpt);
                return;
            }
        }
    }
}
