/*
 * Holds one bindable destination group: the label fields inherited from BindableBaseBezeichnung
 * plus a primary key and a Mandant foreign key. Clear resets it, and the CopyFrom overloads copy
 * it, with the inherited part handled first in both.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Reisekosten;

#region DataReisekostenStammReisezielgruppe
public class DataReisekostenStammReisezielgruppe : BindableBaseBezeichnung
{
	private int _fkMandantLfdNr;        
	private int _reisekostenStammReisezielgruppeLfdNr;        

	public DataReisekostenStammReisezielgruppe() { Clear(); }
	public void Clear()
	{
		ClearBezeichnung();
		ReisekostenStammReisezielgruppeLfdNr = 0;
		FkMandantLfdNr = 0;
	}
	public void CopyFrom(DataReisekostenStammReisezielgruppe source)
	{
		if (source == null) { Clear(); return; }
		base.CopyFrom(source);
		ReisekostenStammReisezielgruppeLfdNr = source.ReisekostenStammReisezielgruppeLfdNr;
		FkMandantLfdNr = source.FkMandantLfdNr;
	}
	public void CopyFrom(List<DataReisekostenStammReisezielgruppe> liste)
	{
		// A null or empty list clears the instance. Otherwise only the first entry is copied.
		if (liste == null || liste.Count < 1) { Clear(); return; }
		CopyFrom(liste[0]);
	}

	public int ReisekostenStammReisezielgruppeLfdNr
	{
		get => _reisekostenStammReisezielgruppeLfdNr;
		set => this.SetProperty(ref _reisekostenStammReisezielgruppeLfdNr, value); // Primarykey
	}
	public int FkMandantLfdNr
	{
		get => _fkMandantLfdNr;
		set => this.SetProperty(ref _fkMandantLfdNr, value);
	}
}
#endregion
