/*
 * Holds the further master data of an employee in the monthly pre-entry as plain fields, each
 * exposed as a property whose setter goes through SetProperty. ClearStammdatenZusatz puts every
 * field back to its empty value, and CopyStammdatenZusatz takes every field over from another
 * instance. Both methods are private, so other parts of this partial class call them. They write
 * through the properties rather than the fields, so each assignment passes through SetProperty
 * just as an edit would. The field list and the two methods must name the same fields, or a
 * cleared or copied record keeps stale values.
 */
using System;

namespace privoRo.Lohn;

/// <summary>
/// The master data fields of the employee pages beyond the reported payroll data: probation, work
/// and residence permits, nursery allowance, parental leave and study periods, weekly hours, main
/// employment, company pension and savings schemes, portal access group, statistics groups, travel
/// policy, and the company car with its plate, make, model, vehicle number, private use and
/// distance to the first place of work.
/// </summary>
public partial class DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten {

	/// <summary>
	/// DateTime.MinValue is what ClearStammdatenZusatz gives every date field here, so it stands
	/// for "no date entered" in all of them.
	/// </summary>
	private DateTime _endeProbezeit;
	private DateTime _datumArbeitserlaubnisBis;
	private DateTime _datumAufenthaltserlaubnisBis;
	private DateTime _beginnKindergartenbeitrag;
	private DateTime _endeKindergartenbeitrag;
	/// <summary>
	/// Cleared to an empty string rather than null, but a copy still carries null over if the
	/// source holds it; the same goes for ElternzeitBemerkung and the Pkw text fields.
	/// </summary>
	private string _kindergartenbeitragBemerkung;
	private DateTime _beginnElternzeit;
	private DateTime _endeElternzeit;
	private string _elternzeitBemerkung;
	private DateTime _beginnStudienbescheinigung;
	private DateTime _endeStudienbescheinigung;
	/// <summary>
	/// Weekly hours as decimal; cleared to 0m, which the clear method uses as "not entered".
	/// </summary>
	private decimal _woechentlicheArbeitszeit;
	private bool _isHauptbeschaeftigung;
	private bool _isBetrieblicheAltersvorsorge;
	private bool _isVermoegenswirksameLeistungen;
	/// <summary>
	/// The three numbers below are cleared to 0; nothing here checks their range.
	/// </summary>
	private int _zugriffsrechtegruppennummer;
	/// <summary>
	/// Cleared to eMitarbeitergruppeHgb.Unbekannt rather than being left unset.
	/// </summary>
	private DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb _mitarbeitergruppeJahresabschlussAnhang;
	private int _mitarbeitergruppeVerdienststrukturerhebung;
	private int _reisekostenrichtlinieLfdNr;
	/// <summary>
	/// The company car flag and the Pkw fields below are independent: clearing resets them all, but
	/// nothing here empties the car fields when IsFirmenwagen turns false.
	/// </summary>
	private bool _isFirmenwagen;
	private string _pkwKennzeichen;
	private string _pkwMarke;
	private string _pkwModell;
	private string _pkwIdentifizierungsnummer;
	private bool _pkwIsPrivatanteil;
	private bool _pkwIsErsteTaetigkeitsstaette;
	/// <summary>
	/// Distance as decimal, cleared to 0m.
	/// </summary>
	private decimal _pkwEntfernungWohnungErsteTaetigkeitsstaette;

	/// <summary>
	/// Every setter hands its field by ref to SetProperty, so assigning a property is the one way
	/// these values should change.
	/// </summary>
	public DateTime EndeProbezeit {
		get => _endeProbezeit;
		set => SetProperty(ref _endeProbezeit, value);
	}

	public DateTime DatumArbeitserlaubnisBis {
		get => _datumArbeitserlaubnisBis;
		set => SetProperty(ref _datumArbeitserlaubnisBis, value);
	}

	public DateTime DatumAufenthaltserlaubnisBis {
		get => _datumAufenthaltserlaubnisBis;
		set => SetProperty(ref _datumAufenthaltserlaubnisBis, value);
	}

	public DateTime BeginnKindergartenbeitrag {
		get => _beginnKindergartenbeitrag;
		set => SetProperty(ref _beginnKindergartenbeitrag, value);
	}

