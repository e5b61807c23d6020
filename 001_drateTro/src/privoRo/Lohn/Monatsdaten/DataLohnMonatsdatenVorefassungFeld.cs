/*
 * Holds one field entry as an Id plus two text labels, with change-notifying properties from
 * BindableBase. The constructor calls Clear, so a new instance starts in the same empty state that
 * CopyFrom falls back to when it receives null or an empty list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatsdaten
{
  public class DataLohnMonatsdatenVorefassungFeld : BindableBase
  {
    // Constructor

    public DataLohnMonatsdatenVorefassungFeld()
    {
      Clear();
    }

    public virtual void Clear()
    {
      Id = Guid.Empty;
      FeldBezeichnung = "";
      MaskeBezeichnung = "";
    }

    public void CopyFrom(DataLohnMonatsdatenVorefassungFeld source)
    {
      if (source == null)
      {
        Clear();
        return;
      }

      Id = source.Id;
      FeldBezeichnung = source.FeldBezeichnung;
      MaskeBezeichnung = source.MaskeBezeichnung;
    }

    public void CopyFrom(List<DataLohnMonatsdatenVorefassungFeld> liste)
    {
      // Only the first list element is copied and any further elements are ignored. A null or
      // empty list resets this object instead.
      if (liste == null || liste.Count < 1)
      {
        Clear();
        return;
      }

      CopyFrom(liste[0]);
    }

    // Properties
    public Guid Id
    {
      get { return _id; }
      set { SetProperty(ref _id, value); }
    }
    /// <summary>
    /// Include together with DefaultValue("") makes Newtonsoft.Json write the label even when it is
    /// the empty string, instead of dropping it.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string FeldBezeichnung
    {
      get { return _feldBezeichnung; }
      set { SetProperty(ref _feldBezeichnung, value); }
    }
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string MaskeBezeichnung
    {
      get { return _maskeBezeichnung; }
      set { SetProperty(ref _maskeBezeichnung, value); }
    }

    // Privates

    private Guid _id;
    private string _feldBezeichnung = "";
    private string _maskeBezeichnung = "";
  }
}
