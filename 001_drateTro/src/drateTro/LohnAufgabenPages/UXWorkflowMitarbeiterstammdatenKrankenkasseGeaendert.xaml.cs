/*
 * Workflow view that does nothing in code beyond InitializeComponent; it attaches no handlers and
 * no model reference, so its behavior is defined by XAML and MyBridalorUserControl.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenKrankenkasseGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenKrankenkasseGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenKrankenkasseGeaendert()
        {
            InitializeComponent();
        }
    }
}
