/*
 * Fills the status and certificate-type combo boxes of the electronic sick-note control from two
 * static tables on DataFehlzeitenArbeitsunfaehigZeile, once per construction.
 */
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for UxPersonalakteElektronischeArbeitsunfaehigkeit.xaml
    /// </summary>
    public partial class UxPersonalakteElektronischeArbeitsunfaehigkeit : UserControl
    {
        public UxPersonalakteElektronischeArbeitsunfaehigkeit()
        {
            InitializeComponent();

            // This comes after InitializeComponent, because CbStatus and CbBescheinigungsart exist
            // only once it has run.
            this.CbStatus.ItemsSource = DataFehlzeitenArbeitsunfaehigZeile.TableStatusElektronischeArbeitsunfaehigkeit;
            this.CbBescheinigungsart.ItemsSource = DataFehlzeitenArbeitsunfaehigZeile.TableArtBescheinigung;

        }
    }
}
