/*
 * Holds one record of stored properties for data binding and JSON. Each stored property has a
 * backing field, and each setter goes through SetProperty of Global.BindableBase. The constructor
 * calls Clear, so a new instance starts with zero numbers, empty strings, DateTime.MinValue dates,
 * false for IsMitarbeiterInGfosVorhanden and "blank16" for ImageSync. The CopyFrom overloads copy
 * all stored properties from another instance or from the first element of a list, and they fall
 * back to Clear on null or empty input. The calculated properties at the end derive edit flags,
 * image names and a row colour from FkInternetMandantLohnMitarbeiterLfdNr and
 * IsMitarbeiterInGfosVorhanden, and they are kept out of JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataGfosMitarbeiterStammdaten : Global.BindableBase, Global.IGridViewRowColor
    {
        #region constructor
        /// <summary>
        /// Clear sets every property explicitly, so the start state of a new instance is the one
        /// defined there and not only by the field initializers.
        /// </summary>
        public DataGfosMitarbeiterStammdaten()
        {
            Clear();
        }

        /// <summary>
        /// Resets all 23 stored properties. The calculated properties follow because they read only
        /// FkInternetMandantLohnMitarbeiterLfdNr and IsMitarbeiterInGfosVorhanden, which become 0
        /// and false. After Clear, IsReadOnly and IsReadOnly2 are true, IsReadWrite and
        /// IsReadWrite2 are false, both image names are "blank16" and RowBackground is SchriftGrau.
        /// </summary>
        public void Clear()
        {
            BridalorIntegrationGfosMitarbeiterStammdatenLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;
            Mandant = "";
            Organisationseinheit = "";
            Personalnummer = "";
            // DateTime.MinValue is also the value of a DateTime field nobody has set, so a cleared
            // record and a new one hold the same dates.
            GueltigAb = DateTime.MinValue;
            Ausweisnummer = "";
            StartdatumZeitmodell = DateTime.MinValue;
            SchluesselKalender = "";
            SchluesselZeitgruppe = "";
            SchluesselZeitmodell = "";
            SchluesselAbteilung = "";
            SchluesselKostenstelle = "";
            NameAbteilung = "";
            NameKostenstelle = "";
            StartwocheZeitmodell = 0;
            KopiermitarbeiterName = "";
            KopiermitarbeiterNummer = "";
            // ImageSync is reset to "blank16", not to an empty string, which matches its field
            // initializer and its JSON default.
            ImageSync = "blank16";
            IsMitarbeiterInGfosVorhanden = false;
        }

        /// <summary>
        /// Copies the same 23 stored properties that Clear resets. The calculated properties need
        /// no copying because they follow from the copied key and flag. A property added to the
        /// class must also be added here and in Clear, or a copy keeps the target's old value.
        /// </summary>
        public void CopyFrom(DataGfosMitarbeiterStammdaten source)
        {
            // A null source leaves this instance cleared instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationGfosMitarbeiterStammdatenLfdNr = source.BridalorIntegrationGfosMitarbeiterStammdatenLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Mandant = source.Mandant;
            Organisationseinheit = source.Organisationseinheit;
            Personalnummer = source.Personalnummer;
            GueltigAb = source.GueltigAb;
            Ausweisnummer = source.Ausweisnummer;
            StartdatumZeitmodell = source.StartdatumZeitmodell;
            SchluesselKalender = source.SchluesselKalender;
            SchluesselZeitgruppe = source.SchluesselZeitgruppe;
            SchluesselZeitmodell = source.SchluesselZeitmodell;
            StartwocheZeitmodell = source.StartwocheZeitmodell;
            KopiermitarbeiterName = source.KopiermitarbeiterName;
            KopiermitarbeiterNummer = source.KopiermitarbeiterNummer;
            ImageSync = source.ImageSync;
            IsMitarbeiterInGfosVorhanden = source.IsMitarbeiterInGfosVorhanden;
            SchluesselAbteilung = source.SchluesselAbteilung;
            SchluesselKostenstelle = source.SchluesselKostenstelle;
            NameAbteilung = source.NameAbteilung;
            NameKostenstelle = source.NameKostenstelle;
        }

        /// <summary>
        /// Only the first element is used, so with a list of three records the second and third are
        /// ignored. A null or empty list clears this instance.
        /// </summary>
        public void CopyFrom(List<DataGfosMitarbeiterStammdaten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If the first element is itself null, the single-object overload clears this
            // instance.
            CopyFrom(liste[0]);
        }
        #endregion

        int _bridalorIntegrationGfosMitarbeiterStammdatenLfdNr;
        public int BridalorIntegrationGfosMitarbeiterStammdatenLfdNr
        {
            get => _bridalorIntegrationGfosMitarbeiterStammdatenLfdNr;
            set => SetProperty(ref _bridalorIntegrationGfosMitarbeiterStammdatenLfdNr, value);
        }

        int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
        }

        string _mandant = "";
        /// <summary>
        /// Include makes Newtonsoft.Json write the property even when it equals the DefaultValue of
        /// an empty string, so the key is always present in the output. Every string property
        /// except ImageSync carries this same pair of attributes.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mandant
        {
            get => _mandant;
            set => SetProperty(ref _mandant, value);
        }

        string _organisationseinheit = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Organisationseinheit
        {
            get => _organisationseinheit;
            set => SetProperty(ref _organisationseinheit, value);
        }

        string _personalnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Personalnummer
        {
            get => _personalnummer;
            set => SetProperty(ref _personalnummer, value);
        }

        DateTime _gueltigAb;
        public DateTime GueltigAb
        {
            get => _gueltigAb;
            set => SetProperty(ref _gueltigAb, value);
        }

        string _ausweisnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Ausweisnummer
        {
            get => _ausweisnummer;
            set => SetProperty(ref _ausweisnummer, value);
        }

        DateTime _startdatumZeitmodell;
        public DateTime StartdatumZeitmodell
        {
            get => _startdatumZeitmodell;
            set => SetProperty(ref _startdatumZeitmodell, value);
        }

        string _schluesselKalender = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselKalender
        {
            get => _schluesselKalender;
            set => SetProperty(ref _schluesselKalender, value);
        }

        string _schluesselZeitgruppe = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselZeitgruppe
        {
            get => _schluesselZeitgruppe;
            set => SetProperty(ref _schluesselZeitgruppe, value);
        }

        string _schluesselZeitmodell = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselZeitmodell
        {
            get => _schluesselZeitmodell;
            set => SetProperty(ref _schluesselZeitmodell, value);
        }

        string _mitarbeitername = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mitarbeitername
        {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        string _kopiermitarbeiterName = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string KopiermitarbeiterName
        {
            get => _kopiermitarbeiterName;
            set => SetProperty(ref _kopiermitarbeiterName, value);
        }

        string _kopiermitarbeiterNummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string KopiermitarbeiterNummer
        {
            get => _kopiermitarbeiterNummer;
            set => SetProperty(ref _kopiermitarbeiterNummer, value);
        }

        string _imageSync = "blank16";
        /// <summary>
        /// Populate also writes the value when it equals "blank16". When the JSON being read has no
        /// ImageSync member, the serializer sets the property to "blank16".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue("blank16")]
        public string ImageSync
        {
            get => _imageSync;
            set => SetProperty(ref _imageSync, value);
        }

        int _startwocheZeitmodell;
        public int StartwocheZeitmodell
        {
            get => _startwocheZeitmodell;
            set => SetProperty(ref _startwocheZeitmodell, value);
        }

        int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set => SetProperty(ref _mitarbeiternummer, value);
        }

        /// <summary>
        /// IsReadOnly2, IsReadWrite2 and ImageSelect2 read this backing field directly.
        /// </summary>
        bool _isMitarbeiterInGfosVorhanden = false;
        public bool IsMitarbeiterInGfosVorhanden
        {
            get => _isMitarbeiterInGfosVorhanden;
            set => SetProperty(ref _isMitarbeiterInGfosVorhanden, value);
        }

        string _schluesselAbteilung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselAbteilung
        {
            get => _schluesselAbteilung;
            set => SetProperty(ref _schluesselAbteilung, value);
        }

        string _schluesselKostenstelle = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselKostenstelle
        {
            get => _schluesselKostenstelle;
            set => SetProperty(ref _schluesselKostenstelle, value);
        }

        string _nameAbteilung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string NameAbteilung
        {
            get => _nameAbteilung;
            set => SetProperty(ref _nameAbteilung, value);
        }

        string _nameKostenstelle = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string NameKostenstelle
        {
            get => _nameKostenstelle;
            set => SetProperty(ref _nameKostenstelle, value);
        }

        #region calculated fields
        /// <summary>
        /// True exactly when FkInternetMandantLohnMitarbeiterLfdNr is 0. A negative key makes this
        /// false, and IsReadWrite is false for it as well.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly => FkInternetMandantLohnMitarbeiterLfdNr == 0 ? true : false;

        /// <summary>
        /// True when IsMitarbeiterInGfosVorhanden is set. Otherwise it is true only for key 0. For
        /// example, key 5 with the flag set gives true here but false for IsReadOnly.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly2 => _isMitarbeiterInGfosVorhanden == true ? true :
            FkInternetMandantLohnMitarbeiterLfdNr == 0 ? true : false;

        /// <summary>
        /// Tests for greater than 0, so for a negative key both this and IsReadOnly are false.
        /// </summary>
        [JsonIgnore]
        public bool IsReadWrite => FkInternetMandantLohnMitarbeiterLfdNr > 0 ? true : false;

        /// <summary>
        /// The &amp;&amp; is evaluated before the conditional operator, so the result is true only
        /// when the flag is false and the key is greater than 0. Key 5 without the flag gives true;
        /// key 5 with the flag gives false.
        /// </summary>
        [JsonIgnore]
        public bool IsReadWrite2 => !_isMitarbeiterInGfosVorhanden && FkInternetMandantLohnMitarbeiterLfdNr > 0 ? true : false;



        /// <summary>
        /// Any key other than 0, negative ones included, gives "meatballs16"; key 0 gives
        /// "blank16".
        /// </summary>
        [JsonIgnore]
        public string ImageSelect => FkInternetMandantLohnMitarbeiterLfdNr == 0 ? "blank16" : "meatballs16";

        /// <summary>
        /// Gives "meatballs16" only when the flag is false and the key is not 0. With the flag set,
        /// the image is "blank16" whatever the key.
        /// </summary>
        [JsonIgnore]
        public string ImageSelect2 => !_isMitarbeiterInGfosVorhanden && FkInternetMandantLohnMitarbeiterLfdNr != 0 ? "meatballs16" : "blank16";

        /// <summary>
        /// Keys greater than 0 give Standard. Key 0 and negative keys give SchriftGrau, which are
        /// the same cases where IsReadWrite is false.
        /// </summary>
        [JsonIgnore]
        public Global.MyGlobalEnums.eColor RowBackground => FkInternetMandantLohnMitarbeiterLfdNr > 0 ? Global.MyGlobalEnums.eColor.Standard : Global.MyGlobalEnums.eColor.SchriftGrau;

        #endregion

    }
}
