/*
 * Holds one bindable travel destination. It combines the label fields inherited from
 * BindableBaseBezeichnung with several keys, a flag, an ImageDelete string and an address split
 * into extra line, street, house number, postcode, town and country name. Clear and CopyFrom
 * handle the inherited part first, through ClearBezeichnung and base.CopyFrom, and then this
 * class's own properties. Kurzname builds a one-line display text from the label and the address.
 * Every address setter names Kurzname to SetPropertyEx because Kurzname depends on that field.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten;

#region DataReisekostenStammReiseziel
public class DataReisekostenStammReiseziel : BindableBaseBezeichnung, IImageDelete
{
	private string _zusatz = "";        
	private string _strasse = "";        
	private string _hausnummer = "";        
	private string _ort = "";        
	private string _postleitzahl = "";        
	private string _imageDelete = "";        
	private bool _isBetriebsstaette;        
	private int _fkReisekostenStammReisezielgruppeLfdNr;        
	private int _reisekostenStammReisezielLfdNr;        
	private int _fkMandantLfdNr;        
	private int _fkReisekostenStammOrtLfdNr;        
	private int _fkInternetMandantLohnMitarbeiterLfdNr;        
	private string _nameLand="";

	public DataReisekostenStammReiseziel() { Clear(); }
	public void Clear()
	{
		// The inherited label part is reset here, before the class's own keys, flag and address
		// fields.
		ClearBezeichnung();
		ReisekostenStammReisezielLfdNr = 0;
		FkReisekostenStammOrtLfdNr = 0;
		FkMandantLfdNr = 0;
		FkInternetMandantLohnMitarbeiterLfdNr = 0;
		FkReisekostenStammReisezielgruppeLfdNr = 0;

		IsBetriebsstaette = false;
		NameLand = "";
		Zusatz = "";
		Strasse = "";
		Hausnummer = "";
		Postleitzahl = "";
		Ort = "";
		ImageDelete = "";
	}
	public void CopyFrom(DataReisekostenStammReiseziel source)
	{
		if (source == null) { Clear(); return; }
		// The base class's CopyFrom copies the inherited label fields first, then the own
		// properties follow. A null source clears both parts.
		base.CopyFrom(source);
		ReisekostenStammReisezielLfdNr = source.ReisekostenStammReisezielLfdNr;
		FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
		FkMandantLfdNr = source.FkMandantLfdNr;
		FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
		FkReisekostenStammReisezielgruppeLfdNr = source.FkReisekostenStammReisezielgruppeLfdNr;

		IsBetriebsstaette = source.IsBetriebsstaette;
		NameLand = source.NameLand;
		Zusatz = source.Zusatz;
		Strasse = source.Strasse;
		Hausnummer = source.Hausnummer;
		Postleitzahl = source.Postleitzahl;
		Ort = source.Ort;
		ImageDelete = source.ImageDelete;
	}
	public void CopyFrom(List<DataReisekostenStammReiseziel> liste)
	{
		// A null or empty list clears the instance. Otherwise only the first entry is copied.
		if (liste == null || liste.Count < 1) { Clear(); return; }
		CopyFrom(liste[0]);
	}

	public int ReisekostenStammReisezielLfdNr
	{
		get => _reisekostenStammReisezielLfdNr;
		set => this.SetProperty(ref _reisekostenStammReisezielLfdNr, value); // Primarykey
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
	public int FkReisekostenStammReisezielgruppeLfdNr
	{
		get => _fkReisekostenStammReisezielgruppeLfdNr;
		set => this.SetProperty(ref _fkReisekostenStammReisezielgruppeLfdNr, value);
	}
	public bool IsBetriebsstaette
	{
		get => _isBetriebsstaette;
		set => this.SetProperty(ref _isBetriebsstaette, value);
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string NameLand
	{
		get => _nameLand;
		// Kurzname is named to SetPropertyEx because the country name is appended to it. The
		// address setters below follow the same pattern.
		set => this.SetPropertyEx(ref _nameLand, value, nameof(Kurzname), null, null, null, null, nameof(NameLand));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string Zusatz
	{
		get => _zusatz;
		set => this.SetPropertyEx(ref _zusatz, value, nameof(Kurzname), null, null, null, null, nameof(Zusatz));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string Strasse
	{
		get => _strasse;
		set => this.SetPropertyEx(ref _strasse, value, nameof(Kurzname), null, null, null, null, nameof(Strasse));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string Hausnummer
	{
		get => _hausnummer;
		set => this.SetPropertyEx(ref _hausnummer, value, nameof(Kurzname), null, null, null, null, nameof(Hausnummer));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string Postleitzahl
	{
		get => _postleitzahl;
		set => this.SetPropertyEx(ref _postleitzahl, value, nameof(Kurzname), null, null, null, null, nameof(Postleitzahl));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string Ort
	{
		get => _ort;
		set => this.SetPropertyEx(ref _ort, value, nameof(Kurzname), null, null, null, null, nameof(Ort));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string ImageDelete
	{
		get => _imageDelete;
		// Plain SetProperty here, because ImageDelete is not part of Kurzname.
		set => this.SetProperty(ref _imageDelete, value);
	}

	#region JsonIgnore
	public string Kurzname
	{
		get
		{
			// Without both a town and a street there is no address to show, so Kurzname is just
			// the label. For example, a town without a street yields only BezeichnungGlobal.
			if (string.IsNullOrWhiteSpace(Ort) || string.IsNullOrWhiteSpace(Strasse))
			{ return BezeichnungGlobal; }
			// Example: label "Lager", Strasse "Weg", Hausnummer "7", Postleitzahl "10000" and Ort
			// "Stadt" give "Lager: Weg 7, 10000 Stadt". Each part is trimmed first.
			string s = BezeichnungGlobal.Trim() + ": " + Strasse.Trim() + " " + Hausnummer.Trim() + ", " + Postleitzahl.Trim() + " " + Ort.Trim();
			// The country is added only when it is not blank, so with NameLand "Land" the example
			// above ends in ", Land".
			if (!string.IsNullOrWhiteSpace(NameLand)) { s = s + ", " + NameLand.Trim(); }
			return s;
		}
	}
	#endregion
}
#endregion
