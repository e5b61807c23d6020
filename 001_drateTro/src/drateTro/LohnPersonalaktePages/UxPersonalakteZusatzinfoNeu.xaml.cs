/*
 * Holds a markup-built page whose Refresh reads the MandantMitarbeiterStamm client from a
 * LohnResult, which is null when result is null.
 */
using drateTro.Global;
using drateTro.UserControls;
using privoRo.Lohn;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    public partial class UxPersonalakteZusatzinfoNeu : UserControl
    {
        public UxPersonalakteZusatzinfoNeu()
        {
            InitializeComponent();
        }

        public void Refresh(LohnResult result)
        {
            DataLohnMandantMitarbeiterStammClient datClient = result?.MandantMitarbeiterStammClient;
        }
    }
}
