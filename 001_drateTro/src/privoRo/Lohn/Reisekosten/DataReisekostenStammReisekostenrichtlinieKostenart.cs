/*
 * Holds one bindable record made of a primary key, two foreign keys, a selection flag, an
 * eReisekostenbestandteil value and five language variants of a label. The constructor and Clear
 * set every property to a fixed default. The two CopyFrom overloads fill the instance from another
 * one or from the head of a list, going through the setters rather than the fields. Each label
 * setter also names BezeichnungGlobal to SetPropertyEx, and BezeichnungGlobal picks the label that
 * matches MyGlobal.Sprache at the moment it is read.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Lohn.Reisekosten.DataReisekostenStammReisekostenrichtlinie;

namespace privoRo.Lohn.Reisekosten;

#region DataReisekostenStammReisekostenrichtlinieKostenart
public class DataReisekostenStammReisekostenrichtlinieKostenart : BindableBase
{
	private int _reisekostenStammReisekostenrichtlinieKostenartLfdNr;        
	private int _fkReisekostenStammReisekostenrichtlinieLfdNr;        
	private int _fkReisekostenStammKostenartLfdNr;        
	private bool _isSelected;
	private eReisekostenbestandteil _reisekostenbestandteil;
	private string _bezeichnungDeutsch = "";        
	private string _bezeichnungEnglisch = "";        
	private string _bezeichnungNiederlaendisch = "";        
	private string _bezeichnungFranzoesisch = "";        
	private string _bezeichnungItalienisch = "";        

	/// <summary>
	/// Calling Clear here gives a new instance the same state as a reset one, so
	/// Reisekostenbestandteil starts as Kostenart and every label as an empty string.
	/// </summary>
	public DataReisekostenStammReisekostenrichtlinieKostenart() { Clear(); }
	public void Clear()
	{
		ReisekostenStammReisekostenrichtlinieKostenartLfdNr = 0;
		FkReisekostenStammReisekostenrichtlinieLfdNr = 0;
		FkReisekostenStammKostenartLfdNr = 0;
		IsSelected = false;
		Reisekostenbestandteil = eReisekostenbestandteil.Kostenart;
		BezeichnungDeutsch = "";
		BezeichnungEnglisch = "";
		BezeichnungNiederlaendisch = "";
		BezeichnungFranzoesisch = "";
		BezeichnungItalienisch = "";
	}
	/// <summary>
	/// A null source resets the instance instead of throwing. Otherwise every property is
	/// overwritten, the key included, so afterwards both objects carry the same identity values.
	/// </summary>
	public void CopyFrom(DataReisekostenStammReisekostenrichtlinieKostenart source)
	{
		if (source == null) { Clear(); return; }
		ReisekostenStammReisekostenrichtlinieKostenartLfdNr = source.ReisekostenStammReisekostenrichtlinieKostenartLfdNr;
		FkReisekostenStammReisekostenrichtlinieLfdNr = source.FkReisekostenStammReisekostenrichtlinieLfdNr;
		FkReisekostenStammKostenartLfdNr = source.FkReisekostenStammKostenartLfdNr;
		IsSelected = source.IsSelected;
		Reisekostenbestandteil = source.Reisekostenbestandteil;
		BezeichnungDeutsch = source.BezeichnungDeutsch;
		BezeichnungEnglisch = source.BezeichnungEnglisch;
		BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
		BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
		BezeichnungItalienisch = source.BezeichnungItalienisch;
	}
	/// <summary>
	/// Only element 0 is copied, so for a list of three entries the other two are ignored. A null
	/// or empty list clears the instance.
	/// </summary>
	public void CopyFrom(List<DataReisekostenStammReisekostenrichtlinieKostenart> liste)
	{
		if (liste == null || liste.Count < 1) { Clear(); return; }
		CopyFrom(liste[0]);
	}

	public int ReisekostenStammReisekostenrichtlinieKostenartLfdNr
	{
		get => _reisekostenStammReisekostenrichtlinieKostenartLfdNr;
		set => this.SetProperty(ref _reisekostenStammReisekostenrichtlinieKostenartLfdNr, value); // Primarykey
	}
	public int FkReisekostenStammReisekostenrichtlinieLfdNr
	{
		get => _fkReisekostenStammReisekostenrichtlinieLfdNr;
		set => this.SetProperty(ref _fkReisekostenStammReisekostenrichtlinieLfdNr, value);
	}
	public int FkReisekostenStammKostenartLfdNr
	{
		get => _fkReisekostenStammKostenartLfdNr;
		set => this.SetProperty(ref _fkReisekostenStammKostenartLfdNr, value);
	}
	public bool IsSelected
	{
		get => _isSelected;
		set => this.SetProperty(ref _isSelected, value);
	}
	public eReisekostenbestandteil Reisekostenbestandteil
	{
		get => _reisekostenbestandteil;
		set => this.SetProperty(ref _reisekostenbestandteil, value);
	}
	/// <summary>
	/// Include makes Newtonsoft.Json write the label even when it equals the declared default of an
	/// empty string. A member missing from the JSON keeps the empty string that Clear set through
	/// the constructor.
	/// </summary>
	[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
	public string BezeichnungDeutsch
	{
		get => _bezeichnungDeutsch;
		// BezeichnungGlobal is handed to SetPropertyEx besides this property's own name, since the
		// computed label can change whenever this one does.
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

	#region JsonIgnore
	/// <summary>
	/// Computed from the five stored labels and kept out of JSON, so only the language variants are
	/// persisted.
	/// </summary>
	[JsonIgnore]
	public string BezeichnungGlobal
	{
		get
		{
			// MyGlobal.Sprache is read on every get. For example, englischUS returns the English
			// label, and any language without its own case falls back to German. A change of
			// language alone does not go through any setter here.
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
		// The setter discards any value, so a binding that writes to BezeichnungGlobal leaves the
		// stored labels unchanged.
		set { }
	}
	#endregion
}
#endregion
