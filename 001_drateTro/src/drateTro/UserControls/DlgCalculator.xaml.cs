/*
 * A modal number-entry dialog: the window is its own DataContext, so its XAML binds to Wert, and
 * the caller reads Wert after closing, taking it only when IsSpeichern is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for DlgCalculator.xaml
    /// </summary>
    public partial class DlgCalculator : GlobalPages.MyRadWindowBase
    {
        private bool isSpeichern;
        public bool IsSpeichern
        {
            get
            {
                return isSpeichern;
            }
            set
            {
                SetProperty(ref isSpeichern, value);
            }
        }
        private decimal wert;
        public decimal Wert
        {
            get
            {
                return wert;
            }
            set
            {
                SetProperty(ref wert, value);
            }
        }
        public DlgCalculator()
        {
            InitializeComponent();
            // Starts at false so that closing by Abbrechen or by the window frame reports no save;
            // only OnSpeichernClick sets it to true.
            IsSpeichern = false;

            this.DataContext = this;
        }

        #region EventHandler
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            IsSpeichern = true;
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