	public DateTime EndeKindergartenbeitrag {
		get => _endeKindergartenbeitrag;
		set => SetProperty(ref _endeKindergartenbeitrag, value);
	}

	public string KindergartenbeitragBemerkung {
		get => _kindergartenbeitragBemerkung;
		set => SetProperty(ref _kindergartenbeitragBemerkung, value);
	}

	public DateTime BeginnElternzeit {
		get => _beginnElternzeit;
		set => SetProperty(ref _beginnElternzeit, value);
	}

	public DateTime EndeElternzeit {
		get => _endeElternzeit;
		set => SetProperty(ref _endeElternzeit, value);
	}

	public string ElternzeitBemerkung {
		get => _elternzeitBemerkung;
		set => SetProperty(ref _elternzeitBemerkung, value);
	}

	public DateTime BeginnStudienbescheinigung {
		get => _beginnStudienbescheinigung;
		set => SetProperty(ref _beginnStudienbescheinigung, value);
	}

	public DateTime EndeStudienbescheinigung {
		get => _endeStudienbescheinigung;
		set => SetProperty(ref _endeStudienbescheinigung, value);
	}

	public decimal WoechentlicheArbeitszeit {
		get => _woechentlicheArbeitszeit;
		set => SetProperty(ref _woechentlicheArbeitszeit, value);
	}

	public bool IsHauptbeschaeftigung {
		get => _isHauptbeschaeftigung;
		set => SetProperty(ref _isHauptbeschaeftigung, value);
	}

	public bool IsBetrieblicheAltersvorsorge {
		get => _isBetrieblicheAltersvorsorge;
		set => SetProperty(ref _isBetrieblicheAltersvorsorge, value);
	}

	public bool IsVermoegenswirksameLeistungen {
		get => _isVermoegenswirksameLeistungen;
		set => SetProperty(ref _isVermoegenswirksameLeistungen, value);
	}

	public int Zugriffsrechtegruppennummer {
		get => _zugriffsrechtegruppennummer;
		set => SetProperty(ref _zugriffsrechtegruppennummer, value);
	}

	public DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb MitarbeitergruppeJahresabschlussAnhang {
		get => _mitarbeitergruppeJahresabschlussAnhang;
		set => SetProperty(ref _mitarbeitergruppeJahresabschlussAnhang, value);
	}

	public int MitarbeitergruppeVerdienststrukturerhebung {
		get => _mitarbeitergruppeVerdienststrukturerhebung;
		set => SetProperty(ref _mitarbeitergruppeVerdienststrukturerhebung, value);
	}

	public int ReisekostenrichtlinieLfdNr {
		get => _reisekostenrichtlinieLfdNr;
		set => SetProperty(ref _reisekostenrichtlinieLfdNr, value);
	}

	public bool IsFirmenwagen {
		get => _isFirmenwagen;
		set => SetProperty(ref _isFirmenwagen, value);
	}

	public string PkwKennzeichen {
		get => _pkwKennzeichen;
		set => SetProperty(ref _pkwKennzeichen, value);
	}

	public string PkwMarke {
		get => _pkwMarke;
		set => SetProperty(ref _pkwMarke, value);
	}

	public string PkwModell {
		get => _pkwModell;
		set => SetProperty(ref _pkwModell, value);
	}

	public string PkwIdentifizierungsnummer {
		get => _pkwIdentifizierungsnummer;
		set => SetProperty(ref _pkwIdentifizierungsnummer, value);
	}

	public bool PkwIsPrivatanteil {
		get => _pkwIsPrivatanteil;
		set => SetProperty(ref _pkwIsPrivatanteil, value);
	}

	public bool PkwIsErsteTaetigkeitsstaette {
		get => _pkwIsErsteTaetigkeitsstaette;
		set => SetProperty(ref _pkwIsErsteTaetigkeitsstaette, value);
	}

	public decimal PkwEntfernungWohnungErsteTaetigkeitsstaette {
		get => _pkwEntfernungWohnungErsteTaetigkeitsstaette;
		set => SetProperty(ref _pkwEntfernungWohnungErsteTaetigkeitsstaette, value);
	}

