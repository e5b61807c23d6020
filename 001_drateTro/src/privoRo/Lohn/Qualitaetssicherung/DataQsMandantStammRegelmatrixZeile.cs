/*
 * Holds a matrix of enumerated values per employee for quality checks. The outer object keeps a
 * list of column descriptors and a list of rows, and each row carries an employee key, number and
 * name plus fifty enum slots numbered 0 to 49. Every write to a row member goes through a property
 * setter that hands the value to the base class's SetProperty together with the property name, so
 * writes by index and by name take the same path. SetGueltigkeit and GetGueltigkeit turn an
 * integer index into the matching named property, and Clear and both CopyFrom overloads loop over
 * that index to reset or copy all fifty slots. A new row starts in the state Clear produces,
 * because its constructor does nothing but call Clear.
 */
namespace privoRo.Lohn.Qualitaetssicherung
{
  using privoRo.Global;
  using System.Collections.Generic;
  using System.ComponentModel;

  /// <summary>
  /// Container for one matrix: Spalten describes the columns and Zeilen holds the rows. Nothing in
  /// this class checks that the number of entries in Spalten matches the fifty slots each row
  /// carries, so keeping the two in step is up to the code that fills them.
  /// </summary>
  public class DataQsMandantStammRegelmatrixZeile : BindableBase
  {
    /// <summary>
    /// Both lists start empty rather than null, so a caller can add columns and rows right after
    /// construction without creating the lists first.
    /// </summary>
    public DataQsMandantStammRegelmatrixZeile()
    {
      this.Zeilen = new List<DataQsMandantRegelmatrixZeile>();
      this.Spalten = new List<DataQsStammRegelShort>();
    }

    /// <summary>
    /// The setter is public, so a caller may swap in another list instance, or null, after
    /// construction, and the empty list created in the constructor is then replaced.
    /// </summary>
    public List<DataQsStammRegelShort> Spalten { get; set; }

    /// <summary>
    /// Each entry is a row of the nested type below. This is a plain auto-property holding a List,
    /// not a property routed through SetProperty, so adding, removing or replacing rows does not go
    /// through the base class.
    /// </summary>
    public List<DataQsMandantRegelmatrixZeile> Zeilen { get; set; }

    /// <summary>
    /// One row of the matrix: an employee key, number and name, followed by fifty values of one
    /// enum type, each held in its own named field and property. The integer index used by
    /// SetGueltigkeit, GetGueltigkeit, Clear and CopyFrom maps one to one onto the two-digit
    /// suffix, so index 7 means Gueltigkeit07 and index 49 means Gueltigkeit49.
    /// </summary>
    public class DataQsMandantRegelmatrixZeile : BindableBase
    {
      /// <summary>
      /// Backing field for the employee key. Clear writes 0 here, and so does CopyFrom with a null
      /// source or an empty list, so a key of 0 looks the same as a reset row.
      /// </summary>
      private int _fkInternetMandantLohnMitarbeiterLfdNr;

      /// <summary>
      /// Employee number, kept separately from the key above; both start at 0 after Clear and both
      /// are copied as plain integers.
      /// </summary>
      private int _mitarbeiternummer;

      /// <summary>
      /// Fifty backing fields, one per slot index 0 to 49. Each field, its property, its case in
      /// both switch statements and the bound 49 in the loops of Clear and CopyFrom are written out
      /// by hand. Adding or removing a slot therefore means touching all of these.
      /// </summary>
      private MyGlobalEnums.eGueltigkeit _gueltigkeit00;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit01;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit02;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit03;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit04;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit05;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit06;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit07;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit08;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit09;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit10;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit11;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit12;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit13;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit14;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit15;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit16;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit17;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit18;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit19;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit20;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit21;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit22;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit23;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit24;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit25;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit26;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit27;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit28;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit29;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit30;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit31;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit32;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit33;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit34;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit35;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit36;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit37;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit38;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit39;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit40;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit41;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit42;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit43;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit44;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit45;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit46;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit47;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit48;
      private MyGlobalEnums.eGueltigkeit _gueltigkeit49;

