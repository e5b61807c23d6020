/*
 * Holds the values of one travel day as a bindable record: numbers of related records, the day's
 * start and end, meal and overnight flags, review state and a set of amounts. Every property
 * writes its field through SetProperty of the BindableBase base class. The constructor runs Clear,
 * which puts each property back to 0, false, empty text, DateTime.MinValue or
 * eMehrtaegig.Unbekannt. CopyFrom overwrites every property from another instance, or from the
 * first item of a list, and falls back to Clear when there is nothing to copy. The class itself
 * computes and checks nothing; every value is set from outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenReiseTag : BindableBase
  {
    /// <summary>
    /// The int fields hold numbers passed in from outside. Clear sets each of them to 0, and
    /// nothing in this class checks that they are positive or refer to anything.
    /// </summary>
    private int _reisekostenReiseTagLfdNr;
    private int _fkReisekostenReiseStammLfdNr;
    private int _fkOrtMitternachtLfdNr;
    private int _fkReisekostenStammReisezielLfdNr;
    private int _fkReisekostenStammSonderpauschaleLfdNr;
    private int _fkDebitorLfdNr;
    /// <summary>
    /// DateTime.MinValue after Clear, so a reader can only tell an unset day by that value. Nothing
    /// here requires EndeReisetag to be later than BeginnReisetag.
    /// </summary>
    private DateTime _beginnReisetag;
    private DateTime _endeReisetag;
    /// <summary>
    /// Flags, all false after Clear. The class links none of them to another, so for example
    /// IsKuerzungFruehstueck and IsBewirtungFruehstueck may both be true at once.
    /// </summary>
    private bool _isVerpflegungsmehraufwand;
    private bool _isKuerzungFruehstueck;
    private bool _isKuerzungMittagessen;
    private bool _isKuerzungAbendessen;
    private bool _isBewirtungFruehstueck;
    private bool _isBewirtungMittagessen;
    private bool _isBewirtungAbendessen;
    private bool _isUebernachtung;
    private bool _isUebernachtungLkw;
    private bool _isUnterbrechungstag;
    private bool _isWeiterberechnen;
    private bool _isDreiMonatszeitraumUeberschritten;
    private bool _isFehlerAnzeigen;
    private bool _isFehlerEditieren;
    private bool _isGeprueft;
    /// <summary>
    /// Text fields start as "" here and in Clear, so the getters of a fresh or cleared instance
    /// return empty text rather than null.
    /// </summary>
    private string _bearbeitungshinweisKontrolle = "";
    private string _imageStatus = "";
    /// <summary>
    /// Amounts, all 0 after Clear. This class neither computes them nor relates them to each other,
    /// so any link between the unreduced, tax-free and taxable values must be kept by whoever sets
    /// them.
    /// </summary>
    private decimal _vmaUngekuerzt;
    private decimal _vmaUngekuerztSteuerfrei;
    private decimal _vmaUngekuerzt24;
    private decimal _vmaUngekuerzt24Steuerfrei;
    private decimal _vmaPauschaliert;
    private decimal _vmaSachbezugswert;
    private decimal _vmaSteuerfrei;
    private decimal _vmaSteuerpflichtig;
    private decimal _uebernachtungPauschale;
    private decimal _uebernachtungSteuerfrei;
    private decimal _uebernachtungSteuerpflichtig;
    private decimal _betragWeiterberechnen;
    /// <summary>
    /// Kept as decimal, so a fractional value such as 8.5 hours is held exactly.
    /// </summary>
    private decimal _abwesendheitStunden;
    private eMehrtaegig _mehrtaegig;

    /// <summary>
    /// The members have no explicit values, so Unbekannt is 0 and is also the value of an unset
    /// field. Inserting or reordering members changes the numbers of every member after that point.
    /// </summary>
    public enum eMehrtaegig
    {
      Unbekannt,
      Eintaegig,
      Anreisetag,
      Reisetag,
      Abreisetag,
      Unterbrechung
    };

    /// <summary>
    /// Runs Clear so a new instance starts in exactly the state of a cleared one, with the values
    /// set through the setters rather than only through the field initializers.
    /// </summary>
    public DataReisekostenReiseTag()
    {
      Clear();
    }

    /// <summary>
    /// Resets every property through its setter, so each reset also passes through SetProperty of
    /// the base class. A newly added property needs a line here and in CopyFrom, or it keeps its
    /// old value after Clear or a copy.
    /// </summary>
    public void Clear()
    {
      ReisekostenReiseTagLfdNr = 0;
      FkReisekostenReiseStammLfdNr = 0;
      FkOrtMitternachtLfdNr = 0;
      FkReisekostenStammReisezielLfdNr = 0;
      FkReisekostenStammSonderpauschaleLfdNr = 0;
      FkDebitorLfdNr = 0;
      BearbeitungshinweisKontrolle = "";
      ImageStatus = "";
      BeginnReisetag = DateTime.MinValue;
      EndeReisetag = DateTime.MinValue;
      AbwesendheitStunden = 0;
      IsVerpflegungsmehraufwand = false; 
      IsKuerzungFruehstueck = false;
      IsKuerzungMittagessen = false;
      IsKuerzungAbendessen = false;
      IsBewirtungFruehstueck = false;
      IsBewirtungMittagessen = false;
      IsBewirtungAbendessen = false;
      IsUebernachtung = false;
      IsUebernachtungLkw = false;
      IsWeiterberechnen = false;
      IsDreiMonatszeitraumUeberschritten = false;
      IsUnterbrechungstag = false;
      IsFehlerAnzeigen = false;
      IsFehlerEditieren = false;
      IsGeprueft = false;
      VmaUngekuerzt24 = 0;
      VmaUngekuerzt24Steuerfrei = 0;
      VmaUngekuerzt = 0;
      VmaUngekuerztSteuerfrei = 0;
      VmaSteuerfrei = 0;
      VmaPauschaliert = 0;
      VmaSachbezugswert = 0;
      VmaSteuerpflichtig = 0;
      UebernachtungPauschale = 0;
      UebernachtungSteuerfrei = 0;
      UebernachtungSteuerpflichtig = 0;
      BetragWeiterberechnen = 0;
      Mehrtaegig = eMehrtaegig.Unbekannt;
    }

    /// <summary>
    /// Copies every property of source into this instance through the setters; the two objects stay
    /// separate, and later changes to source do not reach this one. A null source clears this
    /// instance instead of throwing.
    /// </summary>
    public void CopyFrom(DataReisekostenReiseTag source)
    {
      if (source == null) { Clear(); return; }
      ReisekostenReiseTagLfdNr = source.ReisekostenReiseTagLfdNr;
      FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
      FkOrtMitternachtLfdNr = source.FkOrtMitternachtLfdNr;
      FkReisekostenStammReisezielLfdNr = source.FkReisekostenStammReisezielLfdNr;
      FkReisekostenStammSonderpauschaleLfdNr = source.FkReisekostenStammSonderpauschaleLfdNr;
      FkDebitorLfdNr = source.FkDebitorLfdNr;
      BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
      ImageStatus = source.ImageStatus;
      BeginnReisetag = source.BeginnReisetag;
      EndeReisetag = source.EndeReisetag;
      AbwesendheitStunden = source.AbwesendheitStunden;
      IsVerpflegungsmehraufwand = source.IsVerpflegungsmehraufwand;
      IsKuerzungFruehstueck = source.IsKuerzungFruehstueck;
      IsKuerzungMittagessen = source.IsKuerzungMittagessen;
      IsKuerzungAbendessen = source.IsKuerzungAbendessen;
      IsBewirtungFruehstueck = source.IsBewirtungFruehstueck;
      IsBewirtungMittagessen = source.IsBewirtungMittagessen;
      IsBewirtungAbendessen = source.IsBewirtungAbendessen;
      IsUebernachtung = source.IsUebernachtung;
      IsUebernachtungLkw = source.IsUebernachtungLkw;
      IsWeiterberechnen = source.IsWeiterberechnen;
      IsUnterbrechungstag = source.IsUnterbrechungstag;
      IsDreiMonatszeitraumUeberschritten = source.IsDreiMonatszeitraumUeberschritten;
      IsFehlerEditieren = source.IsFehlerEditieren;
      IsFehlerAnzeigen = source.IsFehlerAnzeigen;
      IsGeprueft = source.IsGeprueft;
      VmaUngekuerzt = source.VmaUngekuerzt;
      VmaUngekuerztSteuerfrei = source.VmaUngekuerztSteuerfrei;
      VmaUngekuerzt24 = source.VmaUngekuerzt24;
      VmaUngekuerzt24Steuerfrei = source.VmaUngekuerzt24Steuerfrei;
      VmaSteuerfrei = source.VmaSteuerfrei;
      VmaSachbezugswert = source.VmaSachbezugswert;
      VmaPauschaliert = source.VmaPauschaliert;
      VmaSteuerpflichtig = source.VmaSteuerpflichtig;
      UebernachtungPauschale = source.UebernachtungPauschale;
      UebernachtungSteuerfrei = source.UebernachtungSteuerfrei;
      UebernachtungSteuerpflichtig = source.UebernachtungSteuerpflichtig;
      BetragWeiterberechnen = source.BetragWeiterberechnen;
      Mehrtaegig = source.Mehrtaegig;
    }

    /// <summary>
    /// Uses only the first item: a list of three days copies liste[0] and ignores the other two. A
    /// null or empty list clears this instance.
    /// </summary>
    public void CopyFrom(List<DataReisekostenReiseTag> liste)
    {
      if (liste == null || liste.Count < 1) { Clear(); return; }
      CopyFrom(liste[0]);
    }

    public int ReisekostenReiseTagLfdNr
    {
      get { return _reisekostenReiseTagLfdNr; }
      set { SetProperty<int>(ref _reisekostenReiseTagLfdNr, value); }
    }

    public int FkReisekostenReiseStammLfdNr
    {
      get { return _fkReisekostenReiseStammLfdNr; }
      set { SetProperty(ref _fkReisekostenReiseStammLfdNr, value); }
    }

    public int FkOrtMitternachtLfdNr
    {
      get { return _fkOrtMitternachtLfdNr; }
      set { SetProperty(ref _fkOrtMitternachtLfdNr, value); }
    }

    public int FkReisekostenStammReisezielLfdNr
    {
      get { return _fkReisekostenStammReisezielLfdNr; }
      set { SetProperty(ref _fkReisekostenStammReisezielLfdNr, value); }
    }

    public int FkReisekostenStammSonderpauschaleLfdNr
    {
      get { return _fkReisekostenStammSonderpauschaleLfdNr; }
      set { SetProperty(ref _fkReisekostenStammSonderpauschaleLfdNr, value); }
    }

    public int FkDebitorLfdNr
    {
      get { return _fkDebitorLfdNr; }
      set { SetProperty(ref _fkDebitorLfdNr, value); }
    }

    /// <summary>
    /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it equals
    /// the "" named in DefaultValue, so an empty note still appears in the serialized output.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string BearbeitungshinweisKontrolle
    {
      get { return _bearbeitungshinweisKontrolle; }
      set { SetProperty(ref _bearbeitungshinweisKontrolle, value); }
    }

    public DateTime BeginnReisetag
    {
      get { return _beginnReisetag; }
      // The property name is passed as a string, which a rename does not update; keep it equal to
      // the property name. The same applies to EndeReisetag and Mehrtaegig.
      set { SetProperty(ref _beginnReisetag, value, "BeginnReisetag"); }
    }

    public DateTime EndeReisetag
    {
      get { return _endeReisetag; }
      set { SetProperty(ref _endeReisetag, value, "EndeReisetag"); }
    }

    public bool IsVerpflegungsmehraufwand
    {
      get { return _isVerpflegungsmehraufwand; }
      set { SetProperty(ref _isVerpflegungsmehraufwand, value); }
    }    

    public bool IsKuerzungFruehstueck
    {
      get { return _isKuerzungFruehstueck; }
      set { SetProperty(ref _isKuerzungFruehstueck, value); }
    }

    public bool IsKuerzungMittagessen
    {
      get { return _isKuerzungMittagessen; }
      set { SetProperty(ref _isKuerzungMittagessen, value); }
    }

    public bool IsKuerzungAbendessen
    {
      get { return _isKuerzungAbendessen; }
      set { SetProperty(ref _isKuerzungAbendessen, value); }
    }

    public bool IsBewirtungFruehstueck
    {
      get { return _isBewirtungFruehstueck; }
      set { SetProperty(ref _isBewirtungFruehstueck, value); }
    }

    public bool IsBewirtungMittagessen
    {
      get { return _isBewirtungMittagessen; }
      set { SetProperty(ref _isBewirtungMittagessen, value); }
    }

    public bool IsBewirtungAbendessen
    {
      get { return _isBewirtungAbendessen; }
      set { SetProperty(ref _isBewirtungAbendessen, value); }
    }

    public bool IsUebernachtung
    {
      get { return _isUebernachtung; }
      set { SetProperty(ref _isUebernachtung, value); }
    }

    public bool IsUebernachtungLkw
    {
      get { return _isUebernachtungLkw; }
      set { SetProperty(ref _isUebernachtungLkw, value); }
    }

    public bool IsUnterbrechungstag
    {
      get { return _isUnterbrechungstag; }
      set { SetProperty(ref _isUnterbrechungstag, value); }
    }

    public bool IsWeiterberechnen
    {
      get { return _isWeiterberechnen; }
      set { SetProperty(ref _isWeiterberechnen, value); }
    }

    public bool IsDreiMonatszeitraumUeberschritten
    {
      get { return _isDreiMonatszeitraumUeberschritten; }
      set { SetProperty(ref _isDreiMonatszeitraumUeberschritten, value); }
    }

    public bool IsFehlerAnzeigen
    {
      get { return _isFehlerAnzeigen; }
      set { SetProperty(ref _isFehlerAnzeigen, value); }
    }

    public bool IsFehlerEditieren
    {
      get { return _isFehlerEditieren; }
      set { SetProperty(ref _isFehlerEditieren, value); }
    }

    public bool IsGeprueft
    {
      get { return _isGeprueft; }
      set { SetProperty(ref _isGeprueft, value); }
    }

    /// <summary>
    /// Same JSON handling as BearbeitungshinweisKontrolle: written even when it is empty.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string ImageStatus
    {
      get { return _imageStatus; }
      set { SetProperty(ref _imageStatus, value); }
    }

    public decimal VmaUngekuerzt
    {
      get { return _vmaUngekuerzt; }
      set { SetProperty(ref _vmaUngekuerzt, value); }
    }

    public decimal VmaUngekuerztSteuerfrei
    {
      get { return _vmaUngekuerztSteuerfrei; }
      set { SetProperty(ref _vmaUngekuerztSteuerfrei, value); }
    }

    public decimal VmaUngekuerzt24
    {
      get { return _vmaUngekuerzt24; }
      set { SetProperty(ref _vmaUngekuerzt24, value); }
    }

    public decimal VmaUngekuerzt24Steuerfrei
    {
      get { return _vmaUngekuerzt24Steuerfrei; }
      set { SetProperty(ref _vmaUngekuerzt24Steuerfrei, value); }
    }

    public decimal VmaPauschaliert
    {
      get { return _vmaPauschaliert; }
      set { SetProperty(ref _vmaPauschaliert, value); }
    }

    public decimal VmaSachbezugswert
    {
      get { return _vmaSachbezugswert; }
      set { SetProperty(ref _vmaSachbezugswert, value); }
    }

    public decimal VmaSteuerfrei
    {
      get { return _vmaSteuerfrei; }
      set { SetProperty(ref _vmaSteuerfrei, value); }
    }

    public decimal VmaSteuerpflichtig
    {
      get { return _vmaSteuerpflichtig; }
      set { SetProperty(ref _vmaSteuerpflichtig, value); }
    }

    public decimal UebernachtungPauschale
    {
      get { return _uebernachtungPauschale; }
      set { SetProperty(ref _uebernachtungPauschale, value); }
    }

    public decimal UebernachtungSteuerfrei
    {
      get { return _uebernachtungSteuerfrei; }
      set { SetProperty(ref _uebernachtungSteuerfrei, value); }
    }

    public decimal UebernachtungSteuerpflichtig
    {
      get { return _uebernachtungSteuerpflichtig; }
      set { SetProperty(ref _uebernachtungSteuerpflichtig, value); }
    }

    public decimal BetragWeiterberechnen
    {
      get { return _betragWeiterberechnen; }
      set { SetProperty(ref _betragWeiterberechnen, value); }
    }

    public decimal AbwesendheitStunden
    {
      get { return _abwesendheitStunden; }
      set { SetProperty(ref _abwesendheitStunden, value); }
    }

    public eMehrtaegig Mehrtaegig
    {
      get { return _mehrtaegig; }
      // Setting Unbekannt here is how Clear marks the day kind as not yet decided.
      set { SetProperty(ref _mehrtaegig, value, "Mehrtaegig"); }
    }
  };
}
