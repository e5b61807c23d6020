/*
 * Fills the three drop-down lists of a Zusatzinfo page. Two come from static tables on
 * DataLohnMandantMitarbeiterStamm, and the Gemeinden list comes from the result's client data.
 */
using drateTro.Global;
using drateTro.UserControls;
using privoRo.Lohn;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    public partial class UxPersonalakteZusatzinfo : UserControl
    {
        public UxPersonalakteZusatzinfo()
        {
            InitializeComponent();
        }

        public void Refresh(LohnResult result)
        {
            DataLohnMandantMitarbeiterStammClient datClient = result?.MandantMitarbeiterStammClient;

            CbAnhangHgb.Table.Replace(DataLohnMandantMitarbeiterStamm.TableMitarbeitergruppeHgb);
            CbAusweisArt.Table.Replace(DataLohnMandantMitarbeiterStamm.TableAusweisArt);
            // When result or its client is null, the null-conditional chain passes null here,
            // while the two static tables are still filled.
            CbGemeindeGewSt.Table.Replace(datClient?.ListeGemeinden);
        }
    }
}
