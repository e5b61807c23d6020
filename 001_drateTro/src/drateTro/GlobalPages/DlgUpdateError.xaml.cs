/*
 * Shows an update error message and lets the user cancel or retry. The caller reads IsOk after the
 * dialog closes, and it is true only after OnWiederholenClick.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using privoRo.Global;
using drateTro.Global;
using privoRo.Session;
using drateTro.UserControls;
using Telerik.Windows;

namespace drateTro.GlobalPages
{
    public partial class DlgUpdateError : MyRadWindowBase
    {


        public DlgUpdateError(string fehlermeldung)
        {
            InitializeComponent();
            // Starts false, so closing the window without either button counts as cancel.
            this.IsOk = false;

            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
            TxtFehlermeldung.Text = fehlermeldung;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.IsOk = false;
            this.Close();
        }
        private void OnWiederholenClick(object sender, RoutedEventArgs e)
        {
            this.IsOk = true;
            this.Close();
        }

        public bool IsOk { get; set; }
    }
}
