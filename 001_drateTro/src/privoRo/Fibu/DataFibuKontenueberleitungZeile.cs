/*
 * Pairs a source account (number, label, function) with a target account (number, label,
 * function), adds three free texts and three decimal values, and carries two keys that PrimaryKey
 * and ForeignKey expose. Each data setter goes through SetProperty, and when that returns true it
 * also announces IsModified, so bound views can show unsaved edits. Change tracking compares the
 * live values with a private snapshot that only CopyFrom or deserialization fills; until one of
 * them runs there is no snapshot and the row never reports a change. Clear, Copy and IsModified
 * each name the same fourteen data properties, so a new property must be added to all three. A
 * nested enum lists the account functions, and a static list pairs each one with a display key for
 * drop-downs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace privoRo.Fibu {
   public class DataFibuKontenueberleitungZeile : Global.BindableBase, Global.IDataStammdaten<DataFibuKontenueberleitungZeile> {
      #region Datenmodell
      /// <summary>
      /// Baseline for IsModified. It is kept out of JSON so that a deserialized row rebuilds it
      /// from its own loaded values in OnDeserializedMethod instead of reading it from the data.
      /// </summary>
      [JsonIgnore]
      private DataFibuKontenueberleitungZeile _shadowCopy;

      /// <summary>
      /// Resets all fourteen data properties through their setters to zero, empty strings and Keine
      /// for both functions. The snapshot is left alone, so on a row loaded through CopyFrom with
      /// SourceKonto 4400, a later Clear makes IsModified true until the snapshot is filled again.
      /// </summary>
      public void Clear() {
         DatevFibuKontenueberleitungZeileLfdNr = 0;
         DatevFibuKontenueberleitungLfdNr = 0;
         SourceKonto = 0;
         SourceKontenbezeichnung = "";
         SourceKontenfunktion = eKontenfunktion.Keine;
         TargetKonto = 0;
         TargetKontenbezeichnung = "";
         TargetKontenfunktion = eKontenfunktion.Keine;
         Text01 = "";
         Text02 = "";
         Text03 = "";
         Wert01 = 0m;
         Wert02 = 0m;
         Wert03 = 0m;
      }

      /// <summary>
      /// Only Clear runs here, not snapshot creation. Building a snapshot in the constructor would
      /// recurse without end, since each snapshot is itself a new instance of this class. A row
      /// built this way reports IsModified false, whatever is set on it, until CopyFrom or
      /// deserialization supplies a baseline.
      /// </summary>
      public DataFibuKontenueberleitungZeile() {
         Clear();
      }

      /// <summary>
      /// Alias for DatevFibuKontenueberleitungZeileLfdNr, left out of JSON so the same number is
      /// not written twice. Setting it goes through that property's setter, so IsModified is
      /// announced as well.
      /// </summary>
      [JsonIgnore]
      public int PrimaryKey {
         get => DatevFibuKontenueberleitungZeileLfdNr;
         set => DatevFibuKontenueberleitungZeileLfdNr = value;
      }

      /// <summary>
      /// Same alias pattern for DatevFibuKontenueberleitungLfdNr, also left out of JSON.
      /// </summary>
      [JsonIgnore]
      public int ForeignKey {
         get => DatevFibuKontenueberleitungLfdNr;
         set => DatevFibuKontenueberleitungLfdNr = value;
      }

      /// <summary>
      /// Copies the source into both this row and the snapshot, so right after loading IsModified
      /// is false and bound views are told so. The snapshot is created lazily on first load.
      /// </summary>
      public void CopyFrom(DataFibuKontenueberleitungZeile source) {
         // Created on first use only; later calls reuse the same snapshot object and just
         // overwrite its values.
         if (_shadowCopy == null) {
            _shadowCopy = new DataFibuKontenueberleitungZeile();
         }
         // Live values are written first, then the snapshot. While the live values change, each
         // setter still compares against the old snapshot, so IsModified can read true midway;
         // once the snapshot is copied too, both match and it is false. Copy reads source's
         // members directly, so source must not be null.
         this.Copy(this, source);
         this.Copy(this._shadowCopy, source);
         // Needed because the snapshot's setters raise their notices on the snapshot object, not
         // on this row. Without this call, listeners of this row would miss IsModified turning
         // back to false.
         OnPropertyChanged("IsModified");
      }

      /// <summary>
      /// Compares each of the fourteen values with the snapshot, and || stops at the first
      /// difference. It measures difference from the baseline, not whether edits happened: after
      /// loading SourceKonto 1200, setting 1300 gives true and setting 1200 again gives false.
      /// Strings compare by value, so null and "" count as different. With no snapshot the result
      /// is false.
      /// </summary>
      [JsonIgnore]
      public bool IsModified =>
          _shadowCopy == null ? false :
         DatevFibuKontenueberleitungZeileLfdNr != _shadowCopy.DatevFibuKontenueberleitungZeileLfdNr ||
         DatevFibuKontenueberleitungLfdNr != _shadowCopy.DatevFibuKontenueberleitungLfdNr ||
         SourceKonto != _shadowCopy.SourceKonto ||
         SourceKontenbezeichnung != _shadowCopy.SourceKontenbezeichnung ||
         SourceKontenfunktion != _shadowCopy.SourceKontenfunktion ||
         TargetKonto != _shadowCopy.TargetKonto ||
         TargetKontenbezeichnung != _shadowCopy.TargetKontenbezeichnung ||
         TargetKontenfunktion != _shadowCopy.TargetKontenfunktion ||
         Text01 != _shadowCopy.Text01 ||
         Text02 != _shadowCopy.Text02 ||
         Text03 != _shadowCopy.Text03 ||
         Wert01 != _shadowCopy.Wert01 ||
         Wert02 != _shadowCopy.Wert02 ||
         Wert03 != _shadowCopy.Wert03;

      /// <summary>
      /// Serializers that honour OnDeserialized, Json.NET among them, call this after all
      /// properties are set. Copying those values into the snapshot makes them the baseline, so a
      /// freshly read row starts with IsModified false. On a newly constructed row the snapshot is
      /// still null while the setters run, so IsModified reads false throughout the read.
      /// </summary>
      [OnDeserialized]
      internal void OnDeserializedMethod(StreamingContext context) {
         if (_shadowCopy == null) {
            _shadowCopy = new DataFibuKontenueberleitungZeile();
         }
         Copy(_shadowCopy, this);
      }

      /// <summary>
      /// Kopiert die Daten von Source nach Target
      /// </summary>
      public void Copy(DataFibuKontenueberleitungZeile target, DataFibuKontenueberleitungZeile source) {
         // Uses only its parameters, not this. It writes the fourteen values into target through
         // target's setters, so target raises its own notices and, when it has a snapshot, its own
         // IsModified. Target's snapshot is never touched. Neither argument may be null.
         target.DatevFibuKontenueberleitungZeileLfdNr = source.DatevFibuKontenueberleitungZeileLfdNr;
         target.DatevFibuKontenueberleitungLfdNr = source.DatevFibuKontenueberleitungLfdNr;
         target.SourceKonto = source.SourceKonto;
         target.SourceKontenbezeichnung = source.SourceKontenbezeichnung;
         target.SourceKontenfunktion = source.SourceKontenfunktion;
         target.TargetKonto = source.TargetKonto;
         target.TargetKontenbezeichnung = source.TargetKontenbezeichnung;
         target.TargetKontenfunktion = source.TargetKontenfunktion;
         target.Text01 = source.Text01;
         target.Text02 = source.Text02;
         target.Text03 = source.Text03;
         target.Wert01 = source.Wert01;
         target.Wert02 = source.Wert02;
         target.Wert03 = source.Wert03;
      }
      #endregion 

      #region Binding
      /// <summary>
      /// Every property in this region follows one pattern: the field is written only through
      /// SetProperty, and IsModified is announced only when SetProperty returns true. Assigning the
      /// value a property already holds raises no extra IsModified notice.
      /// </summary>
      private int datevFibuKontenueberleitungZeileLfdNr;
      public int DatevFibuKontenueberleitungZeileLfdNr {
         get { return datevFibuKontenueberleitungZeileLfdNr; }
         set {
            if (SetProperty(ref datevFibuKontenueberleitungZeileLfdNr, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private int datevFibuKontenueberleitungLfdNr;
      public int DatevFibuKontenueberleitungLfdNr {
         get { return datevFibuKontenueberleitungLfdNr; }
         set {
            if (SetProperty(ref datevFibuKontenueberleitungLfdNr, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private int sourceKonto;
      public int SourceKonto {
         get { return sourceKonto; }
         set {
            if (SetProperty(ref sourceKonto, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      /// <summary>
      /// Clear sets this to "", but Copy passes strings through unchanged, so null can arrive from
      /// a source; IsModified then treats null and "" as different.
      /// </summary>
      private string sourceKontenbezeichnung;
      public string SourceKontenbezeichnung {
         get { return sourceKontenbezeichnung; }
         set {
            if (SetProperty(ref sourceKontenbezeichnung, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      /// <summary>
      /// Keine, the enum's zero value, is what Clear assigns.
      /// </summary>
      private eKontenfunktion sourceKontenfunktion;
      public eKontenfunktion SourceKontenfunktion {
         get { return sourceKontenfunktion; }
         set {
            if (SetProperty(ref sourceKontenfunktion, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private int targetKonto;
      public int TargetKonto {
         get { return targetKonto; }
         set {
            if (SetProperty(ref targetKonto, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private string targetKontenbezeichnung;
      public string TargetKontenbezeichnung {
         get { return targetKontenbezeichnung; }
         set {
            if (SetProperty(ref targetKontenbezeichnung, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private eKontenfunktion targetKontenfunktion;
      public eKontenfunktion TargetKontenfunktion {
         get { return targetKontenfunktion; }
         set {
            if (SetProperty(ref targetKontenfunktion, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private string text01;
      public string Text01 {
         get { return text01; }
         set {
            if (SetProperty(ref text01, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private string text02;
      public string Text02 {
         get { return text02; }
         set {
            if (SetProperty(ref text02, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private string text03;
      public string Text03 {
         get { return text03; }
         set {
            if (SetProperty(ref text03, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      /// <summary>
      /// IsModified compares decimals by numeric value, so 1.0m and 1.00m count as equal even
      /// though their scale differs.
      /// </summary>
      private decimal wert01;
      public decimal Wert01 {
         get { return wert01; }
         set {
            if (SetProperty(ref wert01, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private decimal wert02;
      public decimal Wert02 {
         get { return wert02; }
         set {
            if (SetProperty(ref wert02, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }

      private decimal wert03;
      public decimal Wert03 {
         get { return wert03; }
         set {
            if (SetProperty(ref wert03, value)) {
               OnPropertyChanged("IsModified");
            }
         }
      }
      #endregion

      #region Kontenfunktion
      /// <summary>
      /// Members take implicit values from 0 in declaration order, so Keine is 0 and also the
      /// field's default. Inserting a member anywhere but at the end renumbers every member after
      /// it, which changes any value that is kept as a number.
      /// </summary>
      public enum eKontenfunktion {
         Keine,
         Automatikkonto13bDrittlandHoch,
         Automatikkonto13bGrundfallHoch,
         AutomatikkontoIgErwerbHoch,
         AutomatikUmsatzsteuerHoch,
         AutomatikUmsatzsteuerNiedrig,
         AutomatikVorsteuerHoch,
         AutomatikVorsteuerNiedrig,
         AutomatikWechselkursdifferenzen,
         Datev1200,
         Datev1401,
         Datev1404,
         Datev1406,
         Datev1407,
         Datev3300,
         Datev3801,
         Datev3804,
         Datev3806,
         Datev3837,
         UmsatzsteuerAusland,
         VorsteuerAusland,
         Umsatzsteuerschluessel50,
         // Account functions of the source bookkeeping that the journal imports sort bookings by
         Devisenkurs,
         BestandskontoMitSteuer,
         Creditor,
         Debitor,
         BestandskontoOhneSteuer,
         KontoMitPflichtsteuer,
         Geldtransit,
         KontoToIgnore,
         Abschlusskonto,
         Erloskonto,
         SteuerpflichtigeInnergemeinschaftlichelLieferung,
         Vorsteuer,
         GeneralumkehrVorsteuer,
         Erlosschmaelerung,
         UmsatzsteuerInnergemeinschaftlicherErwerb,
         Umsatzsteuer,
         GeneralumkehrUmsatzsteuer,
         KontoMitKannsteuer,
         SteuerfreieInnergemeinschaftlichelLieferung,
         DebitorSammelkonto,
         CreditorSammelkonto,
      }


      /// <summary>
      /// Expression-bodied, so every read builds a new list with new entries. A caller can change
      /// what it receives without affecting other readers, and two reads never return the same list
      /// object. The list has one entry for each of the 43 enum members, and each key is
      /// "Combobox-" plus the member name.
      /// </summary>
      [JsonIgnore]
      public static List<Global.DataCombobox<eKontenfunktion>> TableKontenfunktion =>
          new List<Global.DataCombobox<eKontenfunktion>>() {
            new Global.DataCombobox<eKontenfunktion>{
                // Entries follow this list's order, not the enum's declaration order: Datev1200
                // and Datev3300 come after Datev3837 here.
                Wert = eKontenfunktion.Keine,
                BezeichnungKey = "Combobox-Keine"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Automatikkonto13bDrittlandHoch,
                BezeichnungKey = "Combobox-Automatikkonto13bDrittlandHoch"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Automatikkonto13bGrundfallHoch,
                BezeichnungKey = "Combobox-Automatikkonto13bGrundfallHoch"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikkontoIgErwerbHoch,
                BezeichnungKey = "Combobox-AutomatikkontoIgErwerbHoch"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikUmsatzsteuerHoch,
                BezeichnungKey = "Combobox-AutomatikUmsatzsteuerHoch"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikUmsatzsteuerNiedrig,
                BezeichnungKey = "Combobox-AutomatikUmsatzsteuerNiedrig"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikVorsteuerHoch,
                BezeichnungKey = "Combobox-AutomatikVorsteuerHoch"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikVorsteuerNiedrig,
                BezeichnungKey = "Combobox-AutomatikVorsteuerNiedrig"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.AutomatikWechselkursdifferenzen,
                BezeichnungKey = "Combobox-AutomatikWechselkursdifferenzen"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev1401,
                BezeichnungKey = "Combobox-Datev1401"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev1404,
                BezeichnungKey = "Combobox-Datev1404"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev1406,
                BezeichnungKey = "Combobox-Datev1406"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev1407,
                BezeichnungKey = "Combobox-Datev1407"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev3801,
                BezeichnungKey = "Combobox-Datev3801"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev3804,
                BezeichnungKey = "Combobox-Datev3804"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev3806,
                BezeichnungKey = "Combobox-Datev3806"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev3837,
                BezeichnungKey = "Combobox-Datev3837"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev1200,
                BezeichnungKey = "Combobox-Datev1200"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Datev3300,
                BezeichnungKey = "Combobox-Datev3300"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.UmsatzsteuerAusland,
                BezeichnungKey = "Combobox-UmsatzsteuerAusland"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.VorsteuerAusland,
                BezeichnungKey = "Combobox-VorsteuerAusland"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Umsatzsteuerschluessel50,
                BezeichnungKey = "Combobox-Umsatzsteuerschluessel50"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Devisenkurs,
                BezeichnungKey = "Combobox-Devisenkurs"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.BestandskontoMitSteuer,
                BezeichnungKey = "Combobox-BestandskontoMitSteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Creditor,
                BezeichnungKey = "Combobox-Creditor"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Debitor,
                BezeichnungKey = "Combobox-Debitor"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.BestandskontoOhneSteuer,
                BezeichnungKey = "Combobox-BestandskontoOhneSteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.KontoMitPflichtsteuer,
                BezeichnungKey = "Combobox-KontoMitPflichtsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Geldtransit,
                BezeichnungKey = "Combobox-Geldtransit"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.KontoToIgnore,
                BezeichnungKey = "Combobox-KontoToIgnore"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Abschlusskonto,
                BezeichnungKey = "Combobox-Abschlusskonto"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Erloskonto,
                BezeichnungKey = "Combobox-Erloskonto"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.SteuerpflichtigeInnergemeinschaftlichelLieferung,
                BezeichnungKey = "Combobox-SteuerpflichtigeInnergemeinschaftlichelLieferung"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Vorsteuer,
                BezeichnungKey = "Combobox-Vorsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.GeneralumkehrVorsteuer,
                BezeichnungKey = "Combobox-GeneralumkehrVorsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Erlosschmaelerung,
                BezeichnungKey = "Combobox-Erlosschmaelerung"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.UmsatzsteuerInnergemeinschaftlicherErwerb,
                BezeichnungKey = "Combobox-UmsatzsteuerInnergemeinschaftlicherErwerb"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.Umsatzsteuer,
                BezeichnungKey = "Combobox-Umsatzsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.GeneralumkehrUmsatzsteuer,
                BezeichnungKey = "Combobox-GeneralumkehrUmsatzsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.KontoMitKannsteuer,
                BezeichnungKey = "Combobox-KontoMitKannsteuer"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.SteuerfreieInnergemeinschaftlichelLieferung,
                BezeichnungKey = "Combobox-SteuerfreieInnergemeinschaftlichelLieferung"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.DebitorSammelkonto,
                BezeichnungKey = "Combobox-DebitorSammelkonto"},
            new Global.DataCombobox<eKontenfunktion>{
                Wert = eKontenfunktion.CreditorSammelkonto,
                BezeichnungKey = "Combobox-CreditorSammelkonto"},
          };
      #endregion
    }
}
