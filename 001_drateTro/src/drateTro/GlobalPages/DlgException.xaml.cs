/*
 * Shows an error message, optionally with an exception, in a modal dialog. The static Fehler
 * method builds the dialog on the UI thread with the main window as owner. On load the details
 * button appears only when an exception was passed. Clicking it reveals the label, fills it with
 * the exception's text and enlarges the window.
 */
using System;
using System.Windows;
using drateTro.Global;
using drateTro.TelerikExtensions;

namespace drateTro.GlobalPages
{
    public partial class DlgException : MyRadWindowBase
    {
        private Exception _exception;
        private string _errorText;
        private string _errorDetails;

        public DlgException()
        {
            InitializeComponent();
            DataContext = this;
            Loaded += dlgException_Loaded;
        }

        private void dlgException_Loaded(object sender, RoutedEventArgs e)
        {
            // Hidden rather than Collapsed keeps the button's layout space, so the dialog looks
            // the same with or without an exception.
            BtnDetails.Visibility = _exception == null ? Visibility.Hidden : Visibility.Visible;
        }

        public static void Fehler(string errorText, Exception ex = null)
        {
            // Dispatcher.Invoke runs the lambda on the UI thread and waits for it. Fehler can
            // therefore be called from any thread, and it returns only after the modal dialog has
            // closed.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var dlg = new DlgException
                {
                    Owner = Application.Current.MainWindow,
                    ErrorText = errorText,
                    _exception = ex
                };
                dlg.ShowDialog();
                dlg.BringToFront();
            }));
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reachable only when an exception exists, since the button is hidden otherwise. Disabling
        /// the button means the details are formatted just once.
        /// </summary>
        private void OnDetailsClick(object sender, RoutedEventArgs e)
        {
            LblErrorDetails.Visibility = this.Visibility;
            BtnDetails.IsEnabled = false;
            ErrorDetails = _exception.GetString();
            this.Height = 700;
        }

        public string ErrorText
        {
            get => _errorText;
            set => SetProperty(ref _errorText, value);
        }

        public string ErrorDetails
        {
            get => _errorDetails;
            set => SetProperty(ref _errorDetails, value);
        }
    }
}
