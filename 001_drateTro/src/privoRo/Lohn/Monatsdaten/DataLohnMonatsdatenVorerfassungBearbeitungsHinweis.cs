/*
 * Models one processing note for monthly payroll entry: stored values and foreign keys, plus
 * computed properties that a view binds to for the formatted value, alignment, read-only state and
 * icon names. Every setter goes through BindableBase. Setters whose value feeds a computed
 * property use SetPropertyEx and pass along the names of those computed properties. So WertString
 * and Einheit name WertFormatiert and IsWertFormatiertAlignRight, and the status flags name
 * IsReadOnly and the icon properties. Clear gives the default state, and CopyFrom copies every
 * stored value, keys included.
 */
using privoRo.Global;
using privoRo.Lohn.Monatserfassung;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;


namespace privoRo.Lohn.Monatsdaten
{
  public class DataLohnMonatsdatenVorerfassungBearbeitungshinweis : BindableBase, IFeldStatus, IImageDelete, IMonatsdatenBearbeitungshinweis
  {
    /// <summary>
    /// Kind of note. Only Manuell leaves a note editable; every other kind makes IsReadOnly true.
    /// </summary>
    public enum eArtBearbeitungshinweis
    {
      Manuell
      , LangzeitkrankFortgeschrieben
      , Langzeitkrank
      , Elternzeit
      , QsHinweis
      , Eintritt
      , Austritt
      , DarlehenBeiAustritt
      , MutterschutzfristEnde
      , SonstigerHinweis
    }

    /// <summary>
    /// Culture of the creating thread, captured in the constructor and marked JsonIgnore. Clear
    /// leaves it alone, and CopyFrom takes it from the source.
    /// </summary>
    [JsonIgnore]
    private CultureInfo _culture;

    // Constructor

    public DataLohnMonatsdatenVorerfassungBearbeitungshinweis()
    {
      _culture = Thread.CurrentThread.CurrentCulture;

      Clear();
    }

    // Methods

    public void Clear()
    {
      // Fields
      LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = 0;
      FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
      FkMandantLfdNr = 0;
      FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
      FkAblageFileLfdNr = 0;
      FkQsMandantMitarbeiterHinweisLfdNr = 0;
      Id = Guid.Empty;
      WertString = string.Empty;
      Zuordnungsmonat = DateTime.MinValue;
      // Anzahl is not one of the text units, so after Clear WertFormatiert is empty, IsEmpty is
      // true and IsWertFormatiertAlignRight is true.
      Einheit = MyGlobalEnums.eEinheit.Anzahl;
      PlausibilitaetWarnung = MyGlobalEnums.ePlausibilitaetWarnung.Unbekannt;
      // With ArtBearbeitungshinweis Manuell, every flag false and FeldStatus Unbekannt, a cleared
      // note has IsReadOnly false, so ImageDelete returns delete16.
      ArtBearbeitungshinweis = eArtBearbeitungshinweis.Manuell;
      InternetMandantMitarbeiterLfdNr = 0;
      FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
      IsFestgeschrieben = false;
      IsFreigegeben = false;
      IsZugriffReadOnly = false;
      IsSonderrechteErforderlich = false;
    }

    // Methods  

    public void CopyFrom(DataLohnMonatsdatenVorerfassungBearbeitungshinweis source)
    {
      // A null source resets this note to its Clear state rather than throwing.
      if (source == null)
      {
        Clear();
        return;
      }

      // Id and every LfdNr key are copied too, so the result refers to the same stored note as the
      // source, not to a new one.
      Id = source.Id;
      WertString = source.WertString;
      Zuordnungsmonat = source.Zuordnungsmonat;
      Einheit = source.Einheit;
      InternetMandantMitarbeiterLfdNr = source.InternetMandantMitarbeiterLfdNr;
      LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = source.LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
      FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
      FkMandantLfdNr = source.FkMandantLfdNr;
      FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;
      FkAblageFileLfdNr = source.FkAblageFileLfdNr;
      FkQsMandantMitarbeiterHinweisLfdNr = source.FkQsMandantMitarbeiterHinweisLfdNr;
      FeldStatus = source.FeldStatus;
      IsFestgeschrieben = source.IsFestgeschrieben;
      IsFreigegeben = source.IsFreigegeben;
      IsZugriffReadOnly = source.IsZugriffReadOnly;
      IsSonderrechteErforderlich = source.IsSonderrechteErforderlich;

      ArtBearbeitungshinweis = source.ArtBearbeitungshinweis;
      PlausibilitaetWarnung = source.PlausibilitaetWarnung;

      _culture = source._culture;
    }

