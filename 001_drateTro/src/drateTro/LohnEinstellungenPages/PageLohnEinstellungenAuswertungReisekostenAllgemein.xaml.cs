/*
 * Connects a settings page to its model: the constructor creates the model, gives it a
 * back-reference to the page and makes it the DataContext for bindings. The refresh and page-exit
 * overrides hand the calls on to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenAuswertungReisekostenAllgemein : MyPageEinstellungen
    {
        public PageLohnEinstellungenAuswertungReisekostenAllgemein()
        {
            // The model is created before InitializeComponent, while Parent and DataContext are
            // assigned only after it.
            _model = new ModelLohnEinstellungenAuswertungReisekostenAllgemein();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;
        }

        private void OnSelectReisebestandteil_Click(object sender, SelectionChangedEventArgs e)
        {

        }

        private void OnUnSelectReisebestandteil_Click(object sender, SelectionChangedEventArgs e)
        {

        }


        #region MyPageEinstellungen

        /// <summary>
        /// BeginRefresh and EndRefresh pass the same action value straight to the model, which does
        /// the work for both.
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

        private ModelLohnEinstellungenAuswertungReisekostenAllgemein _model;

        #endregion


    }
}
