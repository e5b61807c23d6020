/*
 * Holds one cost-type master record as a bindable object: integer keys, a validity range, two
 * flags and a code, built on the description handling of BindableBaseBezeichnung. Every property
 * setter goes through SetProperty, and the constructor resets all values via Clear. The two
 * CopyFrom overloads either take another record's values or fall back to Clear when there is
 * nothing to copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenStammKostenart : BindableBaseBezeichnung
  {
    /// <summary>
    /// Backing fields for the properties at the end of the class; the shown code writes them only
    /// through those properties' SetProperty setters.
    /// </summary>
    int _reisekostenStammKostenartLfdNr;
    int _fkMandantLfdNr;
    int _fkReisekostenStammKostengruppeLfdNr;
    int _fkReisekostenStammLandUstSteuerschluesselDefaultLfdNr;
    bool _isKontierungJeMitarbeiter;
    bool _isAnrechnungSachbezugsfreigrenze;
    DateTime _gueltigVon;
    DateTime _gueltigBis;

    /// <summary>
    /// Include makes Newtonsoft.Json write Code even when it equals the empty-string default, so
    /// serialized output carries the field.
    /// </summary>
    [DefaultValue( "" ), JsonProperty( DefaultValueHandling = DefaultValueHandling.Include )]
    public string Code { get { return _code; } set { SetProperty( ref _code, value ); } }

    string _code = "";


    public DataReisekostenStammKostenart()
    {
      Clear();
    }

    public void Clear()
    {
      // Inherited description values are reset first, then this class's own fields: 0 leaves every
      // key unset, and the validity range opens to the widest span, DateTime.MinValue to
      // DateTime.MaxValue.
      ClearBezeichnung();

      ReisekostenStammKostenartLfdNr = 0;
      FkMandantLfdNr = 0;
      FkReisekostenStammKostengruppeLfdNr = 0;
      FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr = 0;
      GueltigVon = DateTime.MinValue;
      GueltigBis = DateTime.MaxValue;
      IsAnrechnungSachbezugsfreigrenze = false;
      IsKontierungJeMitarbeiter = false;
      Code = "";
    }

    public void CopyFrom( DataReisekostenStammKostenart source )
    {
      // A null source resets this record instead of throwing, so copying a missing lookup result
      // leaves an empty record.
      if ( source == null )
      {
        Clear();
        return;
      }
      base.CopyFrom( source );
      FkMandantLfdNr = source.FkMandantLfdNr;
      FkReisekostenStammKostengruppeLfdNr = source.FkReisekostenStammKostengruppeLfdNr;
      FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr = source.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr;
      ReisekostenStammKostenartLfdNr = source.ReisekostenStammKostenartLfdNr;
      GueltigVon = source.GueltigVon;
      GueltigBis = source.GueltigBis;
      IsAnrechnungSachbezugsfreigrenze = source.IsAnrechnungSachbezugsfreigrenze;
      IsKontierungJeMitarbeiter = source.IsKontierungJeMitarbeiter;
      Code = source.Code;
    }

    public void CopyFrom( List<DataReisekostenStammKostenart> liste )
    {
      // Only the first element is copied, so a list of three records yields the values of liste[0]
      // and the other two are ignored; a null or empty list resets instead.
      if ( liste == null || liste.Count < 1 )
        Clear();
      else
        CopyFrom( liste[0] );
    }

    #region Extensions

    #endregion Extensions


    public int ReisekostenStammKostenartLfdNr { get { return _reisekostenStammKostenartLfdNr; } set { SetProperty( ref _reisekostenStammKostenartLfdNr, value ); } }

    public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty( ref _fkMandantLfdNr, value ); } }

    public int FkReisekostenStammKostengruppeLfdNr { get { return _fkReisekostenStammKostengruppeLfdNr; } set { SetProperty( ref _fkReisekostenStammKostengruppeLfdNr, value ); } }

    public int FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr { get { return _fkReisekostenStammLandUstSteuerschluesselDefaultLfdNr; } set { SetProperty( ref _fkReisekostenStammLandUstSteuerschluesselDefaultLfdNr, value ); } }

    public DateTime GueltigVon { get { return _gueltigVon; } set { SetProperty( ref _gueltigVon, value ); } }

    [DefaultValue( typeof( DateTime ), "9999-12-31" ), JsonProperty( DefaultValueHandling = DefaultValueHandling.Include )]
    public DateTime GueltigBis { get { return _gueltigBis; } set { SetProperty( ref _gueltigBis, value ); } }

    public bool IsAnrechnungSachbezugsfreigrenze { get { return _isAnrechnungSachbezugsfreigrenze; } set { SetProperty( ref _isAnrechnungSachbezugsfreigrenze, value ); } }

    public bool IsKontierungJeMitarbeiter { get { return _isKontierungJeMitarbeiter; } set { SetProperty( ref _isKontierungJeMitarbeiter, value ); } }

  }
}
