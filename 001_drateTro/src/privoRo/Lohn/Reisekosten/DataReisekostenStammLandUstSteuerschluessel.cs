/*
 * Holds one country VAT tax-key master record: keys, a tax key number, a VAT percentage, a key
 * kind from eArtUmsatzsteuerschluessel and a set of descriptions. Unlike the sibling records, it
 * resets and copies every description property itself in Clear and CopyFrom instead of calling
 * ClearBezeichnung or base.CopyFrom. The kind drives the derived IsUmsatzsteuerDeutschland flag,
 * and the kind's setter uses SetPropertyEx so that flag's name is passed along with each change.
 * TableUmsatzsteuerschluessel supplies the selectable kinds for a combobox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
  public class DataReisekostenStammLandUstSteuerschluessel : BindableBaseBezeichnung
  {
    int _reisekostenStammLandUstSteuerschluesselLfdNr;
    int _fkMandantLfdNr;
    int _steuerschluessel;
    decimal _prozentUmsatzsteuer;

    /// <summary>
    /// Declared here with an empty-string default, which Newtonsoft.Json still writes out because
    /// of DefaultValueHandling.Include.
    /// </summary>
    [DefaultValue( "" ), JsonProperty( DefaultValueHandling = DefaultValueHandling.Include )]
    public string Bezeichnung { get { return _bezeichnung; } set { SetProperty( ref _bezeichnung, value ); } }

    string _bezeichnung = "";

    /// <summary>
    /// Aufzählung der gültigen Umsatzsteuerschlüssel
    /// </summary>
    public enum eArtUmsatzsteuerschluessel
    {
      /// <summary>
      /// Kennzeichnet keine Umsatzsteuerberechnung
      /// </summary>
      Ohne,

      /// <summary>
      /// Kennzeichnet den Umsatzsteuersatz auf den gesetzlichen deutschen Wert
      /// </summary>
      Deutschland,

      /// <summary>
      /// Kennzeichnet den Umsatzsteuersatz auf den vollen deutschen Umsatzsteuersatz
      /// </summary>
      DeutschlandVoll,

      /// <summary>
      /// Kennzeichnet den Umsatzsteuersatz auf den ermäßigten Umsatzsteuersatz in Deutschland
      /// </summary>
      DeutschlandErmaessigt,

      /// <summary>
      /// Kennzeichnet den Umsatzsteuersatz nach den Vorgaben des benutzerdefinierten Wert
      /// </summary>
      Ausland,

      /// <summary>
      /// Kennzeichnet die Umsatzsteuerberechnung bei der Erstattung von Bruttobeträgen
      /// </summary>
      BetraegeImmerBrutto
    }

    /// <summary>
    /// Backing field for ArtUmsatzsteuerschluessel; as an enum its initial value is Ohne, the first
    /// member, which Clear also sets explicitly.
    /// </summary>
    eArtUmsatzsteuerschluessel _artUmsatzsteuerschluessel;


    public DataReisekostenStammLandUstSteuerschluessel()
    {
      Clear();
    }

    public void Clear()
    {
      // Every key and the percentage go to zero, the kind to Ohne, and all six description strings
      // to empty. The language-specific descriptions are set by name here rather than through
      // ClearBezeichnung.
      ReisekostenStammLandUstSteuerschluesselLfdNr = 0;
      FkMandantLfdNr = 0;
      ArtUmsatzsteuerschluessel = eArtUmsatzsteuerschluessel.Ohne;
      Steuerschluessel = 0;
      ProzentUmsatzsteuer = 0M;
      Bezeichnung = "";
      BezeichnungDeutsch = "";
      BezeichnungEnglisch = "";
      BezeichnungNiederlaendisch = "";
      BezeichnungFranzoesisch = "";
      BezeichnungItalienisch = "";
    }

    public void CopyFrom( DataReisekostenStammLandUstSteuerschluessel source )
    {
      if ( source == null )
      {
        Clear();
        return;
      }
      // Copies field by field the same set that Clear resets, so both methods must be extended
      // together when a property is added.
      ReisekostenStammLandUstSteuerschluesselLfdNr = source.ReisekostenStammLandUstSteuerschluesselLfdNr;
      FkMandantLfdNr = source.FkMandantLfdNr;
      ArtUmsatzsteuerschluessel = source.ArtUmsatzsteuerschluessel;
      Steuerschluessel = source.Steuerschluessel;
      ProzentUmsatzsteuer = source.ProzentUmsatzsteuer;
      Bezeichnung = source.Bezeichnung;
      BezeichnungDeutsch = source.BezeichnungDeutsch;
      BezeichnungEnglisch = source.BezeichnungEnglisch;
      BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
      BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
      BezeichnungItalienisch = source.BezeichnungItalienisch;
    }

    public void CopyFrom( List<DataReisekostenStammLandUstSteuerschluessel> liste )
    {
      // A null or empty list resets; otherwise only liste[0] is taken and any further entries are
      // ignored.
      if ( liste == null || liste.Count < 1 )
        Clear();
      else
        CopyFrom( liste[0] );
    }

    #region Extensions

    public bool IsUmsatzsteuerDeutschland
    {
      get
      {
        // True for Ohne and the three Deutschland kinds, false for Ausland and
        // BetraegeImmerBrutto. For example, switching a record from Deutschland to Ausland turns
        // this from true to false.
        return ( ArtUmsatzsteuerschluessel == eArtUmsatzsteuerschluessel.Deutschland
            || ArtUmsatzsteuerschluessel == eArtUmsatzsteuerschluessel.DeutschlandErmaessigt
            || ArtUmsatzsteuerschluessel == eArtUmsatzsteuerschluessel.DeutschlandVoll
            || ArtUmsatzsteuerschluessel == eArtUmsatzsteuerschluessel.Ohne );
      }
    }

    public static List<DataCombobox<eArtUmsatzsteuerschluessel>> TableUmsatzsteuerschluessel
    {
      get
      {
        // A new list is built on each read, so a caller that changes it affects no one else. It
        // has one entry per enum member, six in declaration order, each pairing the value with the
        // key "Combobox-" plus the member name.
        return new List<DataCombobox<eArtUmsatzsteuerschluessel>>()
        {
          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.Ohne, BezeichnungKey = "Combobox-Ohne" },
          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.Deutschland, BezeichnungKey = "Combobox-Deutschland" },
          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.DeutschlandVoll, BezeichnungKey = "Combobox-DeutschlandVoll" },
          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.DeutschlandErmaessigt, BezeichnungKey = "Combobox-DeutschlandErmaessigt" },
          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.Ausland, BezeichnungKey = "Combobox-Ausland" },

          new DataCombobox<eArtUmsatzsteuerschluessel>{ Wert = eArtUmsatzsteuerschluessel.BetraegeImmerBrutto, BezeichnungKey = "Combobox-BetraegeImmerBrutto" },
        };
      }
    }

    #endregion Extensions

    public int ReisekostenStammLandUstSteuerschluesselLfdNr { get { return _reisekostenStammLandUstSteuerschluesselLfdNr; } set { SetProperty( ref _reisekostenStammLandUstSteuerschluesselLfdNr, value ); } }

    public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty( ref _fkMandantLfdNr, value ); } }

    /// <summary>
    /// SetPropertyEx receives the name of IsUmsatzsteuerDeutschland because that read-only property
    /// is computed from this value and has no setter of its own.
    /// </summary>
    public eArtUmsatzsteuerschluessel ArtUmsatzsteuerschluessel { get { return ( _artUmsatzsteuerschluessel ); } set { SetPropertyEx( ref _artUmsatzsteuerschluessel, value, nameof( IsUmsatzsteuerDeutschland ) ); } }

    public int Steuerschluessel { get { return _steuerschluessel; } set { SetProperty( ref _steuerschluessel, value ); } }

    /// <summary>
    /// Stored as decimal; Clear sets 0M and CopyFrom takes the source value unchanged, with no
    /// range check in this class.
    /// </summary>
    public decimal ProzentUmsatzsteuer { get { return _prozentUmsatzsteuer; } set { SetProperty( ref _prozentUmsatzsteuer, value ); } }
  }
}
