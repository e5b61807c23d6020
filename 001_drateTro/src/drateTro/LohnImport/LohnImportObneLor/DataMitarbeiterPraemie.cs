/*
 * Holds one employee's number, name and premium flag as a bindable row, with PraemieJaNein as
 * display text derived from the flag.
 */
using privoRo.Global;

namespace drateTro.LohnImport.LohnImportObneLor
{
   public class DataMitarbeiterPraemie : BindableBase
   {
      #region constructor
      public DataMitarbeiterPraemie()
      {
         this.Mitarbeiternummer = 0;
         this.Mitarbeitername = "";
         this.IsPraemie = false;
      }
      #endregion

      #region properties
      private int _mitarbeiternummer;
      /// <summary>
      /// Gets or sets the Mitarbeiternummer property.
      /// </summary>
      public int Mitarbeiternummer
      {
         get
         {
            return _mitarbeiternummer;
         }
         set
         {
            SetProperty(ref _mitarbeiternummer, value);
         }
      }

      private string _mitarbeitername;
      /// <summary>
      /// Gets or sets the Mitarbeitername property.
      /// </summary>
      public string Mitarbeitername
      {
         get
         {
            return _mitarbeitername;
         }
         set
         {
            SetProperty(ref _mitarbeitername, value);
         }
      }
      private bool _isPraemie;
      public bool IsPraemie
      {
         get
         {
            return _isPraemie;
         }
         set
         {
            // SetProperty returns false when the value is unchanged, so the PraemieJaNein
            // notification fires only on a real change.
            if (!SetProperty(ref _isPraemie, value))
               return;
            OnPropertyChanged("PraemieJaNein");
         }
      }

      /// <summary>
      /// Returns "ja" when IsPraemie is true and an empty string otherwise; the setter discards its
      /// value, so a two-way binding cannot change the flag.
      /// </summary>
      public string PraemieJaNein
      {
         get
         {
            if (!IsPraemie)
               return "";
            return "ja";
         }
         set
         {
         }
      }
      #endregion
   }
}
