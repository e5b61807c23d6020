/*
 * Builds a workflow view purely from its XAML through InitializeComponent; no event handlers or
 * DataContext logic live here, so behavior sits in the markup or base class.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.UserControls;
using Microsoft.AspNetCore.SignalR.Client;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenAdresseGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenAdresseGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenAdresseGeaendert()
        {
            InitializeComponent();
        }
    }
}
