/*
 * Settings page for tasks whose code-behind forwards everything to a
 * ModelLohnEinstellungenAufgaben that serves as its data context. The refresh and page-exit
 * overrides pass straight through to the model. The click, selection and row-activation handlers
 * turn UI events into model calls that add or remove DataLohnBridalorFunktionsmatrixGruppe and
 * DataAufgabeThema entries and open dialogs.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Workflow;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Workflow
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenAufgaben.xaml
    /// </summary>
    public partial class PageLohnEinstellungenAufgaben
    {
        #region Fields
        /// <summary>
        /// The model behind every handler and binding of the page.
        /// </summary>
        ModelLohnEinstellungenAufgaben _model;

        #endregion

        #region Constructor
        public PageLohnEinstellungenAufgaben()
        {
            // The model exists before InitializeComponent, and Parent is set before the model
            // becomes DataContext, so bindings attach to a model that already knows its page.
            _model = new ModelLohnEinstellungenAufgaben();
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
        }
        #endregion

        #region MyPageEinstellungen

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
        #endregion

        #region Methods


        private void OnEinstellungenClick(object sender, RoutedEventArgs e)
        {
            new DlgAufgabenEinstellungenAuswaehlen(_model).ShowDialog();
        }

        private void OnClickNewMatrixGruppe(object sender, RoutedEventArgs e)
        {
            _model?.OpenMatrixGruppeAuswahlDialog();
        }

        /// <summary>
        /// Bound to a selection change: the first newly selected item, if it is a
        /// DataLohnBridalorFunktionsmatrixGruppe, is removed through the model; events with no
        /// added items do nothing.
        /// </summary>
        private void OnClickRemoveMatrixGruppe(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                DataLohnBridalorFunktionsmatrixGruppe group = e.AddedItems[0] as DataLohnBridalorFunktionsmatrixGruppe;
                if (group != null)
                {
                    _model?.RemoveMatrixGruppe(group);
                }
            }
        }

        private void OnClickNewThema(object sender, RoutedEventArgs e)
        {
            _model?.AddThema();
        }

        /// <summary>
        /// Same pattern as the group removal, for DataAufgabeThema entries.
        /// </summary>
        private void OnClickRemoveThema(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                DataAufgabeThema aufgabeThema = e.AddedItems[0] as DataAufgabeThema;
                if (aufgabeThema != null)
                {
                    _model?.RemoveThema(aufgabeThema);
                }
            }
        }

       

        private void GridThema_RowActivated(object sender, RowEventArgs e)
        {
            // A row that is not a RadRowItem, or that holds another item type, yields null and
            // opens nothing.
            DataAufgabeThema aufgabeThema = (e.Row as RadRowItem)?.Item as DataAufgabeThema;
            if (aufgabeThema != null)
            {
                _model?.OpenDlgThema(aufgabeThema);
            }
        }
        #endregion
    }
}
