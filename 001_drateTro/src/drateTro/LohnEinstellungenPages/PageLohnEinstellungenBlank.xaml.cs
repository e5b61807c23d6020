/*
 * Page with no model that only loads its XAML; its BeginRefresh, EndRefresh and OnPageExit
 * overrides are empty, so the parent can call them as on any other settings page and nothing
 * happens.
 */
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages
{
   public partial class PageLohnEinstellungenBlank
   {
      #region Life

      #region Constructor

      public PageLohnEinstellungenBlank()
      {
         InitializeComponent();
      }

      #endregion Constructor

      #endregion Life

      #region MyPageEmpty overrides

      public override void BeginRefresh (MyPageBackgroundWorker.eAction action)
      {
      }

      public override void EndRefresh (MyPageBackgroundWorker.eAction action)
      {
      }

      // Called from parent page when we are removed
      public override void OnPageExit ()
      {
      }

      #endregion MyPageEmpty overrides
   }
}
