/*
 * Settings page for individual monthly master data. It creates its model, makes it the
 * `DataContext`, and hands right-clicks, refresh start and end, and page exit on to the model,
 * which does the work.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnEinstellungenModel.Monatserfassung;

using drateTro.GlobalPages;
using privoRo.Global;
using drateTro.Global;
using privoRo.Lohn;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenMonatsdatenIndividuelleStammdaten.xaml
    /// </summary>
    public partial class PageLohnEinstellungenMonatsdatenIndividuelleStammdaten : MyPageEinstellungen
    {
        private ModelLohnEinstellungenMonatsdatenIndividuelleStammdaten _model;

        public PageLohnEinstellungenMonatsdatenIndividuelleStammdaten()
        {
            // The model is created before `InitializeComponent`, then linked back to the page and
            // set as `DataContext`.
            this._model = new ModelLohnEinstellungenMonatsdatenIndividuelleStammdaten();

            InitializeComponent();

            this._model.Parent=this;
            this.DataContext = this._model;
        }

        /// <summary>
        /// A right-click hands the mouse event to the model, which selects the row under the mouse.
        /// </summary>
        private void GridStammMandant_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ((System.Windows.Input.ICommand)_model.CommandPreviewMouseRightButtonDown).Execute(e);
        }

        /// <summary>
        /// The page background worker calls this at the start and end of each refresh. The action
        /// is passed on unchanged so the model can tell which refresh is running.
        /// </summary>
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
