/*
 * Thin page for the access-rights settings. It creates its model, gives the model a back reference
 * to the page and binds it as DataContext. The page's refresh and exit calls are passed straight
 * to that model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using Telerik.Windows.Diagrams.Core;

namespace drateTro.LohnEinstellungenPages
{
   /// <summary>
   /// Interaction logic for PageLohnEinstellungenZugriffsrechte.xaml
   /// </summary>
   public partial class PageLohnEinstellungenZugriffsrechte : MyPageEinstellungen
   {
      private ModelLohnEinstellungenZugriffsrechte _model;


      public PageLohnEinstellungenZugriffsrechte()
      {
         _model      = new ModelLohnEinstellungenZugriffsrechte();
         InitializeComponent();
         // Set after InitializeComponent, so the model can reach the finished page.
         _model.Parent = this;
         DataContext   = _model;
      }


      /// <summary>
      /// The model does all refresh work for both phases.
      /// </summary>
      public override void BeginRefresh
      (
         MyPageBackgroundWorker.eAction  action
      )
      {
         _model.BeginRefresh(action);
      }


      public override void EndRefresh
      (
         MyPageBackgroundWorker.eAction  action
      )
      {
         _model.EndRefresh(action);
      }


      public override void OnPageExit()
      {
         _model.OnPageExit();
      }
   }
}
