/*
 * A WPF page for the JalneVia import settings: it creates its model, links it back through Parent,
 * makes it the data context and passes each refresh and page-exit call of IMyPageLohnEinstellungen
 * straight to it.
 */
using drateTro.GlobalPages;
using drateTro.LohnImport.LohnImportJalneVia;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnImport.LohnImportJalneVia
{
   /// <summary>
   /// Interaction logic for PageLohnEinstellungenImportJalneVia.xaml
   /// </summary>
   public partial class PageLohnEinstellungenImportJalneVia : Page, IMyPageLohnEinstellungen
   {
      public PageLohnEinstellungenImportJalneVia()
      {
         _model = new ModelLohnEinstellungenImportJalneVia();

         InitializeComponent();

         _model.Parent = this;
         DataContext = _model;
      }

      #region Interface IMyPageLohnEinstellungen

      public drateTro.LohnEinstellungenPages.PageLohnEinstellungenMain ParentPage { get; set; }

      public void BeginRefresh(MyPageBackgroundWorker.eAction action)
      {
         _model.BeginRefresh(action);
      }

      public void EndRefresh(MyPageBackgroundWorker.eAction action)
      {
         _model.EndRefresh(action);
      }

      /// <summary>
      /// Leaving the page is where the model sends the edited settings back to the server.
      /// </summary>
      public void OnPageExit()
      {
         _model.OnPageExit();
      }
      #endregion

      private ModelLohnEinstellungenImportJalneVia _model;
   }
}
