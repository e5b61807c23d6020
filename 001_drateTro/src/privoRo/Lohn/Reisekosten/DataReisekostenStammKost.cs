/*
 * Holds one record with a validity range, a number, a description and a group, and derives the
 * display text Kurzname from the description and the number. Clear, run by the constructor, sets
 * the range to 2000-01-01 through 2099-12-31 and empties the texts. CopyFrom copies every stored
 * property, or those of the first list item, and clears on null or empty input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenStammKost : BindableBase
  {
    private int _reisekostenStammKostLfdNr;
    private int _fkMandantLfdNr;
    private DateTime _gueltigVon;
    private DateTime _gueltigBis;
    private string _nummer = "";
    private string _bezeichnung = "";
    private string _kostGruppe = "";

    public DataReisekostenStammKost()
    {
      Clear();
    }

    public void Clear()
    {
      ReisekostenStammKostLfdNr = 0;
      FkMandantLfdNr = 0;
      // These dates match the DefaultValue attributes on GueltigVon and GueltigBis, so change both
      // places together.
      GueltigVon = new DateTime(2000, 1, 1);
      GueltigBis = new DateTime(2099, 12, 31);
      Nummer = "";
      Bezeichnung = "";
      KostGruppe = "";
    }

    public void CopyFrom(DataReisekostenStammKost source)
    {
      if (source == null) { Clear(); return; }
      ReisekostenStammKostLfdNr = source.ReisekostenStammKostLfdNr;
      FkMandantLfdNr = source.FkMandantLfdNr;
      GueltigVon = source.GueltigVon;
      GueltigBis = source.GueltigBis;
      Nummer = source.Nummer;
      Bezeichnung = source.Bezeichnung;
      KostGruppe = source.KostGruppe;
    }

    /// <summary>
    /// Copies only the first item; a null or empty list clears this instance.
    /// </summary>
    public void CopyFrom(List<DataReisekostenStammKost> liste)
    {
      if (liste == null || liste.Count < 1) { Clear(); return; }
      CopyFrom(liste[0]);
    }

    public int ReisekostenStammKostLfdNr
    {
      get { return _reisekostenStammKostLfdNr; }
      set { SetProperty<int>(ref _reisekostenStammKostLfdNr, value); }
    }

    public int FkMandantLfdNr
    {
      get { return _fkMandantLfdNr; }
      set { SetProperty(ref _fkMandantLfdNr, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue(typeof(DateTime), "2000-01-01")]
    public DateTime GueltigVon
    {
      get { return _gueltigVon; }
      set { SetProperty(ref _gueltigVon, value, "GueltigVon"); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue(typeof(DateTime), "2099-12-31")]
    public DateTime GueltigBis
    {
      get { return _gueltigBis; }
      set { SetProperty(ref _gueltigBis, value, "GueltigBis"); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Nummer
    {
      get { return _nummer; }
      // Nummer is part of Kurzname, so SetPropertyEx is also given "Kurzname", the name of the
      // dependent value.
      set { SetPropertyEx(ref _nummer, value, "Kurzname"); }
    }

    /// <summary>
    /// Computed on each read and marked JsonIgnore, so Newtonsoft.Json neither writes nor reads it
    /// and CopyFrom does not copy it. Example: Bezeichnung " Kost A " with Nummer "12 " gives "Kost
    /// A (12)"; a blank Bezeichnung gives "" even when Nummer is set.
    /// </summary>
    [JsonIgnore]
    public string Kurzname
    {
      get 
      {
        if (!string.IsNullOrWhiteSpace(Bezeichnung))
        {
          return Bezeichnung.Trim() + " (" + Nummer.Trim() + ")";
        }
        else
        {
          return "";
        }
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Bezeichnung
    {
      get { return _bezeichnung; }
      // Also passes "Kurzname", because Kurzname depends on Bezeichnung as well.
      set { SetPropertyEx(ref _bezeichnung, value, "Kurzname"); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string KostGruppe
    {
      get { return _kostGruppe; }
      set { SetProperty(ref _kostGruppe, value); }
    }
  };
}
