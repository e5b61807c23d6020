using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXMitarbeiterportalArbeitsunfaehigkeitOhneDokument.xaml
    /// </summary>
    public partial class UXMitarbeiterportalArbeitsunfaehigkeitOhneDokument : GlobalPages.MyBridalorUserControl
    {
        public UXMitarbeiterportalArbeitsunfaehigkeitOhneDokument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the details each time the control is loaded.
        /// </summary>
        private void DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument_Loaded (object sender, RoutedEventArgs e)
        {
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails);
        }
    }
}
