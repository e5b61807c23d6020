/*
 * Holds one cost-group master record, a bindable object with its own key and a Mandant key on top
 * of the inherited description values. The constructor resets it via Clear. CopyFrom takes values
 * from another record, resets for a null source or an empty list, and copies only the first entry
 * of a longer list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenStammKostengruppe : BindableBaseBezeichnung
  {
    int _reisekostenStammKostengruppeLfdNr;
    int _fkMandantLfdNr;

    public DataReisekostenStammKostengruppe()
    {
      Clear();
    }

    public void Clear()
    {
      ClearBezeichnung();

      ReisekostenStammKostengruppeLfdNr = 0;
      FkMandantLfdNr = 0;
    }

    public void CopyFrom( DataReisekostenStammKostengruppe source )
    {
      if ( source == null )
      {
        Clear();
        return;
      }
      // Inherited description values are copied before the two keys.
      base.CopyFrom( source );
      ReisekostenStammKostengruppeLfdNr = source.ReisekostenStammKostengruppeLfdNr;
      FkMandantLfdNr = source.FkMandantLfdNr;
    }

    public void CopyFrom( List<DataReisekostenStammKostengruppe> liste )
    {
      if ( liste == null || liste.Count < 1 )
        Clear();
      else
        CopyFrom( liste[0] );
    }

    #region Extensions

    #endregion Extensions


    public int ReisekostenStammKostengruppeLfdNr { get { return _reisekostenStammKostengruppeLfdNr; } set { SetProperty( ref _reisekostenStammKostengruppeLfdNr, value ); } }

    public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty( ref _fkMandantLfdNr, value ); } }

  }
}
