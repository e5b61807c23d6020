/*
 * Shows a finished text message in a window that has a close button.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMonatserfassungBetaPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatserfassungBetaBradetecErgebnis.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungBetaBradetecErgebnis : MyRadWindowBase
    {

        public DlgLohnMonatserfassungBetaBradetecErgebnis(string meldung) 
        {
            WindowBaseShadowEx.SetIsShadow(this, true);
            // The text box exists only after InitializeComponent has built the layout, so the
            // message is assigned afterwards.
            InitializeComponent();

            TxtErgebnis.Text = meldung;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
