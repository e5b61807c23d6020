/*
 * Holds one bindable record with a primary key, a Mandant foreign key, five language variants of a
 * label and an end date of validity. Clear, run by the constructor, sets the labels to empty
 * strings and the end date to a fixed far-future value. The CopyFrom overloads copy another
 * instance or the first list entry through the setters. The label setters name BezeichnungGlobal
 * to SetPropertyEx. BezeichnungGlobal resolves the label for the current MyGlobal.Sprache, while
 * GetBezeichnungGlobal does the same for a language passed in.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten;

#region DataReisekostenStammReisekostenrichtlinieMain
public class DataReisekostenStammReisekostenrichtlinieMain : BindableBase
{
	private int _reisekostenStammReisekostenrichtlinieMainLfdNr;        
	private int _fkMandantLfdNr;        
	private string _bezeichnungDeutsch = "";        
	private string _bezeichnungEnglisch = "";        
	private string _bezeichnungNiederlaendisch = "";        
	private string _bezeichnungFranzoesisch = "";        
	private string _bezeichnungItalienisch = "";        
	private DateTime _gueltigBis;        

	public DataReisekostenStammReisekostenrichtlinieMain() { Clear(); }
	public void Clear()
	{
		ReisekostenStammReisekostenrichtlinieMainLfdNr = 0;
		FkMandantLfdNr = 0;
		BezeichnungDeutsch = "";
		BezeichnungEnglisch = "";
		BezeichnungNiederlaendisch = "";
		BezeichnungFranzoesisch = "";
		BezeichnungItalienisch = "";
		// The same value is declared in the DefaultValue attribute on GueltigBis, so keep the two
		// in step if either changes. The instance's actual value comes from this line.
		GueltigBis = new DateTime(2099, 12, 31);
	}
	public void CopyFrom(DataReisekostenStammReisekostenrichtlinieMain source)
	{
		// A null source resets to the defaults, including the far-future end date, instead of
		// throwing.
		if (source == null) { Clear(); return; }
		ReisekostenStammReisekostenrichtlinieMainLfdNr = source.ReisekostenStammReisekostenrichtlinieMainLfdNr;
		FkMandantLfdNr = source.FkMandantLfdNr;
		BezeichnungDeutsch = source.BezeichnungDeutsch;
		BezeichnungEnglisch = source.BezeichnungEnglisch;
		BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
		BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
		BezeichnungItalienisch = source.BezeichnungItalienisch;
		GueltigBis = source.GueltigBis;
	}
	public void CopyFrom(List<DataReisekostenStammReisekostenrichtlinieMain> liste)
	{
		// A null or empty list clears the instance. Otherwise only the first entry is copied and
		// the rest are ignored.
		if (liste == null || liste.Count < 1) { Clear(); return; }
		CopyFrom(liste[0]);
	}

	public int ReisekostenStammReisekostenrichtlinieMainLfdNr
	{
		get => _reisekostenStammReisekostenrichtlinieMainLfdNr;
		set => this.SetProperty(ref _reisekostenStammReisekostenrichtlinieMainLfdNr, value); // Primarykey
	}
	public int FkMandantLfdNr
	{
		get => _fkMandantLfdNr;
		set => this.SetProperty(ref _fkMandantLfdNr, value);
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungDeutsch
	{
		get => _bezeichnungDeutsch;
		// Naming BezeichnungGlobal here matters because the computed label reads this field
		// whenever the current language is German or unmatched.
		set => this.SetPropertyEx(ref _bezeichnungDeutsch, value, nameof(BezeichnungGlobal), null, null, nameof(BezeichnungDeutsch));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungEnglisch
	{
		get => _bezeichnungEnglisch;
		set => this.SetPropertyEx(ref _bezeichnungEnglisch, value, nameof(BezeichnungGlobal), null, null, nameof(BezeichnungEnglisch));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungNiederlaendisch
	{
		get => _bezeichnungNiederlaendisch;
		set => this.SetPropertyEx(ref _bezeichnungNiederlaendisch, value, nameof(BezeichnungGlobal), null, null, nameof(BezeichnungNiederlaendisch));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungFranzoesisch
	{
		get => _bezeichnungFranzoesisch;
		set => this.SetPropertyEx(ref _bezeichnungFranzoesisch, value, nameof(BezeichnungGlobal), null, null, nameof(BezeichnungFranzoesisch));
	}
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungItalienisch
	{
		get => _bezeichnungItalienisch;
		set => this.SetPropertyEx(ref _bezeichnungItalienisch, value, nameof(BezeichnungGlobal), null, null, nameof(BezeichnungItalienisch));
	}
	/// <summary>
	/// Include writes the end date to JSON even when it equals the declared default. When the
	/// member is missing on read, the instance keeps what Clear set through the constructor.
	/// </summary>
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "2099-12-31")]
	public DateTime GueltigBis
	{
		get => _gueltigBis;
		set => SetProperty(ref _gueltigBis, value);
	}

	#region JsonIgnore
	/// <summary>
	/// Kept out of JSON and read-only in effect: the empty setter drops assigned values, and the
	/// getter follows MyGlobal.Sprache.
	/// </summary>
	[JsonIgnore]
	public string BezeichnungGlobal
	{
		get
		{
			switch (MyGlobal.Sprache)
			{
				case MyGlobal.eSprache.deutsch:
					return BezeichnungDeutsch;
				case MyGlobal.eSprache.englisch:
					return BezeichnungEnglisch;
				case MyGlobal.eSprache.englischUS:
					return BezeichnungEnglisch;
				case MyGlobal.eSprache.franzoesisch:
					return BezeichnungFranzoesisch;
				case MyGlobal.eSprache.italienisch:
					return BezeichnungItalienisch;
				case MyGlobal.eSprache.niederlaendisch:
					return BezeichnungNiederlaendisch;
				default:
					return BezeichnungDeutsch;
			}
		}
		set { }
	}
	/// <summary>
	/// Uses the same mapping as BezeichnungGlobal, but for a language chosen by the caller and
	/// independent of MyGlobal.Sprache. For example, passing italienisch returns
	/// BezeichnungItalienisch even while the program runs in German, and a language without its own
	/// case yields the German label.
	/// </summary>
	public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
	{
		switch (sprache)
		{
			case MyGlobal.eSprache.deutsch:
				return BezeichnungDeutsch;
			case MyGlobal.eSprache.englisch:
				return BezeichnungEnglisch;
			case MyGlobal.eSprache.englischUS:
				return BezeichnungEnglisch;
			case MyGlobal.eSprache.franzoesisch:
				return BezeichnungFranzoesisch;
			case MyGlobal.eSprache.italienisch:
				return BezeichnungItalienisch;
			case MyGlobal.eSprache.niederlaendisch:
				return BezeichnungNiederlaendisch;
			default:
				return BezeichnungDeutsch;
		}
	}
	#endregion
}
#endregion