	/// <summary>
	/// Resets every field of this part to its empty value: dates to DateTime.MinValue, texts to "",
	/// numbers to zero, flags to false and the HGB group to Unbekannt. A field added above needs a
	/// line here too.
	/// </summary>
	private void ClearStammdatenZusatz() {
		EndeProbezeit = DateTime.MinValue;
		DatumArbeitserlaubnisBis = DateTime.MinValue;
		DatumAufenthaltserlaubnisBis = DateTime.MinValue;
		BeginnKindergartenbeitrag = DateTime.MinValue;
		EndeKindergartenbeitrag = DateTime.MinValue;
		KindergartenbeitragBemerkung = "";
		BeginnElternzeit = DateTime.MinValue;
		EndeElternzeit = DateTime.MinValue;
		ElternzeitBemerkung = "";
		BeginnStudienbescheinigung = DateTime.MinValue;
		EndeStudienbescheinigung = DateTime.MinValue;
		WoechentlicheArbeitszeit = 0m;
		IsHauptbeschaeftigung = false;
		IsBetrieblicheAltersvorsorge = false;
		IsVermoegenswirksameLeistungen = false;
		Zugriffsrechtegruppennummer = 0;
		// The enum is reset by name, so this line keeps Unbekannt whatever number that member has.
		MitarbeitergruppeJahresabschlussAnhang = DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb.Unbekannt;
		MitarbeitergruppeVerdienststrukturerhebung = 0;
		ReisekostenrichtlinieLfdNr = 0;
		IsFirmenwagen = false;
		PkwKennzeichen = "";
		PkwMarke = "";
		PkwModell = "";
		PkwIdentifizierungsnummer = "";
		PkwIsPrivatanteil = false;
		PkwIsErsteTaetigkeitsstaette = false;
		PkwEntfernungWohnungErsteTaetigkeitsstaette = 0m;
	}

	/// <summary>
	/// Takes over every field from source one by one through the setters. Source must not be null:
	/// the first read dereferences it and throws NullReferenceException. Strings are shared, not
	/// duplicated, which is harmless because they are immutable.
	/// </summary>
	private void CopyStammdatenZusatz(DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten source) {
		EndeProbezeit = source.EndeProbezeit;
		DatumArbeitserlaubnisBis = source.DatumArbeitserlaubnisBis;
		DatumAufenthaltserlaubnisBis = source.DatumAufenthaltserlaubnisBis;
		BeginnKindergartenbeitrag = source.BeginnKindergartenbeitrag;
		EndeKindergartenbeitrag = source.EndeKindergartenbeitrag;
		KindergartenbeitragBemerkung = source.KindergartenbeitragBemerkung;
		BeginnElternzeit = source.BeginnElternzeit;
		EndeElternzeit = source.EndeElternzeit;
		ElternzeitBemerkung = source.ElternzeitBemerkung;
		BeginnStudienbescheinigung = source.BeginnStudienbescheinigung;
		EndeStudienbescheinigung = source.EndeStudienbescheinigung;
		WoechentlicheArbeitszeit = source.WoechentlicheArbeitszeit;
		IsHauptbeschaeftigung = source.IsHauptbeschaeftigung;
		IsBetrieblicheAltersvorsorge = source.IsBetrieblicheAltersvorsorge;
		IsVermoegenswirksameLeistungen = source.IsVermoegenswirksameLeistungen;
		Zugriffsrechtegruppennummer = source.Zugriffsrechtegruppennummer;
		MitarbeitergruppeJahresabschlussAnhang = source.MitarbeitergruppeJahresabschlussAnhang;
		MitarbeitergruppeVerdienststrukturerhebung = source.MitarbeitergruppeVerdienststrukturerhebung;
		ReisekostenrichtlinieLfdNr = source.ReisekostenrichtlinieLfdNr;
		IsFirmenwagen = source.IsFirmenwagen;
		PkwKennzeichen = source.PkwKennzeichen;
		PkwMarke = source.PkwMarke;
		PkwModell = source.PkwModell;
		PkwIdentifizierungsnummer = source.PkwIdentifizierungsnummer;
		PkwIsPrivatanteil = source.PkwIsPrivatanteil;
		PkwIsErsteTaetigkeitsstaette = source.PkwIsErsteTaetigkeitsstaette;
		PkwEntfernungWohnungErsteTaetigkeitsstaette = source.PkwEntfernungWohnungErsteTaetigkeitsstaette;
	}
}
