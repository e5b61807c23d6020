/*
 * Code-behind that loads its markup and subscribes to its own DataContextChanged event. The
 * handler for that event and the calendar DisplayDateChanged handler both have empty bodies, so
 * neither one reads or changes any state.
 */
using drateTro.GlobalPages;
using drateTro.UserControls;
using drateTro.LohnAufgabenModel;
using Telerik.Windows.Controls.Calendar;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowFehlzeitGenehmigen.xaml
    /// </summary>
    public partial class UXWorkflowFehlzeitGenehmigen : MyBridalorUserControl
    {
        public UXWorkflowFehlzeitGenehmigen()
        {
            InitializeComponent();
            // The subscription runs after InitializeComponent, so it sees only DataContext changes
            // made after construction.
            this.DataContextChanged += UXWorkflowFehlzeitGenehmigen_DataContextChanged;
        }

        private void UXWorkflowFehlzeitGenehmigen_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
        }


        private void BridalorFehlzeitenKalender_DisplayDateChanged(object? sender, CalendarDateChangedEventArgs e)
        {
        }
    }
}
