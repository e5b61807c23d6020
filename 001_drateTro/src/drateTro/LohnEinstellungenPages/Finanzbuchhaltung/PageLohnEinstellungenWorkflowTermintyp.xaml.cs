/*
 * Settings page for workflow Termintyp entries that keeps all data in one model and forwards the
 * page's refresh and exit hooks to it. Further entries are edited in a modal dialog that shares
 * the same model instance.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Workflow;
using privoRo.Lohn.Workflow;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenWorkflowTermintyp.xaml
    /// </summary>
    public partial class PageLohnEinstellungenWorkflowTermintyp : MyPageEinstellungen
    {
        ModelLohnEinstellungenWorkflowTermintyp _model;
        public PageLohnEinstellungenWorkflowTermintyp()
        {
            _model = new ModelLohnEinstellungenWorkflowTermintyp();
            InitializeComponent();
            // The dialog reaches a page refresh through _model.Parent.ParentPage, so this link
            // must exist before it opens.
            _model.Parent = this;
            DataContext = _model;
            CbMatrixGruppeDashboard.ItemsSource = _model.TableFunktionsmatrixGruppen;
            CbMatrixGruppeZustaendig.ItemsSource = _model.TableFunktionsmatrixGruppen;
        }

        private void OnEinstellungenClick(object sender, RoutedEventArgs e)
        {
            // Storing the current setting first keeps its edits if the dialog changes the
            // selection; after ShowDialog returns, details are reloaded for whichever setting is
            // now current.
            _model.SaveEinstellung(_model.AktEinstellung);
            new DlgLohnEinstellungenWorkflowTermintypAuswaehlen(_model).ShowDialog();
            _model.RefreshDetails();

        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
