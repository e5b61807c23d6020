/*
 * Hosts a dialog for copying absence keys from another client, backed by a model that holds the
 * data, the copy command and the client choice. The constructor wires the model to this window and
 * to the base class's background-refresh fields. The first refresh runs on Loaded, and choosing a
 * client triggers a client-specific refresh.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
    /// <summary>
    /// Interaction logic for DlgCopyAusfallschluesselFrom.xaml
    /// </summary>
    public partial class DlgCopyAusfallschluesselFrom : MyRadWindowBase
    {
        private ModelLohnEinstellungCopyFromAusfallschluessel _model;

        public DlgCopyAusfallschluesselFrom()
        {
            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);
            MyRadWindow.MyResize(this, 1600, 1000);
            _model = new ModelLohnEinstellungCopyFromAusfallschluessel();
            _model.ParentPage = this;
            // The model and busy indicator are handed to base-class fields before Loaded can start
            // RefreshData.
            _backgroundModel = _model;
            DataContext = _model;
            _myBusyIndicator = busyIndicator;
            Loaded += DlgCopyWorkflowsFrom_Loaded;
        }

        private void RadGridAusfallschluessel_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The copy command's enabled state depends on the grid selection, so it is rechecked
            // on every change.
            _model?.CommandCopyausfallSchluessel?.InvalidateCanExecute();
        }
        private void DlgCopyWorkflowsFrom_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnMandant_Click(object sender, RoutedEventArgs e)
        {
            _model?.ChooseMandant();
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