    public void CopyFrom(List<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> liste)
    {
      // Only the first element is copied; a null or empty list resets through Clear.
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
    public int LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr
    {
      get { return _lohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr; }
      set { SetProperty(ref _lohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr, value); }
    }
    public int FkMandantLfdNr
    {
      get { return _fkMandantLfdNr; }
      set { SetProperty(ref _fkMandantLfdNr, value); }
    }
    public int FkLohnMonatsdatenVorerfassungContainerLfdNr
    {
      get { return _fkLohnMonatsdatenVorerfassungContainerLfdNr; }
      set { SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value); }
    }
    public int FkAblageFileLfdNr
    {
      get { return _fkAblageFileLfdNr; }
      set { SetProperty(ref _fkAblageFileLfdNr, value); }
    }
    /// <summary>
    /// Include with DefaultValue("") makes Newtonsoft.Json write an empty WertString instead of
    /// omitting it; Einheit below does the same for Anzahl.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string WertString
    {
      get { return _wertString; }
      set
      {
        // The extra names are the computed properties that read WertString; the trailing null
        // fills the third name slot, which the Einheit setter also leaves empty.
        SetPropertyEx(
          ref _wertString, value
          , nameof(WertFormatiert)
          , nameof(IsWertFormatiertAlignRight)
          , null);
      }
    }
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue(MyGlobalEnums.eEinheit.Anzahl)]
    public MyGlobalEnums.eEinheit Einheit
    {
      get { return _einheit; }
      set
      {
        SetPropertyEx(
          ref _einheit, value
          , nameof(WertFormatiert)
          , nameof(IsWertFormatiertAlignRight)
          , null);
      }
    }
    public MyGlobalEnums.eFeldStatus FeldStatus
    {
      get { return _feldStatus; }
      set
      {
        // A status change passes IsReadOnly, ImageNameFeldStatus and ImageDelete, the computed
        // properties that change with it. IsFestgeschrieben, IsFreigegeben and IsZugriffReadOnly
        // pass the same three names.
        SetPropertyEx(
          ref _feldStatus, value
          , nameof(IsReadOnly)
          , nameof(ImageNameFeldStatus)
          , nameof(ImageDelete));
      }
    }
    public bool IsFestgeschrieben
    {
      get { return _isFestgeschrieben; }
      set
      {
        SetPropertyEx(
          ref _isFestgeschrieben, value
          , nameof(IsReadOnly)
          , nameof(ImageNameFeldStatus)
          , nameof(ImageDelete));
      }
    }
    public bool IsFreigegeben
    {
      get { return _isFreigegeben; }
      set
      {
        SetPropertyEx(
          ref _isFreigegeben, value
          , nameof(IsReadOnly)
          , nameof(ImageNameFeldStatus)
          , nameof(ImageDelete));
      }
    }
    public bool IsZugriffReadOnly
    {
      get { return _isZugriffReadOnly; }
      set
      {
        SetPropertyEx(
          ref _isZugriffReadOnly, value
          , nameof(IsReadOnly)
          , nameof(ImageNameFeldStatus)
          , nameof(ImageDelete));
      }
    }
    public bool IsSonderrechteErforderlich
    {
      get { return _isSonderrechteErforderlich; }
      set
      {
        // Unlike the other flags, this one passes ImageNameSonderrecht as its third name in place
        // of ImageDelete, because the lock icon is derived from this flag.
        SetPropertyEx(
          ref _isSonderrechteErforderlich, value
          , nameof(IsReadOnly)
          , nameof(ImageNameFeldStatus)
          , nameof(ImageNameSonderrecht));
      }
    }
    public int InternetMandantMitarbeiterLfdNr
    {
      get { return _internetMandantMitarbeiterLfdNr; }
      set { SetProperty(ref _internetMandantMitarbeiterLfdNr, value); }
    }
    public int FkLohnMonatsdatenVorerfassungMainLfdNr
    {
      get { return _fkLohnMonatsdatenVorerfassungMainLfdNr; }
      set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value); }
    }
    public int FkQsMandantMitarbeiterHinweisLfdNr
    {
      get { return _fkQsMandantMitarbeiterHinweisLfdNr; }
      set { SetProperty(ref _fkQsMandantMitarbeiterHinweisLfdNr, value); }
    }

    public DateTime Zuordnungsmonat
    {
      get { return _zuordnungsmonat; }
      set { SetProperty(ref _zuordnungsmonat, value); }
    }
    public eArtBearbeitungshinweis ArtBearbeitungshinweis
    {
      get { return _artBearbeitungshinweis; }
      set { SetProperty(ref _artBearbeitungshinweis, value); }
    }
    public MyGlobalEnums.ePlausibilitaetWarnung PlausibilitaetWarnung
    {
      get { return _plausibilitaetWarnung; }
      set { SetProperty(ref _plausibilitaetWarnung, value); }
    }

    // CalculatedProperties

    [JsonIgnore]
    public bool IsReadOnly
    {
      get
      {
        // True when any of the four conditions holds; IsFreigegeben and IsSonderrechteErforderlich
        // take no part. Example: a note of kind Eintritt with every flag false is still read-only,
        // as is a Manuell note whose FeldStatus is Verarbeitet. A Manuell note with status
        // Freigegeben and no flags is editable.
        return
          IsFestgeschrieben
          || IsZugriffReadOnly
          || FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet
          || ArtBearbeitungshinweis != eArtBearbeitungshinweis.Manuell;
      }
    }
    [JsonIgnore]
    public string WertFormatiert
    {
      get
      {
        // Only the text-like units show the raw WertString; Inaktiv and every other unit show an
        // empty string. Example: Einheit Text with WertString "abc" gives "abc", while Anzahl with
        // "5" gives "".
        switch (Einheit)
        {
          case MyGlobalEnums.eEinheit.Bearbeitungshinweis: return WertString;
          case MyGlobalEnums.eEinheit.Hinweistext: return WertString;
          case MyGlobalEnums.eEinheit.Inaktiv: return "";
          case MyGlobalEnums.eEinheit.Text: return WertString;
          default: return "";
        }
      }
    }

    [JsonIgnore]
    public bool IsWertFormatiertAlignRight
    {
      get
      {
        // Right alignment is the default. Only Bearbeitungshinweis, Inaktiv and Text align left;
        // Hinweistext is not among them.
        switch (Einheit)
        {
          case MyGlobalEnums.eEinheit.Bearbeitungshinweis: return false;
          case MyGlobalEnums.eEinheit.Inaktiv: return false;
          case MyGlobalEnums.eEinheit.Text: return false;
          default: return true;
        }
      }
    }

    [JsonIgnore]
    public bool IsEmpty
    {
      get
      {
        // A note counts as empty unless its unit is Bearbeitungshinweis or Text and WertString has
        // a non-whitespace character. Hinweistext falls to the default and is always empty.
        // Example: Text with "  " is empty, and Text with "x" is not.
        switch (Einheit)
        {
          case MyGlobalEnums.eEinheit.Bearbeitungshinweis: return string.IsNullOrWhiteSpace(WertString);
          case MyGlobalEnums.eEinheit.Inaktiv: return true;
          case MyGlobalEnums.eEinheit.Text: return string.IsNullOrWhiteSpace(WertString);
          default: return true;
        }
      }
    }

    [JsonIgnore]
    public string ImageNameFeldStatus
    {
      get
      {
        // Maps each status to an icon name; Unbekannt and any status not listed give blank16.
        switch (FeldStatus)
        {
          case MyGlobalEnums.eFeldStatus.Fehlerhaft: return "error16";
          case MyGlobalEnums.eFeldStatus.Freigegeben: return "bullet_ball_green16";
          case MyGlobalEnums.eFeldStatus.NichtFreigegeben: return "bullet_ball_red16";
          case MyGlobalEnums.eFeldStatus.Unbekannt: return "blank16";
          case MyGlobalEnums.eFeldStatus.Verarbeitet: return "check16";
          default: return "blank16";
        }
      }
    }

    [JsonIgnore]
    public string ImageDelete
    {
      get
      {
        // The delete icon name is empty whenever IsReadOnly is true, so it follows every input of
        // IsReadOnly.
        return IsReadOnly ? "" : "delete16";
      }
    }

    [JsonIgnore]
    public string ImageNameSonderrecht
    {
      get
      {
        // An empty name means no lock icon is shown.
        return IsSonderrechteErforderlich ? "lock_information16" : "";
      }
    }
    // Privates

    private Guid _id;
    private int _lohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
    private int _fkMandantLfdNr;
    private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;
    private int _fkAblageFileLfdNr;
    private string _wertString = "";
    private DateTime _zuordnungsmonat;
    /// <summary>
    /// The initializer matches the Clear default, so the value is already Anzahl before the
    /// constructor runs Clear.
    /// </summary>
    private MyGlobalEnums.eEinheit _einheit = MyGlobalEnums.eEinheit.Anzahl;
    private MyGlobalEnums.eFeldStatus _feldStatus;
    private bool _isFestgeschrieben;
    private bool _isFreigegeben;
    private bool _isZugriffReadOnly;
    private bool _isSonderrechteErforderlich;
    private int _internetMandantMitarbeiterLfdNr;
    private eArtBearbeitungshinweis _artBearbeitungshinweis;
    private int _fkLohnMonatsdatenVorerfassungMainLfdNr;
    private MyGlobalEnums.ePlausibilitaetWarnung _plausibilitaetWarnung;
    private int _fkQsMandantMitarbeiterHinweisLfdNr;
  }
}