      /// <summary>
      /// Starts as an empty string rather than null, matching the DefaultValue attribute on the
      /// property and the value Clear writes.
      /// </summary>
      private string _mitarbeitername = "";

      /// <summary>
      /// All members are put into the cleared state through Clear, so a new row and a reset row
      /// look the same.
      /// </summary>
      public DataQsMandantRegelmatrixZeile()
      {
        this.Clear();
      }

      /// <summary>
      /// Resets a row in place: key and number to 0, name to an empty string and every slot to
      /// eGueltigkeit.Default. The resets go through the public setters, not the backing fields, so
      /// each one passes through SetProperty like any other assignment.
      /// </summary>
      public void Clear()
      {
        this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
        this.Mitarbeitername = "";
        this.Mitarbeiternummer = 0;
        // The bound is inclusive, so the loop runs fifty times for indexes 0 through 49, the same
        // range the switch in SetGueltigkeit covers.
        for (int rolle = 0; rolle <= 49; rolle++)
        {
          this.SetGueltigkeit(rolle, MyGlobalEnums.eGueltigkeit.Default);
        }
      }

      /// <summary>
      /// Copies every value of another row into this one, member by member, so the two rows stay
      /// separate objects and a later slot change on one does not show on the other. A null source
      /// clears this row instead of throwing.
      /// </summary>
      public void CopyFrom(DataQsMandantRegelmatrixZeile source)
      {
        if (source == null)
        {
          this.Clear();
          return;
        }
        // Scalar members are copied first, then the slots. The order makes no difference to the
        // result, because no setter here reads another member.
        this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
        this.Mitarbeitername = source.Mitarbeitername;
        this.Mitarbeiternummer = source.Mitarbeiternummer;
        // Each slot is read by index from the source and written by the same index here. An index
        // outside 0 to 49 would read Default and write nothing, so this loop bound must match the
        // cases in both switches.
        for (int rolle = 0; rolle <= 49; rolle++)
        {
          this.SetGueltigkeit(rolle, source.GetGueltigkeit(rolle));
        }
      }

      /// <summary>
      /// Takes a list of rows but copies only the first one: a list with three rows yields a copy
      /// of liste[0], and the other two are ignored. A null or empty list clears this row, the same
      /// outcome as CopyFrom(null).
      /// </summary>
      public void CopyFrom(List<DataQsMandantRegelmatrixZeile> liste)
      {
        // Count < 1 is the empty check. With Count equal to 0, the indexer below would throw, so
        // this guard keeps the call from failing on an empty list.
        if (liste == null || liste.Count < 1)
        {
          this.Clear();
          return;
        }
        // If liste[0] is itself null, the single-row overload clears this row.
        this.CopyFrom(liste[0]);
      }

