/*
 * Holds one bindable record with keys, a country name, a validity period, a German label and three
 * decimal amounts. Clear, run by the constructor, zeros the keys and amounts, empties the strings
 * and sets both period dates to DateTime.MinValue. The CopyFrom overloads copy another instance or
 * the first list entry through the setters. There is no computed property, and each setter stores
 * only its own value.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten;

#region DataReisekostenStammSonderpauschale
public class DataReisekostenStammSonderpauschale : BindableBase
{
	private int _reisekostenStammSonderpauschaleLfdNr;
	private int _fkReisekostenStammOrtLfdNr;
	private int _fkMandantLfdNr;
	private int _fkInternetMandantLohnMitarbeiterLfdNr;
	private string _nameLand = "";
	private DateTime _gueltigVon;
	private DateTime _gueltigBis;
	private string _bezeichnungDeutsch = "";
	private decimal _abwesend24;
	private decimal _abwesend08;
	private decimal _uebernachtung;

	public DataReisekostenStammSonderpauschale() { Clear(); }
	public void Clear()
	{
		ReisekostenStammSonderpauschaleLfdNr = 0;
		FkMandantLfdNr = 0;
		FkInternetMandantLohnMitarbeiterLfdNr = 0;
		FkReisekostenStammOrtLfdNr = 0;
		NameLand = "";
		// Both dates reset to the smallest DateTime rather than to a far-future end date, so a
		// cleared instance has start and end at the same value.
		GueltigBis = DateTime.MinValue;
		GueltigVon = DateTime.MinValue;
		BezeichnungDeutsch = "";
		Abwesend24 = 0;
		Abwesend08 = 0;
		Uebernachtung = 0;
	}
	public void CopyFrom(DataReisekostenStammSonderpauschale source)
	{
		// A null source resets the instance instead of throwing. Otherwise every property, the key
		// included, is overwritten.
		if (source == null) { Clear(); return; }
		ReisekostenStammSonderpauschaleLfdNr = source.ReisekostenStammSonderpauschaleLfdNr;
		FkMandantLfdNr = source.FkMandantLfdNr;
		FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
		FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
		NameLand = source.NameLand;
		GueltigBis = source.GueltigBis;
		GueltigVon = source.GueltigVon;
		BezeichnungDeutsch = source.BezeichnungDeutsch;
		Abwesend24 = source.Abwesend24;
		Abwesend08 = source.Abwesend08;
		Uebernachtung = source.Uebernachtung;
	}
	public void CopyFrom(List<DataReisekostenStammSonderpauschale> liste)
	{
		if (liste == null || liste.Count < 1) { Clear(); return; }
		// Only element 0 is copied, so for a list of two entries the second is ignored.
		CopyFrom(liste[0]);
	}

	public int ReisekostenStammSonderpauschaleLfdNr
	{
		get => _reisekostenStammSonderpauschaleLfdNr;
		set => this.SetProperty(ref _reisekostenStammSonderpauschaleLfdNr, value); // Primarykey
	}
	public int FkReisekostenStammOrtLfdNr
	{
		get => _fkReisekostenStammOrtLfdNr;
		set => this.SetProperty(ref _fkReisekostenStammOrtLfdNr, value);
	}
	public int FkMandantLfdNr
	{
		get => _fkMandantLfdNr;
		set => this.SetProperty(ref _fkMandantLfdNr, value);
	}
	public int FkInternetMandantLohnMitarbeiterLfdNr
	{
		get => _fkInternetMandantLohnMitarbeiterLfdNr;
		set => this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string NameLand
	{
		get => _nameLand;
		// Plain SetProperty, since no other property in this record depends on the country name.
		set => this.SetProperty(ref _nameLand, value);
	}
	public DateTime GueltigVon
	{
		get => _gueltigVon;
		set => SetProperty(ref _gueltigVon, value);
	}
	public DateTime GueltigBis
	{
		get => _gueltigBis;
		set => SetProperty(ref _gueltigBis, value);
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungDeutsch
	{
		get => _bezeichnungDeutsch;
		set => this.SetProperty(ref _bezeichnungDeutsch, value);
	}
	/// <summary>
	/// The three amount setters accept any decimal, negatives included. Nothing here checks them or
	/// relates them to one another or to the validity period.
	/// </summary>
	public decimal Abwesend24
	{
		get => _abwesend24;
		set => this.SetProperty(ref _abwesend24, value);
	}
	public decimal Abwesend08
	{
		get => _abwesend08;
		set => this.SetProperty(ref _abwesend08, value);
	}
	public decimal Uebernachtung
	{
		get => _uebernachtung;
		set => this.SetProperty(ref _uebernachtung, value);
	}
}
#endregion
