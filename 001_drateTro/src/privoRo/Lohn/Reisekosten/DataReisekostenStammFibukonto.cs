/*
 * Holds one account record, made up of its number, its kind, its names and its address, as a
 * bindable object. The constructor runs Clear, which sets every property to 0, empty text or
 * eKontoart.Unbekannt through its setter. CopyFrom overwrites all properties from another
 * instance, or from the first item of a list, and clears on null or empty input. Nothing here
 * checks or derives any value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenStammFibukonto : BindableBase
  {
    /// <summary>
    /// FibuKontonummer is an int and Nummer is text; they are separate values, and neither is
    /// derived from the other in this class.
    /// </summary>
    private int _reisekostenStammFibukontoLfdNr;
    private int _fkMandantLfdNr;
    private int _fkReisekostenStammOrtLfdNr;
    private int _fibuKontonummer;
    private eKontoart _kontoart;
    private string _nummer = "";
    private string _kurzname = "";
    private string _name = "";
    private string _zusatz = "";
    private string _strasse = "";
    private string _postleitzahl = "";
    private string _ort = "";

    /// <summary>
    /// Unbekannt is explicitly 0, which is also the value of an unset field; the others follow as
    /// 1, 2 and 3.
    /// </summary>
    public enum eKontoart
    {
      Unbekannt = 0,
      Sachkonto,
      Debitor,
      Kreditor
    };

    public DataReisekostenStammFibukonto()
    {
      Clear();
    }

    public void Clear()
    {
      ReisekostenStammFibukontoLfdNr = 0;
      FkMandantLfdNr = 0;
      FibuKontonummer = 0;
      FkReisekostenStammOrtLfdNr = 0;
      Kurzname = "";
      Nummer = "";
      Kontoart = eKontoart.Unbekannt;
      Name = "";
      Zusatz = "";
      Strasse = "";
      Postleitzahl = "";
      Ort = "";
    }

    /// <summary>
    /// Copies all twelve properties through their setters. A null source clears this instance
    /// instead of throwing.
    /// </summary>
    public void CopyFrom(DataReisekostenStammFibukonto source)
    {
      if (source == null) { Clear(); return; }
      ReisekostenStammFibukontoLfdNr = source.ReisekostenStammFibukontoLfdNr;
      FkMandantLfdNr = source.FkMandantLfdNr;
      FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
      FibuKontonummer = source.FibuKontonummer;
      Kurzname = source.Kurzname;
      Nummer = source.Nummer;
      Kontoart = source.Kontoart;
      Name = source.Name;
      Zusatz = source.Zusatz;
      Strasse = source.Strasse;
      Postleitzahl = source.Postleitzahl;
      Ort = source.Ort;
    }

    /// <summary>
    /// Only liste[0] is copied, and the remaining items are ignored. A null or empty list clears
    /// this instance.
    /// </summary>
    public void CopyFrom(List<DataReisekostenStammFibukonto> liste)
    {
      if (liste == null || liste.Count < 1) { Clear(); return; }
      CopyFrom(liste[0]);
    }

    public int ReisekostenStammFibukontoLfdNr
    {
      get { return _reisekostenStammFibukontoLfdNr; }
      set { SetProperty<int>(ref _reisekostenStammFibukontoLfdNr, value); }
    }

    public int FkMandantLfdNr
    {
      get { return _fkMandantLfdNr; }
      set { SetProperty(ref _fkMandantLfdNr, value); }
    }

    public int FkReisekostenStammOrtLfdNr
    {
      get { return _fkReisekostenStammOrtLfdNr; }
      set { SetProperty(ref _fkReisekostenStammOrtLfdNr, value); }
    }

    public int FibuKontonummer
    {
      get { return _fibuKontonummer; }
      set { SetProperty(ref _fibuKontonummer, value); }
    }

    /// <summary>
    /// Include makes Newtonsoft.Json write the text even when it equals the "" default, so empty
    /// address and name fields still appear in the output.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Nummer
    {
      get { return _nummer; }
      set { SetProperty(ref _nummer, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Kurzname
    {
      get { return _kurzname; }
      set { SetProperty(ref _kurzname, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Name
    {
      get { return _name; }
      set { SetProperty(ref _name, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Zusatz
    {
      get { return _zusatz; }
      set { SetProperty(ref _zusatz, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Strasse
    {
      get { return _strasse; }
      set { SetProperty(ref _strasse, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Postleitzahl
    {
      get { return _postleitzahl; }
      set { SetProperty(ref _postleitzahl, value); }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Ort
    {
      get { return _ort; }
      set { SetProperty(ref _ort, value); }
    }

    public eKontoart Kontoart
    {
      get { return _kontoart; }
      set { SetProperty(ref _kontoart, value); }
    }
  };
}
