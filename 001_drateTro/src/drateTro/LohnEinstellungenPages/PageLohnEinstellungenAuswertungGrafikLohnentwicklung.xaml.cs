/*
 * Connects a settings page to its ModelLohnEinstellungenAuswertungGrafikLohnentwicklung. The model
 * becomes the DataContext, and its TableKategorien feeds GridKategorien. The framework's
 * BeginRefresh, EndRefresh and OnPageExit calls are forwarded unchanged. The only user action
 * handled here is the aggregation button, which calls SelectAggregation on the model.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertung;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenAuswertungGrafikLohnentwicklung.xaml
    /// </summary>
   public partial class PageLohnEinstellungenAuswertungGrafikLohnentwicklung : MyPageEinstellungen
    {
        private ModelLohnEinstellungenAuswertungGrafikLohnentwicklung _model;

        public PageLohnEinstellungenAuswertungGrafikLohnentwicklung()
        {
            _model = new ModelLohnEinstellungenAuswertungGrafikLohnentwicklung();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            GridKategorien.ItemsSource = _model.TableKategorien;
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

        /// <summary>
        /// Nothing is read from the event; what gets selected is left entirely to the model's
        /// SelectAggregation.
        /// </summary>
        private void OnLohnAggregationClick(object sender, RoutedEventArgs e)
        {
            _model.SelectAggregation();
        }
    }
}
