/*
 * Holds one employee master-data record for the data matching: it extends the inherited record
 * with a record key, the number of the data source it belongs to and five free-text group values,
 * and it publishes a catalogue of the fields that can be matched. Clear and CopyFrom each run the
 * base version first and then handle the seven values declared here, so one reset or copy covers
 * both levels. Every setter passes its value to the inherited SetProperty helper together with the
 * property name taken by nameof. TableFeldliste is static and describes each field by property
 * name, German label, data type and optional special lookup, with no link to any instance.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Datenabgleich
{
  /// <summary>
  /// Every other stored value comes from DataLohnMandantMitarbeiterDatevStamm, as does the virtual
  /// Clear that this class overrides; the members added here are only the two integer keys and
  /// Gruppe01 to Gruppe05.
  /// </summary>
  public class DataLohnDatenabgleichMitarbeiterstammdaten: DataLohnMandantMitarbeiterDatevStamm
	{
    /// <summary>
    /// Key of this record; it is 0 after construction and after every Clear, and CopyFrom
    /// overwrites it with the key of the source.
    /// </summary>
    private int bridalorDatenabgleichMitarbeiterstammdatenLfdNr;

    /// <summary>
    /// Number of the data source this record belongs to; like the record key it is 0 after Clear
    /// and is carried over by CopyFrom.
    /// </summary>
    private int fkBridalorDatenabgleichDatenquelleLfdNr;

    /// <summary>
    /// The base constructor runs first and Clear runs afterwards, so a new instance starts with
    /// both keys at 0 and all five group strings set to empty text instead of null.
    /// </summary>
    public DataLohnDatenabgleichMitarbeiterstammdaten()
      : base()
    {
      // Clear is virtual, so this call runs the override below, which first resets the inherited
      // values through base.Clear.
      Clear();
    }
    /// <summary>
    /// Resets the record in two steps: base.Clear handles the inherited values, then the
    /// assignments below reset what this class adds. Reusing an instance through this method keeps
    /// both levels reset together, which resetting single properties by hand does not.
    /// </summary>
    public override void Clear()
    {
      // This must stay the first step so that every base value is reset before the derived values
      // are set.
      base.Clear();

      // Each assignment goes through the property setter and therefore through SetProperty, not
      // straight to the backing field.
      BridalorDatenabgleichMitarbeiterstammdatenLfdNr = 0;
      FkBridalorDatenabgleichDatenquelleLfdNr = 0;
      // Empty string, not null: code that reads a group value after a reset gets "", so for
      // example Gruppe03.Length is 0 instead of throwing.
      Gruppe01 = "";
      Gruppe02 = "";
      Gruppe03 = "";
      Gruppe04 = "";
      Gruppe05 = "";
    }

    /// <summary>
    /// Copies every value from source into this instance: the inherited ones through base.CopyFrom
    /// and the seven declared here by plain assignment. This is an overload that takes the derived
    /// type, not an override. Overload resolution uses the static type, so a call made through a
    /// variable typed as the base class cannot reach it and leaves the keys and groups untouched.
    /// </summary>
    public void CopyFrom(DataLohnDatenabgleichMitarbeiterstammdaten source)
    {
      // A null source counts as an empty record. The target is cleared instead of throwing, so
      // CopyFrom(null) gives the same state as a fresh instance.
      if (source == null)
      {
        Clear(); return;
      }
      // Runs before the assignments below. The strings are assigned by reference, and because
      // strings are immutable the two records share no mutable state through the groups.
      base.CopyFrom(source);
      // The record key is copied too, so the target becomes an exact duplicate of the same record,
      // key included, and not a new record with a key of its own.
      BridalorDatenabgleichMitarbeiterstammdatenLfdNr = source.BridalorDatenabgleichMitarbeiterstammdatenLfdNr;
      FkBridalorDatenabgleichDatenquelleLfdNr = source.FkBridalorDatenabgleichDatenquelleLfdNr;
      Gruppe01 = source.Gruppe01;
      Gruppe02 = source.Gruppe02;
      Gruppe03 = source.Gruppe03;
      Gruppe04 = source.Gruppe04;
      Gruppe05 = source.Gruppe05;

    }

    #region Eigenschaften

    /// <summary>
    /// The getter returns the backing field directly. The setter hands the value to SetProperty
    /// with the name from nameof, so renaming the property keeps the name that is passed in step.
    /// </summary>
    public int BridalorDatenabgleichMitarbeiterstammdatenLfdNr
    {
      get
      {
        return bridalorDatenabgleichMitarbeiterstammdatenLfdNr;
      }
      set
      {
        this.SetProperty(ref this.bridalorDatenabgleichMitarbeiterstammdatenLfdNr, value, nameof(BridalorDatenabgleichMitarbeiterstammdatenLfdNr));
      }
    }

    /// <summary>
    /// Same pattern for the data-source number. The setter itself checks nothing, so any int,
    /// negatives included, reaches SetProperty as given.
    /// </summary>
    public int FkBridalorDatenabgleichDatenquelleLfdNr
    {
      get
      {
        return fkBridalorDatenabgleichDatenquelleLfdNr;
      }
      set
      {
        this.SetProperty(ref this.fkBridalorDatenabgleichDatenquelleLfdNr, value, nameof(FkBridalorDatenabgleichDatenquelleLfdNr));
      }
    }

    /// <summary>
    /// The group backing fields sit next to their properties, unlike the two key fields declared at
    /// the top. As string fields they start as null until the constructor's call to Clear sets them
    /// to "".
    /// </summary>
    private string gruppe01;
    /// <summary>
    /// Gruppe01 to Gruppe05 are plain strings, and their setters set no rule on length or content.
    /// The field catalogue lists them under the labels Gruppe 1 to Gruppe 5 with the type
    /// Zeichenkette.
    /// </summary>
    public string Gruppe01
    {
      get
      {
        return gruppe01;
      }
      set
      {
        this.SetProperty(ref this.gruppe01, value, nameof(Gruppe01));
      }
    }

    private string gruppe02;
    public string Gruppe02
    {
      get
      {
        return gruppe02;
      }
      set
      {
        this.SetProperty(ref this.gruppe02, value, nameof(Gruppe02));
      }
    }

    private string gruppe03;
    public string Gruppe03
    {
      get
      {
        return gruppe03;
      }
      set
      {
        this.SetProperty(ref this.gruppe03, value, nameof(Gruppe03));
      }
    }

    private string gruppe04;
    public string Gruppe04
    {
      get
      {
        return gruppe04;
      }
      set
      {
        this.SetProperty(ref this.gruppe04, value, nameof(Gruppe04));
      }
    }

    private string gruppe05;
    public string Gruppe05
    {
      get
      {
        return gruppe05;
      }
      set
      {
        this.SetProperty(ref this.gruppe05, value, nameof(Gruppe05));
      }
    }

    /// <summary>
    /// Static catalogue of the fields that can be matched. Each entry pairs a Feldname with a
    /// German label, an eDatentyp and, where one is set, an eSonderfunktion. For Gruppe01 to
    /// Gruppe05 the Feldname is exactly the name of a property declared in this class. Every entry
    /// with a Sonderfunktion other than Keine has the type Integer. KonfessionNummerEhegatte and
    /// KonfessionNummerMitarbeiter share the Konfession function, while KrankenkasseBetriebsnummer
    /// has the type Integer with no function at all.
    /// </summary>
    public static List<DataLohnDatenabgleichFeldBridalor> TableFeldliste
    {
      get
      {
        // The getter builds a new list with new entry objects on every access. Callers may sort or
        // edit the result without affecting other callers, but each read allocates the whole
        // catalogue again, so a loop should read it once into a local. Entries that do not set
        // Sonderfunktion keep the value that DataLohnDatenabgleichFeldBridalor gives by default.
        return new List<DataLohnDatenabgleichFeldBridalor>()
        {
          new DataLohnDatenabgleichFeldBridalor()
          {
            // The first entry is blank: empty name and label, type Unbekannt and Sonderfunktion
            // Keine. Code that looks up a property by Feldname while walking the list must skip
            // this entry or handle the empty name.
            Feldname="",
            Feldbezeichnung="",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Keine
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="DatumA1BescheinigungBis",
            Feldbezeichnung="A1 Bescheinigung bis",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Abteilungsnummer",
            Feldbezeichnung="Abteilungsnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Abteilung
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="AkademischerGrad",
            Feldbezeichnung="akademischer Grad",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="DatumArbeitserlaubnisBis",
            Feldbezeichnung="Arbeitserlaubnis bis",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="DatumAufenthaltserlaubnisBis",
            Feldbezeichnung="Aufenthaltserlaubnis bis",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Austritt",
            Feldbezeichnung="Austritt",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BankverbindungBic",
            Feldbezeichnung="BIC",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BankverbindungInhaber",
            Feldbezeichnung="Bankkontoinhaber",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BeitragsgruppenschluesselKv",
            Feldbezeichnung="BGS Krankenversicherung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BeitragsgruppenschluesselRv",
            Feldbezeichnung="BGS Rentenversicherung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BeitragsgruppenschluesselPv",
            Feldbezeichnung="BGS Pflegeversicherung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BeitragsgruppenschluesselAv",
            Feldbezeichnung="BGS Arbeitslosenversicherung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Berufsbezeichnung",
            Feldbezeichnung="Berufsbezeichnung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BetrieblichePersonalnummer",
            Feldbezeichnung="Betriebliche Personalnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Eintritt",
            Feldbezeichnung="Eintritt",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Ersteintrittsdatum",
            Feldbezeichnung="Ersteintrittsdatum",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Familienname",
            Feldbezeichnung="Familienname",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="FamilienstandNummer",
            Feldbezeichnung="Familienstand",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Familienstand
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Geburtsdatum",
            Feldbezeichnung="Geburtsdatum",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="GeburtslandLfdNr",
            Feldbezeichnung="Geburtsland",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Geburtsland
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Geburtsname",
            Feldbezeichnung="Geburtsname",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Geburtsort",
            Feldbezeichnung="Geburtsort",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="GeschlechtLfdNr",
            Feldbezeichnung="Geschlecht",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Geschlecht
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Gruppe01",
            Feldbezeichnung="Gruppe 1",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Gruppe02",
            Feldbezeichnung="Gruppe 2",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Gruppe03",
            Feldbezeichnung="Gruppe 3",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Gruppe04",
            Feldbezeichnung="Gruppe 4",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Gruppe05",
            Feldbezeichnung="Gruppe 5",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Hausnummer",
            Feldbezeichnung="Hausnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="BankverbindungIban",
            Feldbezeichnung="IBAN",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Identifikationsnummer",
            Feldbezeichnung="Identifikationsnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="IsKeinZusatzbeitragManuell",
            Feldbezeichnung="Kein Zusatzbeitrag",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Boolean
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Kinderfreibetrag",
            Feldbezeichnung="Kinderfreibetrag",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Dezimalzahl
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KonfessionNummerEhegatte",
            Feldbezeichnung="Konfession Ehegatte",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Konfession
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KonfessionNummerMitarbeiter",
            Feldbezeichnung="Konfession Mitarbeiter",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Konfession
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KrankenkasseBeitragskontonummer",
            Feldbezeichnung="Krankenkasse Beitragskonto",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KrankenkasseBetriebsnummer",
            Feldbezeichnung="Krankenkasse Betriebsnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KrankenkasseBezeichnung",
            Feldbezeichnung="Krankenkasse Bezeichnung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="KrankenkasseGeschaeftsstelle",
            Feldbezeichnung="Krankenkasse Geschäftsstelle",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Krankenkasse
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="WohnortLandLfdNr",
            Feldbezeichnung="Land (Wohnort)",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Wohnland
          },
          new DataLohnDatenabgleichFeldBridalor() 
          { 
            Feldname="LeistungsgruppeStatistischeAemter",
            Feldbezeichnung="Leistungsgruppe (Statistik)",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Leistungsgruppe
          },
          new DataLohnDatenabgleichFeldBridalor()
          { 
            Feldname="Mitarbeitergruppennnummer",
            Feldbezeichnung="Mitarbeitergruppe",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Mitarbeitergruppe
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Mitarbeiternummer",
            Feldbezeichnung="Mitarbeiternummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Ort",
            Feldbezeichnung="Ort",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Postleitzahl",
            Feldbezeichnung="Postleitzahl",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Sozialversicherungsnummer",
            Feldbezeichnung="Sozialversicherungsnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="StaatsangehoerigkeitLfdNr",
            Feldbezeichnung="Staatsangehörigkeit",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Staatsangehoerigkeit
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Stammkostenstellennummer",
            Feldbezeichnung="Stammkostenstelle",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="StandardentlohnungNummer",
            Feldbezeichnung="Standardentlohnung",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Standardentlohnung
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Steuerklasse",
            Feldbezeichnung="Steuerklasse",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="SteuerklasseFaktor",
            Feldbezeichnung="Steuerklasse Faktor",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Dezimalzahl
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="StrassePostfach",
            Feldbezeichnung="Strasse",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="DatumStudienbescheinigungBis",
            Feldbezeichnung="Studienbescheinigung bis",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="TaetigkeitsschluesselNummer",
            Feldbezeichnung="Tätigkeitsschlüssel",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Taetigkeitsschluessel
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Todestag",
            Feldbezeichnung="Todestag",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Datum
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="VersorgungswerkMitgliedsnummer",
            Feldbezeichnung="Versorgungswerk Mitgliedsnummer",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="VersorgungswerkNummer",
            Feldbezeichnung="Versorgungswerk Nummer (Bezeichnung)",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="Vorname",
            Feldbezeichnung="Vorname",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette
          },
          new DataLohnDatenabgleichFeldBridalor()
          {
            Feldname="VorsatzwortLfdNr",
            Feldbezeichnung="Vorsatzwort",
            Datentyp=DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer,
            Sonderfunktion=DataLohnDatenabgleichFeldBridalor.eSonderfunktion.Vorsatzwort
          },
        };
      }
    }

    #endregion
  }
}
