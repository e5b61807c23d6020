/*
 * Bindable record of a transfer entry with its own number, a Mandant foreign key, three dates, a
 * period date and a remark, with change tracking through a private shadow copy. CopyFrom writes
 * the source into both this object and the shadow, and deserialization snapshots the loaded values
 * into the shadow, so either path leaves IsModified false. Each setter raises IsModified next to
 * its own notification whenever SetProperty returns true, and IsModified compares all seven fields
 * with the shadow. Until one of those two paths has run, the shadow is null and IsModified stays
 * false whatever is edited.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace privoRo.Fibu
{
  public class DataDatevFibuBelegtransfer : privoRo.Global.BindableBase, privoRo.Global.IDataStammdaten<DataDatevFibuBelegtransfer>
  {
    public DataDatevFibuBelegtransfer()
    {
      Clear();
    }

    /// <summary>
    /// Resets the fields but leaves the shadow untouched, so Clear after a CopyFrom makes
    /// IsModified true if any field held a non-default value.
    /// </summary>
    public void Clear()
    {
      DatevFibuBelegtransferLfdNr = 0;
      FkMandantLfdNr = 0;
      DatumUpload = DateTime.MinValue;
      DatumVon = DateTime.MinValue;
      DatumBis = DateTime.MinValue;
      Zeitraum = DateTime.MinValue;
      Bemerkung = "";
    }

    #region IDataStammdaten

    /// <summary>
    /// Aliases for the two number fields, excluded from JSON so each value is written once under
    /// its own name; setting an alias raises the aliased property's notifications.
    /// </summary>
    [JsonIgnore]
    public int PrimaryKey
    {
      get { return DatevFibuBelegtransferLfdNr; }
      set { DatevFibuBelegtransferLfdNr = value; }
    }

    [JsonIgnore]
    public int ForeignKey
    {
      get { return FkMandantLfdNr; }
      set { FkMandantLfdNr = value; }
    }

    public void CopyFrom(DataDatevFibuBelegtransfer source)
    {
      // copy the source to the target division
      if (_shadowCopy == null)
        _shadowCopy = new DataDatevFibuBelegtransfer();
      // This object is written first and the shadow second, so IsModified notifications raised
      // during the first copy compare against the previous snapshot; once both copies finish,
      // IsModified reads false.
      Copy(this, source);
      Copy(_shadowCopy, source);
    }

    /// <summary>
    /// Flag ist gesetzt, wenn sich Felder der Klasse verändert haben.
    /// </summary>
    [JsonIgnore]
    public bool IsModified
    {
      get
      {
        if (_shadowCopy == null)
          return false;
        // DateTime inequality compares ticks only, so a differing Kind alone does not count as a
        // change.
        return DatevFibuBelegtransferLfdNr != _shadowCopy.DatevFibuBelegtransferLfdNr
          || FkMandantLfdNr != _shadowCopy.FkMandantLfdNr
          || DatumUpload != _shadowCopy.DatumUpload
          || DatumVon != _shadowCopy.DatumVon
          || DatumBis != _shadowCopy.DatumBis
          || Zeitraum != _shadowCopy.Zeitraum
          || Bemerkung != _shadowCopy.Bemerkung;
      }
    }

    [OnDeserialized]
    internal void OnDeserializedMethod(StreamingContext context)
    {
      if (_shadowCopy == null)
        _shadowCopy = new DataDatevFibuBelegtransfer();
      Copy(_shadowCopy, this);
    }

    private void Copy(DataDatevFibuBelegtransfer target, DataDatevFibuBelegtransfer source)
    {
      target.DatevFibuBelegtransferLfdNr = source.DatevFibuBelegtransferLfdNr;
      target.FkMandantLfdNr = source.FkMandantLfdNr;
      target.DatumUpload = source.DatumUpload;
      target.DatumVon = source.DatumVon;
      target.DatumBis = source.DatumBis;
      target.Bemerkung = source.Bemerkung;
      target.Zeitraum = source.Zeitraum;
    }

    #endregion IDataStammdaten

    #region Data Binding Properties

    public int DatevFibuBelegtransferLfdNr
    {
      get { return datevFibuBelegtransferLfdNr; }
      set
      {
        if (SetProperty(ref datevFibuBelegtransferLfdNr, value, "DatevFibuBelegtransferLfdNr"))
          OnPropertyChanged("IsModified");
      }
    }

    public int FkMandantLfdNr
    {
      get { return fkMandantLfdNr; }
      set
      {
        if (SetProperty(ref fkMandantLfdNr, value, "FkMandantLfdNr"))
          OnPropertyChanged("IsModified");
      }
    }

    public DateTime DatumUpload
    {
      get { return datumUpload; }
      set
      {
        if (SetProperty(ref datumUpload, value, "DatumUpload"))
          OnPropertyChanged("IsModified");
      }
    }

    public DateTime DatumVon
    {
      get { return datumVon; }
      set
      {
        if (SetProperty(ref datumVon, value, "DatumVon"))
          OnPropertyChanged("IsModified");
      }
    }

    public DateTime DatumBis
    {
      get { return datumBis; }
      set
      {
        if (SetProperty(ref datumBis, value, "DatumBis"))
          OnPropertyChanged("IsModified");
      }
    }

    public DateTime Zeitraum
    {
      get { return zeitraum; }
      set
      {
        if (SetProperty(ref zeitraum, value, "Zeitraum"))
          OnPropertyChanged("IsModified");
      }
    }

    public string Bemerkung
    {
      get { return bemerkung; }
      set
      {
        if (SetProperty(ref bemerkung, value, "Bemerkung"))
          OnPropertyChanged("IsModified");
      }
    }

    private int datevFibuBelegtransferLfdNr;
    private int fkMandantLfdNr;
    private DateTime datumUpload;
    private DateTime datumVon;
    private DateTime datumBis;
    private DateTime zeitraum;
    private string bemerkung;

    #endregion

    #region private Felder

    /// <summary>
    /// Null until CopyFrom or deserialization creates it.
    /// </summary>
    [JsonIgnore]
    private DataDatevFibuBelegtransfer _shadowCopy;

    #endregion
  }

}
