/*
 * Declares the working-time user control of the personnel file, whose Refresh method takes a
 * LohnResult and reads the employee master-data client from it.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Scheduler;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for UxPersonalakteArbeitszeit.xaml
    /// </summary>
    public partial class UxPersonalakteArbeitszeit : UserControl
    {
        public UxPersonalakteArbeitszeit()
        {
            InitializeComponent();

            
        }
        public void Refresh(LohnResult result)
        {
            // The null-conditional access gives null for a null result as well as for a null
            // client, so both cases end in the early return.
            DataLohnMandantMitarbeiterStammClient? mitarbeiterClient = result?.MandantMitarbeiterStammClient;
            
            if (mitarbeiterClient == null)
                return;
        }

        private void OnArbzeitszeitCalendarClick(object sender, RoutedEventArgs e)
        {

        }
    }
}
