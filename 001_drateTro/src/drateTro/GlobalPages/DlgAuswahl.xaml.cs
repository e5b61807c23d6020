/*
 * Choice dialog with fifteen fixed buttons, Auswahl01 to Auswahl15. Callers add entries with
 * AddMenuItem before showing it, and each call fills the next button in order with a translated
 * caption and an integer tag. After closing, Auswahl holds the tag of the clicked button, or 0 on
 * cancel, so a tag of 0 cannot be told apart from cancel.
 */
using drateTro.Global;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Interaction logic for DlgAuswahl.xaml
    /// </summary>
    public partial class DlgAuswahl : MyRadWindowBase
    {
        /// <summary>
        /// Counts the buttons filled so far and picks the next one.
        /// </summary>
        int _index;

        public DlgAuswahl(string keyTitel)
        {
            InitializeComponent();
            Header = MyGlobal.GetTranslation(keyTitel);
            Owner = Application.Current.MainWindow;
            // Starts at 0, so closing the window any other way also reports no choice.
            Auswahl = 0;

            _index = 0;
        }

        public void AddMenuItem(string key, int tag, bool isEnabled = true)
        {
            RadButton btn = null;
            switch (_index)
            {
                case 0: btn = Auswahl01; break;
                case 1: btn = Auswahl02; break;
                case 2: btn = Auswahl03; break;
                case 3: btn = Auswahl04; break;
                case 4: btn = Auswahl05; break;
                case 5: btn = Auswahl06; break;
                case 6: btn = Auswahl07; break;
                case 7: btn = Auswahl08; break;
                case 8: btn = Auswahl09; break;
                case 9: btn = Auswahl10; break;
                case 10: btn = Auswahl11; break;
                case 11: btn = Auswahl12; break;
                case 12: btn = Auswahl13; break;
                case 13: btn = Auswahl14; break;
                case 14: btn = Auswahl15; break;
            }
            // From the sixteenth call on, no button is left and the entry is dropped without an
            // error.
            if (btn is null) return;

            btn.Visibility = Visibility.Visible;
            btn.IsEnabled = isEnabled;
            btn.Tag = tag;
            btn.Content = MyGlobal.GetTranslation(key);
            _index++;
        }

        private void OnAuswahlClicked(object sender, RoutedEventArgs e)
        {
            var btn = sender as RadButton;
            if (btn != null)
            {
                // The tag is the int stored by AddMenuItem for this button.
                Auswahl = (int)btn.Tag;
            }
            Close();
        }

        private void OnAbbrechenClicked(object sender, RoutedEventArgs e)
        {
            Auswahl = 0;
            Close();
        }


        public int Auswahl { get; set; }
    }
}
