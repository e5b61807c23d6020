/*
 * Workflow view whose constructor only builds the XAML-defined content; no events or model links
 * are set in code, so all behavior comes from markup and the base class.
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
    /// Interaktionslogik für UXWorkflowMitteilungMitarbeiterDatum.xaml
    /// </summary>
    public partial class UXWorkflowMitteilungMitarbeiterDatum : MyBridalorUserControl
    {
        public UXWorkflowMitteilungMitarbeiterDatum()
        {
            InitializeComponent();
        }
    }
}
