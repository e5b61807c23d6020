/*
 * Holds one ReiseTag record on the client as a bindable object. It carries keys, a date, eleven
 * flags, display texts, image names and an amount, and each of these sits behind a property whose
 * setter calls the inherited SetProperty. The constructor runs Clear, so a new instance already
 * has the reset values. CopyFrom overwrites every settable property from another instance, or from
 * the first item of a list, and falls back to Clear on null or empty input. String properties are
 * marked so Json.NET writes them even when empty, while the computed members Bestandteil,
 * Stichtag, BelegId and the static TableMehrtaegig list are kept out of JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;

namespace privoRo.Lohn.Reisekosten
{
   /// <summary>
   /// Bestandteil, Stichtag and BelegId have no backing fields: they return a constant, the current
   /// Tag, or Guid.Empty. They therefore never diverge from the stored data and need no handling in
   /// Clear or CopyFrom.
   /// </summary>
   public class DataReisekostenClientReiseTag : BindableBase, IReisekostenReisebestandteil
   {
      /// <summary>
      /// Clear sets every property through its setter, so a freshly built instance is in the same
      /// state as one that was cleared later.
      /// </summary>
      public DataReisekostenClientReiseTag()
      {
         Clear();
      }

      #region private Felder
      /// <summary>
      /// The key fields below are plain ints and read 0 after Clear and after copying from a null
      /// source.
      /// </summary>
      private int _reisekostenReiseTagLfdNr;
      private int _fkOrtMitternachtLfdNr;
      private int _fkReisekostenStammReisezielLfdNr;
      private int _fkReisekostenStammSonderpauschaleLfdNr;
      private int _fkDebitorLfdNr;
      private string _bearbeitungshinweisKontrolle = "";
      private string _xamarinIconname = "";
      private int _xamarinSortierung;
      private int _desktopSortierung;
      /// <summary>
      /// Left at default(DateTime) by the field initializer; Clear then sets DateTime.MinValue,
      /// which has the same value, through the property.
      /// </summary>
      private DateTime _tag;
      private bool _isVerpflegungsmehraufwand;
      private bool _isKuerzungFruehstueck;
      private bool _isKuerzungMittagessen;
      private bool _isKuerzungAbendessen;
      private bool _isUebernachtung;
      private bool _isUebernachtungLkw;
      private bool _isUnterbrechungstag;
      private bool _isFehlerAnzeigen;
      private bool _isFehlerEditieren;
      private bool _isGeprueft;
      private bool _isAuslaendischeUstErfassen;
      private string _imageStatus = "";
      private string _bezeichnungButtonGeprueft = "";
      private decimal _betragAuszahlen;
      private string _nameLand = "";
      private string _flagName = "";
      private string _nameSonderpauschale = "";
      private string _nameKunde = "";
      private string _nameReiseziel = "";
      private string _imageHotel = "";
      private string _textSchwarz = "";
      private string _textBlau = "";
      private Guid _vorschauId;
      /// <summary>
      /// The enum type is nested in DataReisekostenReiseTag; Clear sets it to
      /// eMehrtaegig.Unbekannt.
      /// </summary>
      private DataReisekostenReiseTag.eMehrtaegig _mehrtaegig;
      #endregion

      /// <summary>
      /// Resets every settable property: ints to 0, strings to "", flags to false, Tag to
      /// DateTime.MinValue, the amount to zero, VorschauId to Guid.Empty and Mehrtaegig to
      /// Unbekannt. Strings are reset to "" rather than null, which matches the "" field
      /// initializers and the DefaultValue("") attributes.
      /// </summary>
      public void Clear()
      {
         ReisekostenReiseTagLfdNr = 0;
         FkOrtMitternachtLfdNr = 0;
         FkReisekostenStammReisezielLfdNr = 0;
         FkReisekostenStammSonderpauschaleLfdNr = 0;
         FkDebitorLfdNr = 0;
         BearbeitungshinweisKontrolle = "";
         BezeichnungButtonGeprueft = "";
         ImageStatus = "";
         ImageHotel = "";
         XamarinIconname = "";
         XamarinSortierung = 0;
         DesktopSortierung = 0;
         IsVerpflegungsmehraufwand = false;
         IsKuerzungFruehstueck = false;
         IsKuerzungMittagessen = false;
         IsKuerzungAbendessen = false;
         IsUebernachtung = false;
         IsUebernachtungLkw = false;
         IsUnterbrechungstag = false;
         IsFehlerAnzeigen = false;
         IsFehlerEditieren = false;
         IsGeprueft = false;
         IsAuslaendischeUstErfassen = false;
         // DateTime.MinValue acts as the empty date, and Stichtag returns it unchanged for a
         // cleared instance.
         Tag = DateTime.MinValue;
         BetragAuszahlen = decimal.Zero;
         TextSchwarz = "";
         TextBlau = "";
         NameLand = "";
         NameSonderpauschale = "";
         NameKunde = "";
         NameReiseziel = "";
         FlagName = "";
         VorschauId = Guid.Empty;
         Mehrtaegig = DataReisekostenReiseTag.eMehrtaegig.Unbekannt;
      }

      /// <summary>
      /// Copies each settable property from source, so CopyFrom(x) followed by Clear() on x leaves
      /// this instance unaffected. Strings are immutable, so sharing their references is harmless.
      /// </summary>
      public void CopyFrom(DataReisekostenClientReiseTag source)
      {
         // A null source does not throw; it resets this instance instead, so the caller always
         // ends up with a defined state.
         if (source == null)
         {
            Clear();
            return;
         }

         ReisekostenReiseTagLfdNr = source.ReisekostenReiseTagLfdNr;
         FkOrtMitternachtLfdNr = source.FkOrtMitternachtLfdNr;
         FkReisekostenStammReisezielLfdNr = source.FkReisekostenStammReisezielLfdNr;
         FkReisekostenStammSonderpauschaleLfdNr = source.FkReisekostenStammSonderpauschaleLfdNr;
         FkDebitorLfdNr = source.FkDebitorLfdNr; 
         BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
         BezeichnungButtonGeprueft = source.BezeichnungButtonGeprueft;
         IsVerpflegungsmehraufwand = source.IsVerpflegungsmehraufwand;
         IsKuerzungFruehstueck = source.IsKuerzungFruehstueck;
         IsKuerzungMittagessen = source.IsKuerzungMittagessen;
         IsKuerzungAbendessen = source.IsKuerzungAbendessen;
         IsUebernachtung = source.IsUebernachtung;
         IsUebernachtungLkw = source.IsUebernachtungLkw;
         IsUnterbrechungstag = source.IsUnterbrechungstag;
         IsFehlerEditieren = source.IsFehlerEditieren;
         IsFehlerAnzeigen = source.IsFehlerAnzeigen;
         IsGeprueft = source.IsGeprueft;
         IsAuslaendischeUstErfassen = source.IsAuslaendischeUstErfassen;
         ImageStatus = source.ImageStatus;
         XamarinIconname = source.XamarinIconname;
         XamarinSortierung = source.XamarinSortierung;
         DesktopSortierung = source.DesktopSortierung;
         Tag = source.Tag;
         BetragAuszahlen = source.BetragAuszahlen;
         TextSchwarz = source.TextSchwarz;
         TextBlau = source.TextBlau;
         NameLand = source.NameLand;
         NameSonderpauschale = source.NameSonderpauschale;
         NameKunde = source.NameKunde;
         NameReiseziel = source.NameReiseziel;
         FlagName = source.FlagName;
         ImageHotel = source.ImageHotel;
         VorschauId = source.VorschauId;
         Mehrtaegig = source.Mehrtaegig;
      }

      /// <summary>
      /// Takes a list, for example a deserialized result set, and uses only its head element.
      /// </summary>
      public void CopyFrom(List<DataReisekostenClientReiseTag> liste)
      {
         // Both null and an empty list lead to Clear, so there is no index access on an empty
         // list.
         if (liste == null || liste.Count < 1)
         {
            Clear();
            return;
         }

         // Any items after index 0 are ignored. A list of three days copies just the first one,
         // and the null check in the single-item overload still applies if that element is null.
         CopyFrom(liste[0]);
      }

      #region public Eigenschaften
     
      /// <summary>
      /// Every property in this region follows the same pattern: the getter returns the field, and
      /// the setter hands the field by ref to SetProperty from BindableBase.
      /// </summary>
      public int ReisekostenReiseTagLfdNr
      {
         get => _reisekostenReiseTagLfdNr;
         set => SetProperty(ref _reisekostenReiseTagLfdNr, value);
      }

      public int FkOrtMitternachtLfdNr
      {
         get => _fkOrtMitternachtLfdNr;
         set => SetProperty(ref _fkOrtMitternachtLfdNr, value);
      }

      public int FkReisekostenStammReisezielLfdNr
      {
         get => _fkReisekostenStammReisezielLfdNr;
         set => SetProperty(ref _fkReisekostenStammReisezielLfdNr, value);
      }

      public int FkReisekostenStammSonderpauschaleLfdNr
      {
         get => _fkReisekostenStammSonderpauschaleLfdNr;
         set => SetProperty(ref _fkReisekostenStammSonderpauschaleLfdNr, value);
      }

      public int FkDebitorLfdNr
      {
         get => _fkDebitorLfdNr;
         set => SetProperty(ref _fkDebitorLfdNr, value);
      }

      /// <summary>
      /// DefaultValueHandling.Include makes Json.NET write the property even when it equals the
      /// declared default "", so an empty hint still appears in the JSON output.
      /// </summary>
      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string BearbeitungshinweisKontrolle
      {
         get => _bearbeitungshinweisKontrolle;
         set => SetProperty(ref _bearbeitungshinweisKontrolle, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string XamarinIconname
      {
         get => _xamarinIconname;
         set => SetProperty(ref _xamarinIconname, value);
      }

      public int XamarinSortierung
      {
         get => _xamarinSortierung;
         set => SetProperty(ref _xamarinSortierung, value);
      }

      public int DesktopSortierung
      {
         get => _desktopSortierung;
         set => SetProperty(ref _desktopSortierung, value);
      }

      /// <summary>
      /// Tag is also the value that Stichtag reports.
      /// </summary>
      public DateTime Tag
      {
         get => _tag;
         set => SetProperty(ref _tag, value);
      }

      public bool IsVerpflegungsmehraufwand
      {
         get => _isVerpflegungsmehraufwand;
         set => SetProperty(ref _isVerpflegungsmehraufwand, value);
      }

      public bool IsKuerzungFruehstueck
      {
         get => _isKuerzungFruehstueck;
         set => SetProperty(ref _isKuerzungFruehstueck, value);
      }

      public bool IsKuerzungMittagessen
      {
         get => _isKuerzungMittagessen;
         set => SetProperty(ref _isKuerzungMittagessen, value);
      }

      public bool IsKuerzungAbendessen
      {
         get => _isKuerzungAbendessen;
         set => SetProperty(ref _isKuerzungAbendessen, value);
      }

      public bool IsUebernachtung
      {
         get => _isUebernachtung;
         set => SetProperty(ref _isUebernachtung, value);
      }

      public bool IsUebernachtungLkw
      {
         get => _isUebernachtungLkw;
         set => SetProperty(ref _isUebernachtungLkw, value);
      }

      public bool IsUnterbrechungstag
      {
         get => _isUnterbrechungstag;
         set => SetProperty(ref _isUnterbrechungstag, value);
      }

      public bool IsFehlerAnzeigen
      {
         get => _isFehlerAnzeigen;
         set => SetProperty(ref _isFehlerAnzeigen, value);
      }

      public bool IsFehlerEditieren
      {
         get => _isFehlerEditieren;
         set => SetProperty(ref _isFehlerEditieren, value);
      }

      public bool IsGeprueft
      {
         get => _isGeprueft;
         set => SetProperty(ref _isGeprueft, value);
      }

      public bool IsAuslaendischeUstErfassen
      {
         get => _isAuslaendischeUstErfassen;
         set => SetProperty(ref _isAuslaendischeUstErfassen, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string ImageStatus
      {
         get => _imageStatus;
         set => SetProperty(ref _imageStatus, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string BezeichnungButtonGeprueft
      {
         get => _bezeichnungButtonGeprueft;
         set => SetProperty(ref _bezeichnungButtonGeprueft, value);
      }

      /// <summary>
      /// Stored as decimal, so amounts keep exact cent values; Clear sets decimal.Zero.
      /// </summary>
      public decimal BetragAuszahlen
      {
         get => _betragAuszahlen;
         set => SetProperty(ref _betragAuszahlen, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string NameLand
      {
         get => _nameLand;
         set => SetProperty(ref _nameLand, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string FlagName
      {
         get => _flagName;
         set => SetProperty(ref _flagName, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string NameSonderpauschale
      {
         get => _nameSonderpauschale;
         set => SetProperty(ref _nameSonderpauschale, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string NameKunde
      {
         get => _nameKunde;
         set => SetProperty(ref _nameKunde, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string NameReiseziel
      {
         get => _nameReiseziel;
         set => SetProperty(ref _nameReiseziel, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string ImageHotel
      {
         get => _imageHotel;
         set => SetProperty(ref _imageHotel, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string TextSchwarz
      {
         get => _textSchwarz;
         set => SetProperty(ref _textSchwarz, value);
      }

      [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
      public string TextBlau
      {
         get => _textBlau;
         set => SetProperty(ref _textBlau, value);
      }

      /// <summary>
      /// A fixed marker string. It is ignored by JSON, so it is neither written nor read back, and
      /// every instance reports "Tag".
      /// </summary>
      [JsonIgnore]
      public string Bestandteil => "Tag";

      /// <summary>
      /// nur auf Client-Seite (Desktop, Xamarin) verwendet
      /// </summary>
      public Guid VorschauId { get => _vorschauId; set=>SetProperty(ref _vorschauId, value); }

      /// <summary>
      /// nur auf Client-Seite
      /// </summary>
      public DataReisekostenReiseTag.eMehrtaegig Mehrtaegig { get => _mehrtaegig; set => SetProperty(ref _mehrtaegig, value); }
      #endregion

      #region IReisebestandteilHelper

      /// <summary>
      /// Hilfseigenschaft, die das Datum liefert, um eine einheitliche Sortierung zu erreichen...
      /// </summary>
      [JsonIgnore]
      public DateTime Stichtag => this.Tag;

      /// <summary>
      /// There is no stored BelegId on this type, so the getter always yields Guid.Empty, and
      /// JsonIgnore keeps it out of serialized data.
      /// </summary>
      [JsonIgnore]
      public Guid BelegId => Guid.Empty;

      #endregion

      /// <summary>
      /// nur auf Client-Seite
      /// </summary>
      [JsonIgnore]
      public static List<DataCombobox<DataReisekostenReiseTag.eMehrtaegig>> TableMehrtaegig =>
         new List<DataCombobox<DataReisekostenReiseTag.eMehrtaegig>>
         {
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig> {Wert = DataReisekostenReiseTag.eMehrtaegig.Unbekannt, BezeichnungKey = "Combobox-Empty"},
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig> {Wert = DataReisekostenReiseTag.eMehrtaegig.Abreisetag, BezeichnungKey = "Combobox-Abreisetag"},
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig>
               {Wert = DataReisekostenReiseTag.eMehrtaegig.Anreisetag, BezeichnungKey = "Combobox-Anreisetag"},
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig>
               {Wert = DataReisekostenReiseTag.eMehrtaegig.Eintaegig, BezeichnungKey = "Combobox-Eintaegig"},
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig> {Wert = DataReisekostenReiseTag.eMehrtaegig.Reisetag, BezeichnungKey = "Combobox-Reisetag"},
            new DataCombobox<DataReisekostenReiseTag.eMehrtaegig>
               {Wert = DataReisekostenReiseTag.eMehrtaegig.Unterbrechung, BezeichnungKey = "Combobox-Unterbrechung"}
         };
   }
}
