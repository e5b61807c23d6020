/*
 * Holds one receipt of a company event as a bindable object: several running numbers, a
 * description, a date, gross and net amounts, a reverse-charge VAT rate, a category and a Guid.
 * Each setter goes through the base class's SetProperty. The constructor calls Clear, so a new
 * instance starts with zeros, empty text, DateTime.MinValue, Unbekannt, Guid.Empty and "blank16".
 * CopyFrom assigns every field from a source or, for a list, from its first entry; null or empty
 * input clears instead. The static TableKategorieBeleg supplies one selection entry per category,
 * each with a key built from the enum member's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Betriebsveranstaltung;

/// <summary>
/// Beleg zu einer Betriebsveranstaltung
/// </summary>
public class DataBridalorBetriebsveranstaltungBeleg : BindableBase, IImageDelete
{
    #region Eigenschaftswerte

    #region Eigenschaftswert - bitone - BridalorBetriebsveranstaltungBelegLfdNr
    /// <summary>
    /// After Clear it is 0, and CopyFrom takes it over from the source unchanged.
    /// </summary>
    private int _bridalorBetriebsveranstaltungBelegLfdNr;
    /// <summary>
    /// Alte Laufende Nummer vom Datensatz 
    /// </summary>
    public int BridalorBetriebsveranstaltungBelegLfdNr
    {
    	get => _bridalorBetriebsveranstaltungBelegLfdNr;
    	set => SetProperty(ref _bridalorBetriebsveranstaltungBelegLfdNr, value);
    }
    #endregion

    #region Eigenschaftswert - bitone - FkBridalorBetriebsveranstaltungLfdNr
    /// <summary>
    /// Plain int link value that this class never checks. It is 0 after Clear.
    /// </summary>
    private int _fkBridalorBetriebsveranstaltungLfdNr;
    /// <summary>
    /// Laufende Nummer von der Kopfsatztabelle vom Datensatz
    /// </summary>
    public int FkBridalorBetriebsveranstaltungLfdNr
    {
    	get => _fkBridalorBetriebsveranstaltungLfdNr;
    	set => SetProperty(ref _fkBridalorBetriebsveranstaltungLfdNr, value);
    }
    #endregion

    #region Eigenschaftswert - bitone - FkBridalorMandantGruppeLfdNr
    private int _fkBridalorMandantGruppeLfdNr;
    /// <summary>
    /// Laufende Nummer von der Kopfsatztabelle vom Datensatz
    /// </summary>
    public int FkBridalorMandantGruppeLfdNr
    {
    	get => _fkBridalorMandantGruppeLfdNr;
    	set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
    }
    #endregion

    #region Eigenschaftswert - bitone - FkAblageFileLfdNr
    private int _fkAblageFileLfdNr;
    /// <summary>
    /// Laufende Nummer von der Ablage_File (DMS) vom Datensatz
    /// </summary>
    public int FkAblageFileLfdNr
    {
    	get => _fkAblageFileLfdNr;
    	set => SetProperty(ref _fkAblageFileLfdNr, value);
    }
    #endregion

    #region Eigenschaftswert - bitone - FkLohnPersonalakteStichwortPostartLfdNr
    private int _fkLohnPersonalakteStichwortPostartLfdNr;
    /// <summary>
    /// Laufende Nummer von der Lohn_Personalakte_StichwortPostart
    /// </summary>
    public int FkLohnPersonalakteStichwortPostartLfdNr
    {
    	get => _fkLohnPersonalakteStichwortPostartLfdNr;
    	set => SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value);
    }
    #endregion

    #region Eigenschaftswert - texttiny - Beschreibung
    /// <summary>
    /// Empty by default. Json.NET fills in "" when the JSON lacks this key, because of
    /// DefaultValueHandling.Populate.
    /// </summary>
    private string _beschreibung = "";
    /// <summary>
    /// Beschreibung
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string Beschreibung
    {
    	get => _beschreibung;
    	set => SetProperty(ref _beschreibung, value);
    }
    #endregion

    #region Eigenschaftswert - date - Datum
    /// <summary>
    /// DateTime cannot be null, so Clear marks an unset date with DateTime.MinValue.
    /// </summary>
    private DateTime _datum;
    /// <summary>
    /// Datum vom Beleg
    /// </summary>
    public DateTime Datum
    {
    	get => _datum;
    	set => SetProperty(ref _datum, value);
    }
    #endregion

    #region Eigenschaftswert - boolimage - ImageDelete
    /// <summary>
    /// The "" initializer lasts only until the constructor's Clear sets "blank16", which is also
    /// the Json.NET default for a missing key.
    /// </summary>
    private string _imageDelete = "";
    /// <summary>
    /// Image für Delete-Button
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("blank16")]
    public string ImageDelete
    {
    	get => _imageDelete;
    	set => SetProperty(ref _imageDelete, value);
    }
    #endregion

    #region Eigenschaftswert - money - BetragBrutto
    /// <summary>
    /// Gross and net are stored independently. This class computes neither from the other nor from
    /// UstSatzReverseCharge.
    /// </summary>
    private decimal _betragBrutto;
    /// <summary>
    /// Brutto Betrag vom Beleg
    /// </summary>
    public decimal BetragBrutto
    {
    	get => _betragBrutto;
    	set => SetProperty(ref _betragBrutto, value);
    }
    #endregion

    #region Eigenschaftswert - money - BetragNetto
    private decimal _betragNetto;
    /// <summary>
    /// Netto Betrag vom Beleg
    /// </summary>
    public decimal BetragNetto
    {
    	get => _betragNetto;
    	set => SetProperty(ref _betragNetto, value);
    }
    #endregion

    #region Eigenschaftswert - money - UstSatzReverseCharge
    /// <summary>
    /// Stored as entered. This class does no calculation with it and does not fix whether it holds
    /// a percentage or a fraction.
    /// </summary>
    private decimal _ustSatzReverseCharge;
    /// <summary>
    /// USt Satz vom Brutto Beitrag für Reverse Charge
    /// </summary>
    public decimal UstSatzReverseCharge
    {
    	get => _ustSatzReverseCharge;
    	set => SetProperty(ref _ustSatzReverseCharge, value);
    }
    #endregion

    #region Eigenschaftswert - enum - KategorieBeleg
    /// <summary>
    /// Unbekannt is declared first, so it has the value 0; default(eKategorieBeleg) and Clear both
    /// give Unbekannt. Values follow declaration order, so inserting a member in the middle shifts
    /// the numbers of all later members, which matters wherever the category is stored as a number.
    /// </summary>
    public enum eKategorieBeleg
    {
    	Unbekannt,
    	Bewirtung,
    	BewirtungNurMitarbeiter,
    	BewirtungNurExterneTeilnehmer,
    	Kuenstlersozialversicherung,
    	KuenstlersozialversicherungNurMitarbeiter,
    	KuenstlersozialversicherungNurExterneTeilnehmer,
    	SonstigeKosten,
    	SonstigeKostenNurMitarbeiter,
    	SonstigeKostenNurExterneTeilnehmer,
    	Weiterberechnung,
    	WeiterberechnungNurMitarbeiter,
    	WeiterberechnungNurExterneTeilnehmer,
    	Veranstaltungsdokumentation,
    }
    private eKategorieBeleg _kategorieBeleg;
    /// <summary>
    /// Kategorie das Beleg
    /// </summary>
    public eKategorieBeleg KategorieBeleg
    {
    	get => _kategorieBeleg;
    	set => SetProperty(ref _kategorieBeleg, value);
    }
    #endregion

    #region Eigenschaftswert - guid - BelegId
    /// <summary>
    /// Guid.Empty after Clear. This class never generates a new Guid itself.
    /// </summary>
    private Guid _belegId;
    public Guid BelegId
    {
    	get => _belegId;
    	set => SetProperty(ref _belegId, value);
    }
    #endregion

    #region Table liefern
    /// <summary>
    /// Alle Datensätze in einer Datengrid-Tabelle anzeigen
    /// </summary>
    public static List<DataCombobox<eKategorieBeleg>> TableKategorieBeleg
    {
    	get
    	{
    		// Each BezeichnungKey comes from the enum name through string interpolation; for
    		// example, Bewirtung gives "Combobox-Bewirtung". Renaming a member therefore changes
    		// its key.
    		return
    		[
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.Unbekannt, BezeichnungKey = $"Combobox-{eKategorieBeleg.Unbekannt}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.Bewirtung, BezeichnungKey = $"Combobox-{eKategorieBeleg.Bewirtung}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.BewirtungNurMitarbeiter, BezeichnungKey = $"Combobox-{eKategorieBeleg.BewirtungNurMitarbeiter}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.BewirtungNurExterneTeilnehmer, BezeichnungKey = $"Combobox-{eKategorieBeleg.BewirtungNurExterneTeilnehmer}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.Kuenstlersozialversicherung, BezeichnungKey = $"Combobox-{eKategorieBeleg.Kuenstlersozialversicherung}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.KuenstlersozialversicherungNurMitarbeiter, BezeichnungKey = $"Combobox-{eKategorieBeleg.KuenstlersozialversicherungNurMitarbeiter}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.KuenstlersozialversicherungNurExterneTeilnehmer, BezeichnungKey = $"Combobox-{eKategorieBeleg.KuenstlersozialversicherungNurExterneTeilnehmer}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.SonstigeKosten, BezeichnungKey = $"Combobox-{eKategorieBeleg.SonstigeKosten}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.SonstigeKostenNurMitarbeiter, BezeichnungKey = $"Combobox-{eKategorieBeleg.SonstigeKostenNurMitarbeiter}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.SonstigeKostenNurExterneTeilnehmer, BezeichnungKey = $"Combobox-{eKategorieBeleg.SonstigeKostenNurExterneTeilnehmer}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.Weiterberechnung, BezeichnungKey = $"Combobox-{eKategorieBeleg.Weiterberechnung}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.WeiterberechnungNurMitarbeiter, BezeichnungKey = $"Combobox-{eKategorieBeleg.WeiterberechnungNurMitarbeiter}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.WeiterberechnungNurExterneTeilnehmer, BezeichnungKey = $"Combobox-{eKategorieBeleg.WeiterberechnungNurExterneTeilnehmer}"},
    			new DataCombobox<eKategorieBeleg>(){Wert = eKategorieBeleg.Veranstaltungsdokumentation, BezeichnungKey = $"Combobox-{eKategorieBeleg.Veranstaltungsdokumentation}"},
    		];
    	}
    }
    #endregion
    #endregion

    #region Constructor

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DataBridalorBetriebsveranstaltungBeleg()
    {
    	// Sets every property to its default through the setters, so a new object matches a
    	// cleared one.
    	Clear();
    }

    #endregion Constructor
    #region Daten setzen

    /// <summary>
    /// Alle Eigenschaften der Klasse auf ihren Default zurücksetzen
    /// </summary>
    public void Clear()
    {
    	// Covers every stored property, so after this call no value from an earlier use of the
    	// object remains.
    	BridalorBetriebsveranstaltungBelegLfdNr   = 0;
    	FkBridalorBetriebsveranstaltungLfdNr      = 0;
    	FkBridalorMandantGruppeLfdNr              = 0;
    	FkAblageFileLfdNr                         = 0;
    	FkLohnPersonalakteStichwortPostartLfdNr   = 0;
    	Beschreibung                              = "";
    	Datum                                     = DateTime.MinValue;
    	BetragBrutto                              = 0.00m;
    	BetragNetto                               = 0.00m;
    	UstSatzReverseCharge                      = 0.00m;
    	// Unbekannt is the neutral category and equals the enum's zero value.
    	KategorieBeleg                            = eKategorieBeleg.Unbekannt;
    	BelegId                                   = Guid.Empty;
    	// Same value as the JSON DefaultValue on ImageDelete.
    	ImageDelete                               = "blank16";
    }


    /// <summary>
    /// Alle Eigenschaften der Klasse mit den passenden Werten aus der Eingabe Klasse setzen
    /// </summary>
    /// <param name="source">Datenquelle</param>
    public void CopyFrom(DataBridalorBetriebsveranstaltungBeleg source)
    {
    	// A null source clears this object rather than throwing.
    	if (source == null)
    	{
    		Clear();
    		return;
    	}
    	// All copied values are value types or strings, so the copy shares no changeable
    	// sub-object with the source.
    	BridalorBetriebsveranstaltungBelegLfdNr   = source.BridalorBetriebsveranstaltungBelegLfdNr;
    	FkBridalorBetriebsveranstaltungLfdNr      = source.FkBridalorBetriebsveranstaltungLfdNr;
    	FkBridalorMandantGruppeLfdNr              = source.FkBridalorMandantGruppeLfdNr;
    	FkAblageFileLfdNr                         = source.FkAblageFileLfdNr;
    	FkLohnPersonalakteStichwortPostartLfdNr   = source.FkLohnPersonalakteStichwortPostartLfdNr;
    	Beschreibung                              = source.Beschreibung;
    	Datum                                     = source.Datum;
    	BetragBrutto                              = source.BetragBrutto;
    	BetragNetto                               = source.BetragNetto;
    	UstSatzReverseCharge                      = source.UstSatzReverseCharge;
    	KategorieBeleg                            = source.KategorieBeleg;
    	BelegId                                   = source.BelegId;
    	ImageDelete                               = source.ImageDelete;
    }
    /// <summary>
    /// Only liste[0] is copied and further entries are ignored. A null or empty list leads to
    /// Clear.
    /// </summary>
    public void CopyFrom(List<DataBridalorBetriebsveranstaltungBeleg> liste)
    {
    	if (liste == null || liste.Count < 1)
    	{
    		Clear();
    		return;
    	}
    	CopyFrom(liste[0]);
    }
    #endregion
}
