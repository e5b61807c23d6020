/*
 * A settings page that creates its own ModelLohnEinstellungenDokumente, makes itself the model's
 * Parent and binds the model as DataContext. Refresh start, refresh end and page exit are each
 * forwarded to the model unchanged.
 */
using drateTro.LohnEinstellungenModel.Dokumente;
using drateTro.GlobalPages;
using System.Windows;
using privoRo.Dms;
using drateTro.Global;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenDokumente.xaml
    /// </summary>
    public partial class PageLohnEinstellungenDokumente : MyPageEinstellungen
    {
        #region Properties
        private ModelLohnEinstellungenDokumente _model;
        #endregion


        #region Lifecycle
        public PageLohnEinstellungenDokumente()
        {
            _model = new ModelLohnEinstellungenDokumente();

            InitializeComponent();
            // Parent is set after InitializeComponent, so the model has no page reference while
            // the XAML is being built.
            _model.Parent = this;
            DataContext = _model;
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
        #endregion
    }
}
