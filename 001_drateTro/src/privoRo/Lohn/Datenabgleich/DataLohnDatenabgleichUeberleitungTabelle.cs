/*
 * Describes one mapping entry for the data matching: its key, the Mandant group and data source it
 * belongs to, names in five languages, a source and a target data type, and an optional special
 * function. Clear and CopyFrom cover the same eleven values, including the five inherited
 * Bezeichnung texts, so both methods must change together when a property is added. The two static
 * tables supply value and label pairs over the data types and the special functions.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Datenabgleich
{
  public class DataLohnDatenabgleichUeberleitungTabelle : BindableBaseBezeichnung
  {
    /// <summary>
    /// The members take implicit values 0 to 8 in declaration order, so Keine is 0 and equals
    /// default(eSonderfunktion). This enum is separate from
    /// DataLohnDatenabgleichFeldBridalor.eSonderfunktion, which the employee field catalogue uses,
    /// and the member names differ (Konfession there, Religion here), so parsing a name from one
    /// enum into the other fails for such members.
    /// </summary>
    public enum eSonderfunktion
    {
      Keine,
      Geschlecht,
      Abteilungsnumer,
      Grupennummer,
      Kostenstelle,
      Krankenkasse,
      Familienstand,
      Nationalitaet,
      Religion
    }

    /// <summary>
    /// Every instance starts in the cleared state.
    /// </summary>
    public DataLohnDatenabgleichUeberleitungTabelle()
      : base()
    {
      Clear();
    }
    /// <summary>
    /// Not virtual. It resets the three keys to 0, all five inherited names to empty strings and
    /// both data types to Unbekannt.
    /// </summary>
    public void Clear()
    {
      BridalorDatenabgleichUeberleitungTabelleLfdNr = 0;
      FkBridalorMandantGruppeLfdNr = 0;
      FkBridalorDatenabgleichDatenquelleLfdNr = 0;
      BezeichnungDeutsch = "";
      BezeichnungEnglisch = "";
      BezeichnungFranzoesisch = "";
      BezeichnungItalienisch = "";
      BezeichnungNiederlaendisch = "";
      // Unbekannt matches the first TableDatentyp entry, whose labels are empty.
      DatentypQuelle = DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt;
      DatentypZiel = DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt;
      Sonderfunktion = eSonderfunktion.Keine;
    }

    /// <summary>
    /// A null source clears the target. Otherwise every value that Clear resets is copied in the
    /// same order, so a new property needs a line in both methods.
    /// </summary>
    public void CopyFrom(DataLohnDatenabgleichUeberleitungTabelle source)
    {
      if (source == null)
      {
        Clear(); return;
      }
      // The key is copied as well, so the target becomes a duplicate of the same entry and not a
      // new one.
      BridalorDatenabgleichUeberleitungTabelleLfdNr = source.BridalorDatenabgleichUeberleitungTabelleLfdNr;
      FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
      FkBridalorDatenabgleichDatenquelleLfdNr = source.FkBridalorDatenabgleichDatenquelleLfdNr;
      BezeichnungDeutsch = source.BezeichnungDeutsch;
      BezeichnungEnglisch = source.BezeichnungEnglisch;
      BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
      BezeichnungItalienisch = source.BezeichnungItalienisch;
      BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
      DatentypQuelle = source.DatentypQuelle;
      DatentypZiel = source.DatentypZiel;
      Sonderfunktion = source.Sonderfunktion;
    }

    #region Eigenschaften

    private int bridalorDatenabgleichUeberleitungTabelleLfdNr;
    public int BridalorDatenabgleichUeberleitungTabelleLfdNr
    {
      get
      {
        return bridalorDatenabgleichUeberleitungTabelleLfdNr;
      }
      set
      {
        this.SetProperty(ref bridalorDatenabgleichUeberleitungTabelleLfdNr, value, nameof(BridalorDatenabgleichUeberleitungTabelleLfdNr));
      }
    }

    private int fkBridalorMandantGruppeLfdNr;
    public int FkBridalorMandantGruppeLfdNr
    {
      get
      {
        return fkBridalorMandantGruppeLfdNr;
      }
      set
      {
        this.SetProperty(ref fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr));
      }
    }

    private int fkBridalorDatenabgleichDatenquelleLfdNr;
    public int FkBridalorDatenabgleichDatenquelleLfdNr
    {
      get
      {
        return fkBridalorDatenabgleichDatenquelleLfdNr;
      }
      set
      {
        this.SetProperty(ref fkBridalorDatenabgleichDatenquelleLfdNr, value, nameof(FkBridalorDatenabgleichDatenquelleLfdNr));
      }
    }

    /// <summary>
    /// Source and target type use the eDatentyp enum of DataLohnDatenabgleichFeldBridalor, so they
    /// can be compared directly with the Datentyp of an entry in the field catalogue.
    /// </summary>
    DataLohnDatenabgleichFeldBridalor.eDatentyp datentypQuelle;
    public DataLohnDatenabgleichFeldBridalor.eDatentyp DatentypQuelle
    {
      get
      {
        return datentypQuelle;
      }
      set
      {
        this.SetProperty(ref datentypQuelle, value, nameof(DatentypQuelle));
      }
    }

    DataLohnDatenabgleichFeldBridalor.eDatentyp datentypZiel;
    public DataLohnDatenabgleichFeldBridalor.eDatentyp DatentypZiel
    {
      get
      {
        return datentypZiel;
      }
      set
      {
        this.SetProperty(ref datentypZiel, value, nameof(DatentypZiel));
      }
    }

    /// <summary>
    /// Stored as the enum itself. Newtonsoft.Json writes enums as their numbers unless a string
    /// converter is configured, so reordering the members of eSonderfunktion would change the
    /// meaning of stored values.
    /// </summary>
    eSonderfunktion sonderfunktion;
    public eSonderfunktion Sonderfunktion
    {
      get
      {
        return sonderfunktion;
      }
      set
      {
        this.SetProperty(ref sonderfunktion, value, nameof(Sonderfunktion));
      }
    }

    /// <summary>
    /// Each access returns a new list of five entries: Unbekannt with empty labels, then bool,
    /// decimal, int and string, whose German and English labels are the same C# type keywords.
    /// Datum, which the field catalogue uses, is not among the values offered.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public static List<DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>> TableDatentyp => new List<DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>>()
    {
      new DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>()
      {
        Wert=DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt, BezeichnungDeutsch="", BezeichnungEnglisch=""  
      },
      new DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>()
      {
        Wert=DataLohnDatenabgleichFeldBridalor.eDatentyp.Boolean, BezeichnungDeutsch="bool", BezeichnungEnglisch="bool"  
      },
      new DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>()
      {
        Wert=DataLohnDatenabgleichFeldBridalor.eDatentyp.Dezimalzahl,  BezeichnungDeutsch="decimal", BezeichnungEnglisch="decimal" 
      },
      new DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>()
      {
        Wert=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,  BezeichnungDeutsch="int", BezeichnungEnglisch="int"  
      },
      new DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>()
      {
        Wert=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette,  BezeichnungDeutsch="string", BezeichnungEnglisch="string"
      }
    };

    /// <summary>
    /// Lists all nine eSonderfunktion members sorted by German label, not by enum value, so a list
    /// index does not equal the enum value. For example, Religion is 8 in the enum but sits at
    /// index 5 here under the label Konfession.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public static List<DataCombobox<eSonderfunktion>> TableSonderfunktion => new List<DataCombobox<eSonderfunktion>>()
    {
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Keine,           BezeichnungDeutsch="",                  BezeichnungEnglisch=""                    },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Abteilungsnumer, BezeichnungDeutsch="Abteilungsnummer",   BezeichnungEnglisch="Department number"   },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Familienstand,   BezeichnungDeutsch="Familienstand",      BezeichnungEnglisch="Marital status"      },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Geschlecht,      BezeichnungDeutsch="Geschlecht",         BezeichnungEnglisch="Gender"              },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Grupennummer,    BezeichnungDeutsch="Gruppennummer",      BezeichnungEnglisch="Group number"        },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Religion,        BezeichnungDeutsch="Konfession",         BezeichnungEnglisch="Denomination"        },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Kostenstelle,    BezeichnungDeutsch="Kostenstelle",       BezeichnungEnglisch="Cost center"         },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Krankenkasse,    BezeichnungDeutsch="Krankenkasse",       BezeichnungEnglisch="Health insurance"    },
      new DataCombobox<eSonderfunktion>() { Wert=eSonderfunktion.Nationalitaet,   BezeichnungDeutsch="Nationalität",        BezeichnungEnglisch="Nationality"         }
    };
    #endregion
  }
}
