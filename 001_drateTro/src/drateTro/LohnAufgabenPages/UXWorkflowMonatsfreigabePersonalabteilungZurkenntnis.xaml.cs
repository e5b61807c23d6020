/*
 * Code-behind for a workflow view that only calls InitializeComponent; without handlers or
 * DataContext logic, its bindings and behavior come entirely from the XAML and
 * MyBridalorUserControl.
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
    /// Interaktionslogik für UXWorkflowMonatsfreigabePersonalabteilungZurkenntnis.xaml
    /// </summary>
    public partial class UXWorkflowMonatsfreigabePersonalabteilungZurkenntnis : MyBridalorUserControl
    {
        public UXWorkflowMonatsfreigabePersonalabteilungZurkenntnis()
        {
            InitializeComponent();
        }
    }
}
