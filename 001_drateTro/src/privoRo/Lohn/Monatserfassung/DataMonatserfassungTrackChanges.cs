/*
 * Represents one tracked change in monthly entry: the old, requested and new value of a field, and
 * the employee it belongs to. The Felder list holds child entries of the same type, so the records
 * form a tree, and NestedDepth holds each record's level in it. The constructor creates Felder
 * before calling Clear. CopyFrom copies the scalar values and refills Felder from the source.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatserfassung
{
  public class DataMonatserfassungTrackChanges : BindableBase
  {
    // Enums

    public enum eDatentyp
    {
      Unbekannt
      , String
    }

    // Constructor

    public DataMonatserfassungTrackChanges()
    {
      // Felder must exist before Clear runs, because Clear calls Felder.Clear and would throw a
      // NullReferenceException on a null list.
      Felder = new List<DataMonatserfassungTrackChanges>();

      Clear();
    }

    // Methods

    public void Clear()
    {
      // Clear resets only the keys, the name, NestedDepth, IsNurAnzeige and the child list.
      // Feldname, FeldnameBeschriftung, the three value strings, Datentyp, IsSelected,
      // IsAusgeschieden, IsDatevMitarbeiter and IsNeu keep their current values.
      FkMandantLfdNr = 0;
      FkInternetMandantMitarbeiterLfdNr = 0;
      FkInternetMandantMitarbeiterStammKindLfdNr = 0;
      MitarbeiterName = string.Empty;
      NestedDepth = 0;
      IsNurAnzeige = false;

      Felder.Clear();
    }

    public void CopyFrom(DataMonatserfassungTrackChanges source)
    {
      // A null source resets this entry through Clear.
      if (source == null)
      {
        Clear();
        return;
      }

      FkMandantLfdNr = source.FkMandantLfdNr;
      FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
      FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
      MitarbeiterName = source.MitarbeiterName;
      IsAusgeschieden = source.IsAusgeschieden;
      IsDatevMitarbeiter = source.IsDatevMitarbeiter;
      IsNeu = source.IsNeu;
      Datentyp = source.Datentyp;
      Feldname = source.Feldname;
      FeldnameBeschriftung = source.FeldnameBeschriftung;
      WertAlt = source.WertAlt;
      WertNeu = source.WertNeu;
      IsSelected = source.IsSelected;
      WertAngefordert = source.WertAngefordert;
      NestedDepth = source.NestedDepth;
      IsNurAnzeige = source.IsNurAnzeige;

      // Children are copied by reference. This entry keeps its own list, but that list holds the
      // same child objects as the source, so editing a child through either tree changes both.
      Felder.Clear();
      Felder.AddRange(source.Felder);
    }

    public void CopyFrom(List<DataMonatserfassungTrackChanges> liste)
    {
      // Only the first entry of the list is copied; a null or empty list resets through Clear.
      if (liste == null || liste.Count < 1)
      {
        Clear();
        return;
      }

      CopyFrom(liste[0]);
    }

    // ForeignKeys

    public int FkMandantLfdNr
    {
      get { return _fkMandantLfdNr; }
      set { SetProperty(ref _fkMandantLfdNr, value); }
    }
    public int FkInternetMandantMitarbeiterLfdNr
    {
      get { return _fkInternetMandantMitarbeiterLfdNr; }
      set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
    }
    public int FkInternetMandantMitarbeiterStammKindLfdNr
    {
      get { return _fkInternetMandantMitarbeiterStammKindLfdNr; }
      set { SetProperty(ref _fkInternetMandantMitarbeiterStammKindLfdNr, value); }
    }
    public int NestedDepth
    {
      get { return _nestedDepth; }
      set { SetProperty(ref _nestedDepth, value); }
    }

    // JSON

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    public string MitarbeiterName
    {
      get { return _mitarbeiterName; }
      set { SetProperty(ref _mitarbeiterName, value); }
    }
    public bool IsAusgeschieden
    {
      get { return _isAusgeschieden; }
      set { SetProperty(ref _isAusgeschieden, value); }
    }
    public bool IsDatevMitarbeiter
    {
      get { return _isDatevMitarbeiter; }
      set { SetProperty(ref _isDatevMitarbeiter, value); }
    }
    public bool IsNeu
    {
      get { return _isNeu; }
      set { SetProperty(ref _isNeu, value); }
    }
    public bool IsNurAnzeige
    {
      get { return _isNurAnzeige; }
      set { SetProperty(ref _isNurAnzeige, value); }
    }
    public string Feldname
    {
      get { return _feldname; }
      set { SetProperty(ref _feldname, value); }
    }
    public string FeldnameBeschriftung
    {
      get { return _feldnameBeschriftung; }
      set { SetProperty(ref _feldnameBeschriftung, value); }
    }
    public string WertAlt
    {
      get { return _wertAlt; }
      set { SetProperty(ref _wertAlt, value); }
    }
    public string WertAngefordert
    {
      get { return _wertAngefordert; }
      set { SetProperty(ref _wertAngefordert, value); }
    }
    public string WertNeu
    {
      get { return _wertNeu; }
      set { SetProperty(ref _wertNeu, value); }
    }
    /// <summary>
    /// Nullable, so it can hold null as well as true and false. It starts as null, and Clear does
    /// not reset it.
    /// </summary>
    public bool? IsSelected
    {
      get { return _isSelected; }
      set { SetProperty(ref _isSelected, value); }
    }

    public eDatentyp Datentyp
    {
      get { return _datentyp; }
      set { SetProperty(ref _datentyp, value); }
    }
    /// <summary>
    /// Felder must stay non-null, because Clear and CopyFrom call methods on it without a null
    /// check.
    /// </summary>
    public List<DataMonatserfassungTrackChanges> Felder { get; set; }

    // Privates

    private bool? _isSelected;

    /// <summary>
    /// The string fields start as empty strings rather than null.
    /// </summary>
    private string _feldnameBeschriftung = "";
    private string _feldname = "";
    private int _fkMandantLfdNr;
    private int _fkInternetMandantMitarbeiterLfdNr;
    private int _fkInternetMandantMitarbeiterStammKindLfdNr;
    private string _wertAlt = "";
    private string _wertAngefordert = "";
    private string _wertNeu = "";
    private int _nestedDepth;
    private bool _isAusgeschieden;
    private bool _isDatevMitarbeiter;
    private bool _isNeu;
    private bool _isNurAnzeige;
    private eDatentyp _datentyp;
    private string _mitarbeiterName = "";
  }
}
