/*
 * Shows one alert message at a time in a bar that stays collapsed until it is used. The three
 * public setters pass an alert type to SetAlert, which fills the inner alert, makes the bar
 * visible and, for a positive number of seconds, starts a timer whose tick calls Clear. Clear and
 * every new message stop the timer first, so a pending timeout can only ever hide the message it
 * was started for.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace drateTro.UserControls
{
    /// <summary>
    /// Bar for a short error, warning or success message in a dialog. It stays hidden while empty;
    /// a message given with a number of seconds above 0 disappears again after that time.
    /// </summary>
    public class LBAlertBar : UserControl
    {
        private readonly BridalorAlert _alert;
        private readonly DispatcherTimer _timer;

        public LBAlertBar()
        {
            _alert = new BridalorAlert { Variant = BridalorAlertVariant.LeftBorder, Message = string.Empty };
            Content = _alert;
            Visibility = Visibility.Collapsed;

            _timer = new DispatcherTimer();
            // Clear stops the timer, so each timeout fires once and does not repeat.
            _timer.Tick += (s, e) => Clear();
        }

        public void SetErrorAlert(string message, int sekunden = 0)
        {
            SetAlert(BridalorAlertType.Error, message, sekunden);
        }

        public void SetWarningAlert(string message, int sekunden = 0)
        {
            SetAlert(BridalorAlertType.Warning, message, sekunden);
        }

        public void SetSuccesAlert(string message, int sekunden = 0)
        {
            SetAlert(BridalorAlertType.Success, message, sekunden);
        }

        public void Clear()
        {
            _timer.Stop();
            _alert.Message = string.Empty;
            Visibility = Visibility.Collapsed;
        }

        private void SetAlert(BridalorAlertType type, string message, int sekunden)
        {
            // Stopping first keeps an earlier message's timeout from hiding this one. With
            // sekunden 0 or below the message stays until Clear or the next message.
            _timer.Stop();
            _alert.Type = type;
            _alert.Message = message ?? string.Empty;
            Visibility = Visibility.Visible;

            if (sekunden > 0)
            {
                // For example, sekunden 5 sets an interval of five seconds, after which Tick calls
                // Clear and collapses the bar.
                _timer.Interval = TimeSpan.FromSeconds(sekunden);
                _timer.Start();
            }
        }
    }
}
