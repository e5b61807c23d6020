/*
 * Holds one dated absence rule as bindable properties: four integer numbers, a validity start
 * date, a yearly entitlement in days, how the entitlement year begins, a reduction mode, a
 * part-time mode, a balance mode and three flags. The constructor calls Clear, so each new
 * instance starts from the same defaults. CopyFrom overwrites every property from another instance
 * or from the first entry of a list, and falls back to Clear when there is nothing to copy. Static
 * Table properties pair each choice of the nested enums with a text key for combobox use.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten;

public class DataFehlzeitenStammRichtlinie : privoRo.Global.BindableBase
{
	#region Members

	private int _fehlzeitenStammRichtlinieLfdNr;
	private int _fkFehlzeitenStammRichtlinieMainLfdNr;
	private int _fkBridalorMandantGruppeLfdNr;
	private int _fkWorkflowFehlzeitenLfdNr;
	private bool _isKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat;
	private bool _isInDatevKalenderUebernehmen;
	private bool _isNurGenehmigteFehlzeitenInDatevUebernehmen;
	private DateTime _gueltigAb;
	private decimal _jaehrlicherAnspruchTage;
	private eBeginnAnspruchsjahr _beginnAnspruchsjahr;
	/// <summary>
	/// Unlike the other enum fields, this one uses an enum nested in
	/// DataFehlzeitenStammAllgemeineEinstellungen rather than in this class.
	/// </summary>
	private DataFehlzeitenStammAllgemeineEinstellungen.eSaldenbildung _saldenbildung;
	private DateTime _stichtagBeginnAnspruchsjahr;
	private eKuerzungAuszeit _kuerzungAuszeit;
	private eAnteiligeBerechnungTeilzeit _anteiligeBerechnungTeilzeit;

	#endregion
	#region Methods

	/// <summary>
	/// All initialisation is left to Clear, so a new instance and a cleared one hold identical
	/// values.
	/// </summary>
	public DataFehlzeitenStammRichtlinie() => Clear();

	/// <summary>
	/// Resets every property through its setter. The enums get a concrete choice (FestesDatum,
	/// KeineKuerzung, VollerAnspruch, KeinSaldo) rather than their zero member Unbekannt, so a
	/// cleared record differs from one whose fields still hold default values.
	/// </summary>
	public void Clear()
	{
		FehlzeitenStammRichtlinieLfdNr = 0;
		FkFehlzeitenStammRichtlinieMainLfdNr = 0;
		FkBridalorMandantGruppeLfdNr = 0;
		FkWorkflowFehlzeitenLfdNr = 0;
		// DateTime.MinValue serves as the empty date for both date properties.
		GueltigAb = DateTime.MinValue;
		JaehrlicherAnspruchTage = decimal.Zero;
		BeginnAnspruchsjahr = eBeginnAnspruchsjahr.FestesDatum;
		StichtagBeginnAnspruchsjahr = DateTime.MinValue;
		KuerzungAuszeit = eKuerzungAuszeit.KeineKuerzung;
		AnteiligeBerechnungTeilzeit = eAnteiligeBerechnungTeilzeit.VollerAnspruch;
		Saldenbildung = DataFehlzeitenStammAllgemeineEinstellungen.eSaldenbildung.KeinSaldo;
		IsKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat = false;
		IsInDatevKalenderUebernehmen = false;
		IsNurGenehmigteFehlzeitenInDatevUebernehmen = false;
	}

	/// <summary>
	/// Copies each property one by one through the setters. A null source resets this instance with
	/// Clear instead of throwing, so the result is always either a full copy or the defaults.
	/// </summary>
	public void CopyFrom(DataFehlzeitenStammRichtlinie source)
	{
		if (source == null)
		{
			Clear();
			return;
		}
		FehlzeitenStammRichtlinieLfdNr = source.FehlzeitenStammRichtlinieLfdNr;
		FkFehlzeitenStammRichtlinieMainLfdNr = source.FkFehlzeitenStammRichtlinieMainLfdNr;
		FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
		FkWorkflowFehlzeitenLfdNr = source.FkWorkflowFehlzeitenLfdNr;
		GueltigAb = source.GueltigAb;
		JaehrlicherAnspruchTage = source.JaehrlicherAnspruchTage;
		BeginnAnspruchsjahr = source.BeginnAnspruchsjahr;
		StichtagBeginnAnspruchsjahr = source.StichtagBeginnAnspruchsjahr;
		KuerzungAuszeit = source.KuerzungAuszeit;
		AnteiligeBerechnungTeilzeit = source.AnteiligeBerechnungTeilzeit;
		Saldenbildung = source.Saldenbildung;
		IsKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat = source.IsKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat;
		IsInDatevKalenderUebernehmen = source.IsInDatevKalenderUebernehmen;
		IsNurGenehmigteFehlzeitenInDatevUebernehmen = source.IsNurGenehmigteFehlzeitenInDatevUebernehmen;
	}

	/// <summary>
	/// Only the first entry is used: a list of three records copies liste[0] and ignores the other
	/// two. A null or empty list clears this instance.
	/// </summary>
	public void CopyFrom(List<DataFehlzeitenStammRichtlinie> liste)
	{
		if (liste == null || liste.Count < 1)
		{
			Clear();
			return;
		}
		CopyFrom(liste[0]);
	}

	/// <summary>
	/// Builds a new list on every get, so changing the returned list does not affect later reads.
	/// Entries follow the enum order and start with Unbekannt, which Clear never assigns.
	/// </summary>
	public static List<privoRo.Global.DataCombobox<eBeginnAnspruchsjahr>> TableBeginnAnspruchsjahr
	{
		get
		{
			return
			[
				new() { Wert = eBeginnAnspruchsjahr.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
				new() { Wert = eBeginnAnspruchsjahr.FestesDatum, BezeichnungKey = "Combobox-FestesDatum" },
				new() { Wert = eBeginnAnspruchsjahr.Eintrittsdatum, BezeichnungKey = "Combobox-Eintrittsdatum" },
				new() { Wert = eBeginnAnspruchsjahr.Geburtstag, BezeichnungKey = "Combobox-Geburtstag" }
			];
		}
	}

	/// <summary>
	/// Same pattern as TableBeginnAnspruchsjahr, with a fresh list of the three eKuerzungAuszeit
	/// choices on each read.
	/// </summary>
	public static List<privoRo.Global.DataCombobox<eKuerzungAuszeit>> TableKuerzungAuszeit
	{
		get
		{
			return
			[
				new() { Wert = eKuerzungAuszeit.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
				new() { Wert = eKuerzungAuszeit.KeineKuerzung, BezeichnungKey = "Combobox-KeineKuerzung" },
				new() { Wert = eKuerzungAuszeit.KuerzungJeVollemKalendermonatOhneSvTage, BezeichnungKey = "Combobox-KuerzungJeVollemKalendermonatOhneSvTage" }
			];
		}
	}

	/// <summary>
	/// Same pattern again, listing the three eAnteiligeBerechnungTeilzeit choices in enum order.
	/// </summary>
	public static List<privoRo.Global.DataCombobox<eAnteiligeBerechnungTeilzeit>> TableAnteiligeBerechnungTeilzeit
	{
		get
		{
			return
			[
				new() { Wert = eAnteiligeBerechnungTeilzeit.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
				new() { Wert = eAnteiligeBerechnungTeilzeit.VollerAnspruch, BezeichnungKey = "Combobox-VollerAnspruch" },
				new() { Wert = eAnteiligeBerechnungTeilzeit.AnzahlWochenarbeitstage, BezeichnungKey = "Combobox-AnzahlWochenarbeitstage" }
			];
		}
	}

	#endregion
	#region Properties

	public int FehlzeitenStammRichtlinieLfdNr
	{
		get => _fehlzeitenStammRichtlinieLfdNr;
		// Like every setter in this class, it hands the new value to the base class's SetProperty
		// rather than assigning the field directly.
		set => SetProperty(ref _fehlzeitenStammRichtlinieLfdNr, value);
	}

	public int FkFehlzeitenStammRichtlinieMainLfdNr
	{
		get => _fkFehlzeitenStammRichtlinieMainLfdNr;
		set => SetProperty(ref _fkFehlzeitenStammRichtlinieMainLfdNr, value);
	}

	public int FkBridalorMandantGruppeLfdNr
	{
		get => _fkBridalorMandantGruppeLfdNr;
		set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
	}

	public int FkWorkflowFehlzeitenLfdNr
	{
		get => _fkWorkflowFehlzeitenLfdNr;
		set => SetProperty(ref _fkWorkflowFehlzeitenLfdNr, value);
	}

	public DateTime GueltigAb
	{
		get => _gueltigAb;
		set => SetProperty(ref _gueltigAb, value);
	}

	public decimal JaehrlicherAnspruchTage
	{
		get => _jaehrlicherAnspruchTage;
		set => SetProperty(ref _jaehrlicherAnspruchTage, value);
	}

	public eBeginnAnspruchsjahr BeginnAnspruchsjahr
	{
		get => _beginnAnspruchsjahr;
		set => SetProperty(ref _beginnAnspruchsjahr, value);
	}

	public DateTime StichtagBeginnAnspruchsjahr
	{
		get => _stichtagBeginnAnspruchsjahr;
		set => SetProperty(ref _stichtagBeginnAnspruchsjahr, value);
	}

	public eKuerzungAuszeit KuerzungAuszeit
	{
		get => _kuerzungAuszeit;
		set => SetProperty(ref _kuerzungAuszeit, value);
	}

	public eAnteiligeBerechnungTeilzeit AnteiligeBerechnungTeilzeit
	{
		get => _anteiligeBerechnungTeilzeit;
		set => SetProperty(ref _anteiligeBerechnungTeilzeit, value);
	}

	public DataFehlzeitenStammAllgemeineEinstellungen.eSaldenbildung Saldenbildung
	{
		get => _saldenbildung;
		set => SetProperty(ref _saldenbildung, value);
	}

	public bool IsKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat
	{
		get => _isKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat;
		set => SetProperty(ref _isKuerzungUrlaubsanspruchFuerJedenVollenAusfallmonat, value);
	}

	public bool IsInDatevKalenderUebernehmen
	{
		get => _isInDatevKalenderUebernehmen;
		set => SetProperty(ref _isInDatevKalenderUebernehmen, value);
	}

	public bool IsNurGenehmigteFehlzeitenInDatevUebernehmen
	{
		get => _isNurGenehmigteFehlzeitenInDatevUebernehmen;
		set => SetProperty(ref _isNurGenehmigteFehlzeitenInDatevUebernehmen, value);
	}

	#endregion
	#region Enumerators

	/// <summary>
	/// Each enum here sets its numbers explicitly, with zero as Unbekannt.
	/// </summary>
	public enum eBeginnAnspruchsjahr
	{
		Unbekannt = 0,
		FestesDatum = 1,
		Eintrittsdatum = 2,
		Geburtstag = 3
	}

	public enum eKuerzungAuszeit
	{
		Unbekannt = 0,
		KeineKuerzung = 1,
		KuerzungJeVollemKalendermonatOhneSvTage = 2
	}

	public enum eAnteiligeBerechnungTeilzeit
	{
		Unbekannt = 0,
		VollerAnspruch = 1,
		AnzahlWochenarbeitstage = 2
	}

	#endregion
}
