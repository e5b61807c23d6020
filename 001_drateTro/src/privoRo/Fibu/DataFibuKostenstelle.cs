/*
 * Bindable entry made of a number, a short name, a long name, a count and two flags, either empty
 * or filled from a DataKorKostKostenstellen record. Nummer and Bezeichnung feed two computed
 * properties, NummerSort and BezeichnungGlobal. Their setters announce those properties when the
 * value changes, so bound views refresh them too.
 */
using privoRo.DatevReweData;

namespace privoRo.Fibu {
   public class DataFibuKostenstelle : Global.BindableBase {
      #region Datenmodell
      public DataFibuKostenstelle() {
         IsAlleKostenstellen = false;
         IsSammelkostenstelle = false;
         Nummer = "";
         Kurzname = "";
         Bezeichnung = "";
         Anzahl = 0;
      }

      /// <summary>
      /// The three text fields are trimmed, so a null field in data would throw on Trim. The flags
      /// start false and Anzahl starts at 0 whatever data holds.
      /// </summary>
      public DataFibuKostenstelle(DataKorKostKostenstellen data) {
         IsAlleKostenstellen = false;
         IsSammelkostenstelle = false;
         Nummer = data.Kostenstelle.Trim();
         Kurzname = data.Kurzbezeichnung.Trim();
         Bezeichnung = data.Langbezeichnung.Trim();
         Anzahl = 0;
      }

      /// <summary>
      /// Copies all six values through their setters; source must not be null.
      /// </summary>
      public void CopyFrom(DataFibuKostenstelle source) {
         IsAlleKostenstellen = source.IsAlleKostenstellen;
         IsSammelkostenstelle = source.IsSammelkostenstelle;
         Nummer = source.Nummer;
         Kurzname = source.Kurzname;
         Bezeichnung = source.Bezeichnung;
         Anzahl = source.Anzahl;
      }

      /// <summary>
      /// Right-aligns the lower-cased number in a field of 12, so an ordinal sort matches numeric
      /// order for numbers made only of digits: "7" becomes eleven spaces plus "7" and sorts before
      /// "12". PadLeft does not shorten longer numbers. Nummer must not be null.
      /// </summary>
      public string NummerSort => this.Nummer.ToLower().Trim().PadLeft(12);
      /// <summary>
      /// Without a number only Bezeichnung is shown; Nummer "100" with Bezeichnung "Verwaltung"
      /// gives "100: Verwaltung".
      /// </summary>
      public string BezeichnungGlobal => string.IsNullOrWhiteSpace(this.Nummer)? this.Bezeichnung : $"{this.Nummer}: {this.Bezeichnung}";
      #endregion

      #region Binding
      private int anzahl;
      public int Anzahl {
         get { return anzahl; }
         set { SetProperty(ref anzahl, value); }
      }


      private string nummer;
      public string Nummer {
         get { return nummer; }
         set {
            if (SetProperty(ref nummer, value)) {
               OnPropertyChanged("BezeichnungGlobal");
               OnPropertyChanged("NummerSort");
            }
         }
      }

      private string kurzname;
      public string Kurzname {
         get { return kurzname; }
         set { SetProperty(ref kurzname, value); }
      }

      private string bezeichnung;
      public string Bezeichnung {
         get { return bezeichnung; }
         set {
            if (SetProperty(ref bezeichnung, value)) {
               OnPropertyChanged("BezeichnungGlobal");
            }
         }
      }

      private bool isAlleKostenstellen;
      public bool IsAlleKostenstellen {
         get { return isAlleKostenstellen; }
         set { SetProperty(ref isAlleKostenstellen, value); }
      }

      private bool isSammelkostenstelle;
      public bool IsSammelkostenstelle {
         get { return isSammelkostenstelle; }
         set { SetProperty(ref isSammelkostenstelle, value); }
      }
      #endregion
   }
}
