/*
 * Holds one company-event record as a bindable object: its own running number, several foreign-key
 * numbers, a date range, two texts, manual and calculated head counts, calculated cost amounts,
 * and two approval sub-objects, Freigegeben and Versteuert. Every setter goes through the base
 * class's SetProperty, or SetPropertyEx for the two sub-objects. The constructor creates both
 * sub-objects before it calls Clear, because Clear resets them in place. CopyFrom fills this
 * instance from another one, copying plain values directly and copying into the existing
 * sub-objects. A null source, a null list or an empty list falls back to Clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;

namespace privoRo.Lohn.Betriebsveranstaltung;

/// <summary>
/// Betriebsveranstaltung - Manuelle Eingabe nur Mitarbeiter oder nur Externe Personen
/// </summary>
public class DataBridalorBetriebsveranstaltung : BindableBaseBezeichnung, IImageDelete
{
    #region Property - bitone - BetriebsveranstaltungLfdNr

    /// <summary>
    /// The record's own running number. Clear and the constructor set it to 0, and CopyFrom takes
    /// it over unchanged from the source.
    /// </summary>
    private int _bridalorBetriebsveranstaltungLfdNr;

    public int BridalorBetriebsveranstaltungLfdNr
    {
    	get => _bridalorBetriebsveranstaltungLfdNr;
    	set => SetProperty(ref _bridalorBetriebsveranstaltungLfdNr, value);
    }


    #endregion Property - bitone - BetriebsveranstaltungLfdNr
    #region Property - bitone - FkBetriebsveranstaltungStammTemplateLfdNr

    /// <summary>
    /// This and the following Fk… numbers are plain ints copied as-is. This class does not check
    /// that they point to anything, and after Clear each one is 0.
    /// </summary>
    private int _fkBridalorBetriebsveranstaltungStammTemplateLfdNr;

    public int FkBridalorBetriebsveranstaltungStammTemplateLfdNr
    {
    	get => _fkBridalorBetriebsveranstaltungStammTemplateLfdNr;
    	set => SetProperty(ref _fkBridalorBetriebsveranstaltungStammTemplateLfdNr, value);
    }


    #endregion Property - bitone - FkBetriebsveranstaltungStammTemplateLfdNr
    #region Property - bitone - FkMandantLfdNr

    private int _fkMandantLfdNr;

    public int FkMandantLfdNr
    {
    	get => _fkMandantLfdNr;
    	set => SetProperty(ref _fkMandantLfdNr, value);
    }


    #endregion Property - bitone - FkMandantLfdNr
    #region Property - bitone - FkLohnMonatsdatenVorerfassungMainLfdNr

    private int _fkLohnMonatsdatenVorerfassungMainLfdNr;

    public int FkLohnMonatsdatenVorerfassungMainLfdNr
    {
    	get => _fkLohnMonatsdatenVorerfassungMainLfdNr;
    	set => SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value);
    }


    #endregion Property - bitone - FkLohnMonatsdatenVorerfassungMainLfdNr
    #region Property - bitone - FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr

    private int _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;

    public int FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr
    {
    	get => _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
    	set => SetProperty(ref _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr, value);
    }


    #endregion Property - bitone - FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr
    #region Property - bitone - FkLohnMonatsdatenVorerfassungContainerLfdNr

    private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;

    public int FkLohnMonatsdatenVorerfassungContainerLfdNr
    {
    	get => _fkLohnMonatsdatenVorerfassungContainerLfdNr;
    	set => SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value);
    }


    #endregion Property - bitone - FkLohnMonatsdatenVorerfassungContainerLfdNr
    #region Property - bitone - FkAblageFileLfdNr

    private int _fkAblageFileLfdNr;

    public int FkAblageFileLfdNr
    {
    	get => _fkAblageFileLfdNr;
    	set => SetProperty(ref _fkAblageFileLfdNr, value);
    }


    #endregion Property - bitone - FkAblageFileLfdNr
    #region Property - datetone - DatumVon

    /// <summary>
    /// DateTime is a value type, so an unset date is DateTime.MinValue, as set by Clear, not null.
    /// Nothing in this class checks that DatumVon lies on or before DatumBis.
    /// </summary>
    private DateTime _datumVon;

    public DateTime DatumVon
    {
    	get => _datumVon;
    	set => SetProperty(ref _datumVon, value);
    }


    #endregion Property - datetone - DatumVon
    #region Property - datetone - DatumBis

    private DateTime _datumBis;

    public DateTime DatumBis
    {
    	get => _datumBis;
    	set => SetProperty(ref _datumBis, value);
    }


    #endregion Property - datetone - DatumBis
    #region Property - texttiny - Beschreibung

    /// <summary>
    /// The field starts as "" and Clear sets it to "" again. With DefaultValueHandling.Populate,
    /// Json.NET assigns the DefaultValue "" when the JSON has no Beschreibung, so deserialized
    /// objects match cleared ones.
    /// </summary>
    private string _beschreibung = "";

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    [DefaultValue("")]
    public string Beschreibung
    {
    	get => _beschreibung;
    	set => SetProperty(ref _beschreibung, value);
    }


    #endregion Property - texttiny - Beschreibung
    #region Property - texttiny - KommentarVersteuerung

    /// <summary>
    /// Same pattern as Beschreibung: an empty string by default, and filled with "" on
    /// deserialization when the key is missing.
    /// </summary>
    private string _kommentarVersteuerung = "";

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    [DefaultValue("")]
    public string KommentarVersteuerung
    {
    	get => _kommentarVersteuerung;
    	set => SetProperty(ref _kommentarVersteuerung, value);
    }


    #endregion Property - texttiny - KommentarVersteuerung
    #region Property - bool - IsFestgeschrieben

    /// <summary>
    /// Computed on each read, with no backing field and no setter. It is true when either
    /// sub-object has status Abgeschlossen. For example, Freigegeben still open and Versteuert
    /// Abgeschlossen gives true. The getter dereferences both sub-objects, so it needs them to be
    /// non-null, which the constructor ensures.
    /// </summary>
    public bool IsFestgeschrieben
    {
    	get
    	{
    		// Sobald irgendwas abgeschlossen ist, darf nichts mehr geändert werden
    		if (Freigegeben.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgeschlossen) return true;
    		// Reached only when Freigegeben is not Abgeschlossen; Versteuert alone can still lock
    		// the record.
    		if (Versteuert.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgeschlossen) return true;

    		// Es kann nichts gefunden worden sein, dass  abgeschlossen ist...
    		return false;
    	}
    }


    #endregion Property - bool - IsFestgeschrieben
    #region Property - sub - Freigegeben

    private DataWorkflowGenehmigung _freigegeben;

    /// <summary>
    /// The setter passes nameof(IsFestgeschrieben) to SetPropertyEx because the lock flag depends
    /// on this object and has no setter of its own. A status change inside the existing object does
    /// not pass through this setter.
    /// </summary>
    public DataWorkflowGenehmigung Freigegeben
    {
    	get => _freigegeben;
    	set => SetPropertyEx(ref _freigegeben, value, nameof(IsFestgeschrieben));
    }


    #endregion Property - sub - Freigegeben
    #region Property - sub - Versteuert

    private DataWorkflowGenehmigung _versteuert;

    /// <summary>
    /// Second input of IsFestgeschrieben; it is handled the same way as Freigegeben.
    /// </summary>
    public DataWorkflowGenehmigung Versteuert
    {
    	get => _versteuert;
    	set => SetPropertyEx(ref _versteuert, value, nameof(IsFestgeschrieben));
    }


    #endregion Property - sub - Versteuert
    #region Property - boolimage - ImageDelete

    /// <summary>
    /// Unlike the other strings, this field has no initializer. The constructor's Clear sets it to
    /// "blank16", the same value as the DefaultValue that Json.NET fills in when the key is
    /// missing.
    /// </summary>
    private string _imageDelete;

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    [DefaultValue("blank16")]
    public string ImageDelete
    {
    	get => _imageDelete;
    	set => SetProperty(ref _imageDelete, value);
    }


    #endregion Property - boolimage - ImageDelete
    #region Property - bitone - AnzahlInterneMitarbeiterManuell

    /// <summary>
    /// Manually entered counts, kept apart from the Calc… counts. Nothing in this class derives one
    /// set from the other.
    /// </summary>
    private int _anzahlInterneMitarbeiterManuell;

    public int AnzahlInterneMitarbeiterManuell
    {
    	get => _anzahlInterneMitarbeiterManuell;
    	set => SetProperty(ref _anzahlInterneMitarbeiterManuell, value);
    }


    #endregion Property - bitone - AnzahlInterneMitarbeiterManuell
    #region Property - bitone - AnzahlExternePersonenManuell

    private int _anzahlExternePersonenManuell;

    public int AnzahlExternePersonenManuell
    {
    	get => _anzahlExternePersonenManuell;
    	set => SetProperty(ref _anzahlExternePersonenManuell, value);
    }


    #endregion Property - bitone - AnzahlExternePersonenManuell
    #region Property - bitone - CalcAnzahlArbeitnehmer

    /// <summary>
    /// The Calc… counts and amounts are stored values. This class only resets them to zero and
    /// copies them; it never computes them.
    /// </summary>
    private int _calcAnzahlArbeitnehmer;

    public int CalcAnzahlArbeitnehmer
    {
    	get => _calcAnzahlArbeitnehmer;
    	set => SetProperty(ref _calcAnzahlArbeitnehmer, value);
    }


    #endregion Property - bitone - CalcAnzahlArbeitnehmer
    #region Property - bitone - CalcAnzahlEhemaligeArbeitnehmer

    private int _calcAnzahlEhemaligeArbeitnehmer;

    public int CalcAnzahlEhemaligeArbeitnehmer
    {
    	get => _calcAnzahlEhemaligeArbeitnehmer;
    	set => SetProperty(ref _calcAnzahlEhemaligeArbeitnehmer, value);
    }


    #endregion Property - bitone - CalcAnzahlEhemaligeArbeitnehmer
    #region Property - bitone - CalcAnzahlExterneTeilnehmer

    private int _calcAnzahlExterneTeilnehmer;

    public int CalcAnzahlExterneTeilnehmer
    {
    	get => _calcAnzahlExterneTeilnehmer;
    	set => SetProperty(ref _calcAnzahlExterneTeilnehmer, value);
    }


    #endregion Property - bitone - CalcAnzahlExterneTeilnehmer
    #region Property - bitone - CalcAnzahlPartnerArbeitnehmer

    private int _calcAnzahlPartnerArbeitnehmer;

    public int CalcAnzahlPartnerArbeitnehmer
    {
    	get => _calcAnzahlPartnerArbeitnehmer;
    	set => SetProperty(ref _calcAnzahlPartnerArbeitnehmer, value);
    }


    #endregion Property - bitone - CalcAnzahlPartnerArbeitnehmer
    #region Property - money - CalcBewirtungskosten

    /// <summary>
    /// Money values are decimal, so amounts like 0.10 stay exact. Clear writes them as 0.00m.
    /// </summary>
    private decimal _calcBewirtungskosten;

    public decimal CalcBewirtungskosten
    {
    	get => _calcBewirtungskosten;
    	set => SetProperty(ref _calcBewirtungskosten, value);
    }


    #endregion Property - money - CalcBewirtungskosten
    #region Property - money - CalcBewirtungskostenNurArbeitnehmer

    private decimal _calcBewirtungskostenNurArbeitnehmer;

    public decimal CalcBewirtungskostenNurArbeitnehmer
    {
    	get => _calcBewirtungskostenNurArbeitnehmer;
    	set => SetProperty(ref _calcBewirtungskostenNurArbeitnehmer, value);
    }


    #endregion Property - money - CalcBewirtungskostenNurArbeitnehmer
    #region Property - money - CalcBewirtungskostenNurExterne

    private decimal _calcBewirtungskostenNurExterne;

    public decimal CalcBewirtungskostenNurExterne
    {
    	get => _calcBewirtungskostenNurExterne;
    	set => SetProperty(ref _calcBewirtungskostenNurExterne, value);
    }


    #endregion Property - money - CalcBewirtungskostenNurExterne
    #region Property - money - CalcSonstigeKosten

    private decimal _calcSonstigeKosten;

    public decimal CalcSonstigeKosten
    {
    	get => _calcSonstigeKosten;
    	set => SetProperty(ref _calcSonstigeKosten, value);
    }


    #endregion Property - money - CalcSonstigeKosten
    #region Property - money - CalcSonstigeKostenNurArbeitnehmer

    private decimal _calcSonstigeKostenNurArbeitnehmer;

    public decimal CalcSonstigeKostenNurArbeitnehmer
    {
    	get => _calcSonstigeKostenNurArbeitnehmer;
    	set => SetProperty(ref _calcSonstigeKostenNurArbeitnehmer, value);
    }


    #endregion Property - money - CalcSonstigeKostenNurArbeitnehmer
    #region Property - money - CalcSonstigeKostenNurExterne

    private decimal _calcSonstigeKostenNurExterne;

    public decimal CalcSonstigeKostenNurExterne
    {
    	get => _calcSonstigeKostenNurExterne;
    	set => SetProperty(ref _calcSonstigeKostenNurExterne, value);
    }


    #endregion Property - money - CalcSonstigeKostenNurExterne
    #region Property - money - CalcKuenstlersozialversicherung

    private decimal _calcKuenstlersozialversicherung;

    public decimal CalcKuenstlersozialversicherung
    {
    	get => _calcKuenstlersozialversicherung;
    	set => SetProperty(ref _calcKuenstlersozialversicherung, value);
    }


    #endregion Property - money - CalcKuenstlersozialversicherung

    #region Constructor

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DataBridalorBetriebsveranstaltung()
    {
    	// Order matters: Clear calls Freigegeben.Clear() and Versteuert.Clear(), so both objects
    	// must exist first. Calling Clear before these two lines would throw a
    	// NullReferenceException.
    	Freigegeben = new DataWorkflowGenehmigung();
    	Versteuert = new DataWorkflowGenehmigung();
    	Clear();
    }

    #endregion Constructor
    #region Daten setzen

    /// <summary>
    /// Alle Eigenschaften der Klasse auf ihren Default zurücksetzen
    /// </summary>
    public void Clear()
    {
    	// Resets the part of the object held by the BindableBaseBezeichnung base class;
    	// base.CopyFrom is its counterpart in CopyFrom.
    	ClearBezeichnung();
    	BridalorBetriebsveranstaltungLfdNr = 0;
    	FkBridalorBetriebsveranstaltungStammTemplateLfdNr = 0;
    	FkMandantLfdNr = 0;
    	FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
    	FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = 0;
    	FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
    	FkAblageFileLfdNr = 0;
    	// Every count, key and amount returns to 0, and each assignment goes through its property
    	// setter rather than the field.
    	AnzahlInterneMitarbeiterManuell = 0;
    	AnzahlExternePersonenManuell = 0;
    	CalcAnzahlArbeitnehmer = 0;
    	CalcAnzahlEhemaligeArbeitnehmer = 0;
    	CalcAnzahlExterneTeilnehmer = 0;
    	CalcAnzahlPartnerArbeitnehmer = 0;
    	CalcBewirtungskosten = 0.00m;
    	CalcBewirtungskostenNurArbeitnehmer = 0.00m;
    	CalcBewirtungskostenNurExterne = 0.00m;
    	CalcSonstigeKosten = 0.00m;
    	CalcSonstigeKostenNurArbeitnehmer = 0.00m;
    	CalcSonstigeKostenNurExterne = 0.00m;
    	CalcKuenstlersozialversicherung = 0.00m;
    	// MinValue serves as the empty date for both ends of the range.
    	DatumVon = DateTime.MinValue;
    	DatumBis = DateTime.MinValue;
    	Beschreibung = "";
    	KommentarVersteuerung = "";
    	// Uses the same "blank16" as the JSON DefaultValue, so a cleared object and a freshly
    	// deserialized one agree.
    	ImageDelete = "blank16";

    	// The sub-objects are reset in place, not replaced, so SetPropertyEx does not run here and
    	// the instances stay the same.
    	Freigegeben.Clear();
    	Versteuert.Clear();
    }


    /// <summary>
    /// Alle Eigenschaften der Klasse mit den passenden Werten aus der Eingabe Klasse setzen
    /// </summary>
    /// <param name="source">Datenquelle</param>
    public void CopyFrom(DataBridalorBetriebsveranstaltung source)
    {
    	// A null source resets this object to defaults instead of throwing.
    	if (source == null)
    	{
    		Clear();
    		return;
    	}

    	// Alle einfachen Werte wie Texte, Bools oder Integers...
    	base.CopyFrom(source);
    	// The base-class values are copied first, then every own value field is copied one by one.
    	BridalorBetriebsveranstaltungLfdNr = source.BridalorBetriebsveranstaltungLfdNr;
    	FkBridalorBetriebsveranstaltungStammTemplateLfdNr = source.FkBridalorBetriebsveranstaltungStammTemplateLfdNr;
    	FkMandantLfdNr = source.FkMandantLfdNr;
    	FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
    	FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = source.FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
    	FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;
    	FkAblageFileLfdNr = source.FkAblageFileLfdNr;
    	AnzahlInterneMitarbeiterManuell = source.AnzahlInterneMitarbeiterManuell;
    	AnzahlExternePersonenManuell = source.AnzahlExternePersonenManuell;
    	CalcAnzahlArbeitnehmer = source.CalcAnzahlArbeitnehmer;
    	CalcAnzahlEhemaligeArbeitnehmer = source.CalcAnzahlEhemaligeArbeitnehmer;
    	CalcAnzahlExterneTeilnehmer = source.CalcAnzahlExterneTeilnehmer;
    	CalcAnzahlPartnerArbeitnehmer = source.CalcAnzahlPartnerArbeitnehmer;
    	CalcBewirtungskosten = source.CalcBewirtungskosten;
    	CalcBewirtungskostenNurArbeitnehmer = source.CalcBewirtungskostenNurArbeitnehmer;
    	CalcBewirtungskostenNurExterne = source.CalcBewirtungskostenNurExterne;
    	CalcSonstigeKosten = source.CalcSonstigeKosten;
    	CalcSonstigeKostenNurArbeitnehmer = source.CalcSonstigeKostenNurArbeitnehmer;
    	CalcSonstigeKostenNurExterne = source.CalcSonstigeKostenNurExterne;
    	CalcKuenstlersozialversicherung = source.CalcKuenstlersozialversicherung;
    	DatumVon = source.DatumVon;
    	DatumBis = source.DatumBis;
    	Beschreibung = source.Beschreibung;
    	KommentarVersteuerung = source.KommentarVersteuerung;
    	ImageDelete = source.ImageDelete;

    	// Copies into the existing sub-objects rather than assigning the source's instances. As a
    	// result, this object and the source do not end up sharing approval objects.
    	Freigegeben.CopyFrom(source.Freigegeben);
    	Versteuert.CopyFrom(source.Versteuert);
    }
    /// <summary>
    /// Only the first entry is used. A list of three records copies liste[0] and ignores the other
    /// two, while a null or empty list clears this object.
    /// </summary>
    public void CopyFrom(List<DataBridalorBetriebsveranstaltung> liste)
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