      /// <summary>
      /// Writes one slot, chosen by its integer index, through the matching property, so the write
      /// reaches the same SetProperty call as setting the property by name. For example,
      /// SetGueltigkeit(12, v) assigns Gueltigkeit12. An index below 0 or above 49 matches no case,
      /// and the method returns without changing anything or signalling it.
      /// </summary>
      public void SetGueltigkeit(int rolle, MyGlobalEnums.eGueltigkeit zugriff)
      {
        switch (rolle)
        {
          case 0:
            this.Gueltigkeit00 = zugriff;
            break;
          case 1:
            this.Gueltigkeit01 = zugriff;
            break;
          case 2:
            this.Gueltigkeit02 = zugriff;
            break;
          case 3:
            this.Gueltigkeit03 = zugriff;
            break;
          case 4:
            this.Gueltigkeit04 = zugriff;
            break;
          case 5:
            this.Gueltigkeit05 = zugriff;
            break;
          case 6:
            this.Gueltigkeit06 = zugriff;
            break;
          case 7:
            this.Gueltigkeit07 = zugriff;
            break;
          case 8:
            this.Gueltigkeit08 = zugriff;
            break;
          case 9:
            this.Gueltigkeit09 = zugriff;
            break;
          case 10:
            this.Gueltigkeit10 = zugriff;
            break;
          case 11:
            this.Gueltigkeit11 = zugriff;
            break;
          case 12:
            this.Gueltigkeit12 = zugriff;
            break;
          case 13:
            this.Gueltigkeit13 = zugriff;
            break;
          case 14:
            this.Gueltigkeit14 = zugriff;
            break;
          case 15:
            this.Gueltigkeit15 = zugriff;
            break;
          case 16:
            this.Gueltigkeit16 = zugriff;
            break;
          case 17:
            this.Gueltigkeit17 = zugriff;
            break;
          case 18:
            this.Gueltigkeit18 = zugriff;
            break;
          case 19:
            this.Gueltigkeit19 = zugriff;
            break;
          case 20:
            this.Gueltigkeit20 = zugriff;
            break;
          case 21:
            this.Gueltigkeit21 = zugriff;
            break;
          case 22:
            this.Gueltigkeit22 = zugriff;
            break;
          case 23:
            this.Gueltigkeit23 = zugriff;
            break;
          case 24:
            this.Gueltigkeit24 = zugriff;
            break;
          case 25:
            this.Gueltigkeit25 = zugriff;
            break;
          case 26:
            this.Gueltigkeit26 = zugriff;
            break;
          case 27:
            this.Gueltigkeit27 = zugriff;
            break;
          case 28:
            this.Gueltigkeit28 = zugriff;
            break;
          case 29:
            this.Gueltigkeit29 = zugriff;
            break;
          case 30:
            this.Gueltigkeit30 = zugriff;
            break;
          case 31:
            this.Gueltigkeit31 = zugriff;
            break;
          case 32:
            this.Gueltigkeit32 = zugriff;
            break;
          case 33:
            this.Gueltigkeit33 = zugriff;
            break;
          case 34:
            this.Gueltigkeit34 = zugriff;
            break;
          case 35:
            this.Gueltigkeit35 = zugriff;
            break;
          case 36:
            this.Gueltigkeit36 = zugriff;
            break;
          case 37:
            this.Gueltigkeit37 = zugriff;
            break;
          case 38:
            this.Gueltigkeit38 = zugriff;
            break;
          case 39:
            this.Gueltigkeit39 = zugriff;
            break;
          case 40:
            this.Gueltigkeit40 = zugriff;
            break;
          case 41:
            this.Gueltigkeit41 = zugriff;
            break;
          case 42:
            this.Gueltigkeit42 = zugriff;
            break;
          case 43:
            this.Gueltigkeit43 = zugriff;
            break;
          case 44:
            this.Gueltigkeit44 = zugriff;
            break;
          case 45:
            this.Gueltigkeit45 = zugriff;
            break;
          case 46:
            this.Gueltigkeit46 = zugriff;
            break;
          case 47:
            this.Gueltigkeit47 = zugriff;
            break;
          case 48:
            this.Gueltigkeit48 = zugriff;
            break;
          // Highest index with a case; the loops in Clear and CopyFrom stop at this same value.
          case 49:
            this.Gueltigkeit49 = zugriff;
            break;
        }
      }

