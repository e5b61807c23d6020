/*
 * Code-behind for a XAML user control whose one handler opens a modal
 * DlgPersonalakteAntragFehlzeitEditNeu dialog for the FkFehlzeitenArbeitsunfaehigZeileLfdNr of the
 * bound model's AktAufgabe.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.LohnPersonalaktePages;
using System;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXMitarbeiterportalEAURueckmeldungZurKenntnis.xaml
    /// </summary>
    public partial class UXMitarbeiterportalEAURueckmeldungZurKenntnis : MyBridalorUserControl
    {
        public UXMitarbeiterportalEAURueckmeldungZurKenntnis()
        {
            InitializeComponent();
        }

        private void uxAU_VerlaufButtonClicked(object? sender, EventArgs e)
        {
            // If DataContext is null or of another type, the click does nothing and no dialog
            // opens.
            if (DataContext is ModelWorkflowEAURueckmeldungZurKenntnis modelRueckmeldungZurKenntnis)
            {
                new DlgPersonalakteAntragFehlzeitEditNeu(modelRueckmeldungZurKenntnis.AktAufgabe.FkFehlzeitenArbeitsunfaehigZeileLfdNr).ShowDialog();
            }
        }
    }
}