      /// <summary>
      /// Reads one slot by index, mirroring SetGueltigkeit case for case. For an index outside 0 to
      /// 49 it returns eGueltigkeit.Default, the value Clear writes. GetGueltigkeit(50) therefore
      /// gives the same answer as a read of a freshly cleared slot, and the caller cannot tell the
      /// two cases apart.
      /// </summary>
      public MyGlobalEnums.eGueltigkeit GetGueltigkeit(int rolle)
      {
        switch (rolle)
        {
          case 0:
            return this.Gueltigkeit00;
          case 1:
            return this.Gueltigkeit01;
          case 2:
            return this.Gueltigkeit02;
          case 3:
            return this.Gueltigkeit03;
          case 4:
            return this.Gueltigkeit04;
          case 5:
            return this.Gueltigkeit05;
          case 6:
            return this.Gueltigkeit06;
          case 7:
            return this.Gueltigkeit07;
          case 8:
            return this.Gueltigkeit08;
          case 9:
            return this.Gueltigkeit09;
          case 10:
            return this.Gueltigkeit10;
          case 11:
            return this.Gueltigkeit11;
          case 12:
            return this.Gueltigkeit12;
          case 13:
            return this.Gueltigkeit13;
          case 14:
            return this.Gueltigkeit14;
          case 15:
            return this.Gueltigkeit15;
          case 16:
            return this.Gueltigkeit16;
          case 17:
            return this.Gueltigkeit17;
          case 18:
            return this.Gueltigkeit18;
          case 19:
            return this.Gueltigkeit19;
          case 20:
            return this.Gueltigkeit20;
          case 21:
            return this.Gueltigkeit21;
          case 22:
            return this.Gueltigkeit22;
          case 23:
            return this.Gueltigkeit23;
          case 24:
            return this.Gueltigkeit24;
          case 25:
            return this.Gueltigkeit25;
          case 26:
            return this.Gueltigkeit26;
          case 27:
            return this.Gueltigkeit27;
          case 28:
            return this.Gueltigkeit28;
          case 29:
            return this.Gueltigkeit29;
          case 30:
            return this.Gueltigkeit30;
          case 31:
            return this.Gueltigkeit31;
          case 32:
            return this.Gueltigkeit32;
          case 33:
            return this.Gueltigkeit33;
          case 34:
            return this.Gueltigkeit34;
          case 35:
            return this.Gueltigkeit35;
          case 36:
            return this.Gueltigkeit36;
          case 37:
            return this.Gueltigkeit37;
          case 38:
            return this.Gueltigkeit38;
          case 39:
            return this.Gueltigkeit39;
          case 40:
            return this.Gueltigkeit40;
          case 41:
            return this.Gueltigkeit41;
          case 42:
            return this.Gueltigkeit42;
          case 43:
            return this.Gueltigkeit43;
          case 44:
            return this.Gueltigkeit44;
          case 45:
            return this.Gueltigkeit45;
          case 46:
            return this.Gueltigkeit46;
          case 47:
            return this.Gueltigkeit47;
          case 48:
            return this.Gueltigkeit48;
          case 49:
            return this.Gueltigkeit49;
          // Fallback for every index without its own case, negative ones included.
          default:
            return MyGlobalEnums.eGueltigkeit.Default;
        }
      }

      /// <summary>
      /// Employee key of the row. The setter hands the field and the new value to SetProperty with
      /// the property name taken from nameof, so renaming the property keeps the name string in
      /// step.
      /// </summary>
      public int FkInternetMandantLohnMitarbeiterLfdNr
      {
        get => this._fkInternetMandantLohnMitarbeiterLfdNr;
        set => this.SetProperty<int>(ref this._fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(FkInternetMandantLohnMitarbeiterLfdNr));
      }

      /// <summary>
      /// With DefaultValueHandling.Include on the property, Json.NET writes Mitarbeitername even
      /// when it equals the empty string declared in DefaultValue, whatever the serializer-wide
      /// setting for default values is, so every serialized row carries the name key.
      /// </summary>
      [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
      [DefaultValue("")]
      public string Mitarbeitername
      {
        get => this._mitarbeitername;
        set => this.SetProperty<string>(ref this._mitarbeitername, value, nameof(Mitarbeitername));
      }

      /// <summary>
      /// Employee number; like the key, Clear resets it to 0 and CopyFrom copies it as a plain
      /// value. The setter leaves the type argument of SetProperty to inference instead of the
      /// explicit &lt;int&gt; used above; the call is the same.
      /// </summary>
      public int Mitarbeiternummer
      {
        get => this._mitarbeiternummer;
        set => SetProperty(ref this._mitarbeiternummer, value, nameof(Mitarbeiternummer));
      }

      /// <summary>
      /// Slot 0, the first of fifty properties that differ only in their two-digit suffix and
      /// backing field. Each is reached by index through SetGueltigkeit and GetGueltigkeit as well
      /// as by name.
      /// </summary>
      public MyGlobalEnums.eGueltigkeit Gueltigkeit00 
      { 
        get => this._gueltigkeit00; 
        // Passing nameof(Gueltigkeit00) rather than a literal keeps the name in step if the
        // property is renamed. Each slot property below repeats this pattern with its own field
        // and name, so a slot added by copying one must have all three changed.
        set => this.SetProperty(ref this._gueltigkeit00, value, nameof(Gueltigkeit00));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit01
      {
        get => this._gueltigkeit01;
        set => this.SetProperty(ref this._gueltigkeit01, value, nameof(Gueltigkeit01));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit02
      {
        get => this._gueltigkeit02;
        set => this.SetProperty(ref this._gueltigkeit02, value, nameof(Gueltigkeit02));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit03
      {
        get => this._gueltigkeit03;
        set => this.SetProperty(ref this._gueltigkeit03, value, nameof(Gueltigkeit03));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit04
      {
        get => this._gueltigkeit04;
        set => this.SetProperty(ref this._gueltigkeit04, value, nameof(Gueltigkeit04));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit05
      {
        get => this._gueltigkeit05;
        set => this.SetProperty(ref this._gueltigkeit05, value, nameof(Gueltigkeit05));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit06
      {
        get => this._gueltigkeit06;
        set => this.SetProperty(ref this._gueltigkeit06, value, nameof(Gueltigkeit06));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit07
      {
        get => this._gueltigkeit07;
        set => this.SetProperty(ref this._gueltigkeit07, value, nameof(Gueltigkeit07));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit08
      {
        get => this._gueltigkeit08;
        set => this.SetProperty(ref this._gueltigkeit08, value, nameof(Gueltigkeit08));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit09
      {
        get => this._gueltigkeit09;
        set => this.SetProperty(ref this._gueltigkeit09, value, nameof(Gueltigkeit09));
      }

      /// <summary>
      /// Slot 10, reached by SetGueltigkeit(10, ...) and GetGueltigkeit(10) as well as by this
      /// name.
      /// </summary>
      public MyGlobalEnums.eGueltigkeit Gueltigkeit10
      {
        get => this._gueltigkeit10;
        set => this.SetProperty(ref this._gueltigkeit10, value, nameof(Gueltigkeit10));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit11
      {
        get => this._gueltigkeit11;
        set => this.SetProperty(ref this._gueltigkeit11, value, nameof(Gueltigkeit11));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit12
      {
        get => this._gueltigkeit12;
        set => this.SetProperty(ref this._gueltigkeit12, value, nameof(Gueltigkeit12));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit13
      {
        get => this._gueltigkeit13;
        set => this.SetProperty(ref this._gueltigkeit13, value, nameof(Gueltigkeit13));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit14
      {
        get => this._gueltigkeit14;
        set => this.SetProperty(ref this._gueltigkeit14, value, nameof(Gueltigkeit14));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit15
      {
        get => this._gueltigkeit15;
        set => this.SetProperty(ref this._gueltigkeit15, value, nameof(Gueltigkeit15));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit16
      {
        get => this._gueltigkeit16;
        set => this.SetProperty(ref this._gueltigkeit16, value, nameof(Gueltigkeit16));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit17
      {
        get => this._gueltigkeit17;
        set => this.SetProperty(ref this._gueltigkeit17, value, nameof(Gueltigkeit17));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit18
      {
        get => this._gueltigkeit18;
        set => this.SetProperty(ref this._gueltigkeit18, value, nameof(Gueltigkeit18));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit19
      {
        get => this._gueltigkeit19;
        set => this.SetProperty(ref this._gueltigkeit19, value, nameof(Gueltigkeit19));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit20
      {
        get => this._gueltigkeit20;
        set => this.SetProperty(ref this._gueltigkeit20, value, nameof(Gueltigkeit20));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit21
      {
        get => this._gueltigkeit21;
        set => this.SetProperty(ref this._gueltigkeit21, value, nameof(Gueltigkeit21));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit22
      {
        get => this._gueltigkeit22;
        set => this.SetProperty(ref this._gueltigkeit22, value, nameof(Gueltigkeit22));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit23
      {
        get => this._gueltigkeit23;
        set => this.SetProperty(ref this._gueltigkeit23, value, nameof(Gueltigkeit23));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit24
      {
        get => this._gueltigkeit24;
        set => this.SetProperty(ref this._gueltigkeit24, value, nameof(Gueltigkeit24));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit25
      {
        get => this._gueltigkeit25;
        set => this.SetProperty(ref this._gueltigkeit25, value, nameof(Gueltigkeit25));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit26
      {
        get => this._gueltigkeit26;
        set => this.SetProperty(ref this._gueltigkeit26, value, nameof(Gueltigkeit26));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit27
      {
        get => this._gueltigkeit27;
        set => this.SetProperty(ref this._gueltigkeit27, value, nameof(Gueltigkeit27));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit28
      {
        get => this._gueltigkeit28;
        set => this.SetProperty(ref this._gueltigkeit28, value, nameof(Gueltigkeit28));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit29
      {
        get => this._gueltigkeit29;
        set => this.SetProperty(ref this._gueltigkeit29, value, nameof(Gueltigkeit29));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit30
      {
        get => this._gueltigkeit30;
        set => this.SetProperty(ref this._gueltigkeit30, value, nameof(Gueltigkeit30));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit31
      {
        get => this._gueltigkeit31;
        set => this.SetProperty(ref this._gueltigkeit31, value, nameof(Gueltigkeit31));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit32
      {
        get => this._gueltigkeit32;
        set => this.SetProperty(ref this._gueltigkeit32, value, nameof(Gueltigkeit32));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit33
      {
        get => this._gueltigkeit33;
        set => this.SetProperty(ref this._gueltigkeit33, value, nameof(Gueltigkeit33));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit34
      {
        get => this._gueltigkeit34;
        set => this.SetProperty(ref this._gueltigkeit34, value, nameof(Gueltigkeit34));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit35
      {
        get => this._gueltigkeit35;
        set => this.SetProperty(ref this._gueltigkeit35, value, nameof(Gueltigkeit35));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit36
      {
        get => this._gueltigkeit36;
        set => this.SetProperty(ref this._gueltigkeit36, value, nameof(Gueltigkeit36));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit37
      {
        get => this._gueltigkeit37;
        set => this.SetProperty(ref this._gueltigkeit37, value, nameof(Gueltigkeit37));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit38
      {
        get => this._gueltigkeit38;
        set => this.SetProperty(ref this._gueltigkeit38, value, nameof(Gueltigkeit38));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit39
      {
        get => this._gueltigkeit39;
        set => this.SetProperty(ref this._gueltigkeit39, value, nameof(Gueltigkeit39));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit40
      {
        get => this._gueltigkeit40;
        set => this.SetProperty(ref this._gueltigkeit40, value, nameof(Gueltigkeit40));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit41
      {
        get => this._gueltigkeit41;
        set => this.SetProperty(ref this._gueltigkeit41, value, nameof(Gueltigkeit41));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit42
      {
        get => this._gueltigkeit42;
        set => this.SetProperty(ref this._gueltigkeit42, value, nameof(Gueltigkeit42));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit43
      {
        get => this._gueltigkeit43;
        set => this.SetProperty(ref this._gueltigkeit43, value, nameof(Gueltigkeit43));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit44
      {
        get => this._gueltigkeit44;
        set => this.SetProperty(ref this._gueltigkeit44, value, nameof(Gueltigkeit44));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit45
      {
        get => this._gueltigkeit45;
        set => this.SetProperty(ref this._gueltigkeit45, value, nameof(Gueltigkeit45));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit46
      {
        get => this._gueltigkeit46;
        set => this.SetProperty(ref this._gueltigkeit46, value, nameof(Gueltigkeit46));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit47
      {
        get => this._gueltigkeit47;
        set => this.SetProperty(ref this._gueltigkeit47, value, nameof(Gueltigkeit47));
      }

      public MyGlobalEnums.eGueltigkeit Gueltigkeit48
      {
        get => this._gueltigkeit48;
        set => this.SetProperty(ref this._gueltigkeit48, value, nameof(Gueltigkeit48));
      }

      /// <summary>
      /// Last slot, index 49, which is why Clear and CopyFrom loop while rolle &lt;= 49. A slot
      /// added after this one would need its own case in both switches and a higher bound in both
      /// loops.
      /// </summary>
      public MyGlobalEnums.eGueltigkeit Gueltigkeit49
      {
        get => this._gueltigkeit49;
        set => this.SetProperty(ref this._gueltigkeit49, value, nameof(Gueltigkeit49));
      }
    }
  }
}
