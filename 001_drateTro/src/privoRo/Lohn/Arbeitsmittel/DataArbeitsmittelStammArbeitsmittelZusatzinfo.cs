/*
 * Holds per-form settings for an Arbeitsmittel record: visibility flags, field captions, a name
 * string and two combo-box item lists of enum-backed DataCombobox entries. The constructor calls
 * Clear, so a new object starts with every flag false, every string empty and both lists as fresh
 * empty collections. CopyFrom takes everything from another instance or resets on null. The list
 * overload uses only its first element. Scalar values are copied, but the two lists are shared by
 * reference afterwards.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using static privoRo.Lohn.Arbeitsmittel.DataArbeitsmittelStammArbeitsmittel;
using static privoRo.Lohn.Arbeitsmittel.DataArbeitsmittelTransaktion;

namespace privoRo.Lohn.Arbeitsmittel
{
    /// <summary>
    /// Each bool and string setter goes through the inherited SetProperty, while the two combo
    /// lists are plain auto-properties that bypass it.
    /// </summary>
    public class DataArbeitsmittelStammArbeitsmittelZusatzinfo : BindableBase
    {
        private bool _isAutorVisible;
        private bool _isBarcodeVisible;
        private bool _isBruttolistenpreisErtragsteuerVisible;
        private bool _isBruttolistenpreisVollVisible;
        private bool _isFahrzeugkennzeichenVisible;
        private bool _isHerstellerVisible;
        private bool _isArbeitsmittelAusleihbarVisible;
        private bool _isIsbnVisible;
        private bool _isKleidungsgroesseVisible;
        private bool _isModellVisible;
        private bool _isKuendigungsfristVisible;
        private bool _isVertragspartnerVersicherungVisible;
        private bool _isVersteuerungFahrzeugVisible;
        private bool _isVertragspartnerLeasingVisible;
        private bool _isVertragspartnerWartungVisible;
        private bool _isAnschaffungskostenVisible;
        private bool _isKostenstelleVisible;
        private bool _zusatzfeld01Visble;
        private bool _zusatzfeld02Visble;
        private bool _zusatzfeld03Visble;
        private bool _zusatzfeld04Visble;
        private bool _zusatzfeld05Visble;
        private bool _isStatusVisible;
        private bool _isMitarbeiterVisible;
        private bool _isRueckgabe;
        private bool _isAbgang;
        private bool _isNummerVisible;
        private bool _isInventarnummerVisible;
        private bool _isBemerkungVisible;
        private bool _isBeschreibungVisible;
        /// <summary>
        /// String fields start as "", matching their DefaultValue attributes and what Clear
        /// assigns.
        /// </summary>
        private string _seriennummerBezeichnung = "";
        private string _modellBezeichnung = "";
        private string _zusatzfeld01Bezeichnung = "";
        private string _zusatzfeld02Bezeichnung = "";
        private string _zusatzfeld03Bezeichnung = "";
        private string _zusatzfeld04Bezeichnung = "";
        private string _zusatzfeld05Bezeichnung = "";
        private string _ausgeliehenAnMitarbeiter = "";

        /// <summary>
        /// Calling Clear here makes both combo lists non-null right after construction. Without it
        /// they would stay null until assigned.
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittelZusatzinfo()
        {
                Clear();
        }

        /// <summary>
        /// Resets every flag to false and every caption plus AusgeliehenAnMitarbeiter to "", and
        /// gives both combo lists new empty instances.
        /// </summary>
        public void Clear()
        {
            IsAutorVisible = false;
            IsBarcodeVisible = false;
            IsBruttolistenpreisErtragsteuerVisible = false;
            IsBruttolistenpreisVollVisible = false;
            IsFahrzeugkennzeichenVisible = false;
            IsHerstellerVisible = false;
            IsArbeitsmittelAusleihbarVisible = false;
            IsIsbnVisible = false;
            IsKleidungsgroesseVisible = false;
            IsModellVisible = false;
            IsKuendigungsfristVisible = false;
            IsVertragspartnerVersicherungVisible = false;
            IsVersteuerungFahrzeugVisible = false;
            IsVertragspartnerLeasingVisible = false;
            IsVertragspartnerWartungVisible = false;
            SeriennummerBezeichnung = "";
            ModellBezeichnung = "";
            Zusatzfeld01Bezeichnung = "";
            Zusatzfeld02Bezeichnung = "";
            Zusatzfeld03Bezeichnung = "";
            Zusatzfeld04Bezeichnung = "";
            Zusatzfeld05Bezeichnung = "";
            Zusatzfeld01Visble= false;
            Zusatzfeld02Visble = false;
            Zusatzfeld03Visble = false;
            Zusatzfeld04Visble = false;
            Zusatzfeld05Visble = false;
            // A new collection is assigned instead of emptying the old one, so an instance shared
            // with another object through CopyFrom keeps its items there. Because the property is
            // an auto-property, this swap raises no change notification, and bindings holding the
            // old instance keep showing it.
            AvailableArbeitsmittelStatus = new ObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>>();
            AvailableArbeitsmittelArt = new ObservableCollection<DataCombobox<DataArbeitsmittelTransaktion.eArtTransaktion>>();
            IsStatusVisible = false;
            IsMitarbeiterVisible = false;
            IsRueckgabe = false;
            AusgeliehenAnMitarbeiter = "";
            IsAbgang = false;
            IsAnschaffungskostenVisible = false;
            IsAnschaffungskostenVisible = false;
            IsKostenstelleVisible = false;
            IsNummerVisible = false;
            IsInventarnummerVisible = false;
            IsBemerkungVisible = false;
            IsBeschreibungVisible = false;
        }

        /// <summary>
        /// On a null source the object is reset through Clear. Otherwise every flag and string is
        /// taken over value by value through the property setters.
        /// </summary>
        public void CopyFrom(DataArbeitsmittelStammArbeitsmittelZusatzinfo source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            IsAutorVisible = source.IsAutorVisible;
            IsBarcodeVisible = source.IsBarcodeVisible;
            IsBruttolistenpreisErtragsteuerVisible = source.IsBruttolistenpreisErtragsteuerVisible;
            IsBruttolistenpreisVollVisible = source.IsBruttolistenpreisVollVisible;
            IsFahrzeugkennzeichenVisible = source.IsFahrzeugkennzeichenVisible;
            IsHerstellerVisible = source.IsHerstellerVisible;
            IsArbeitsmittelAusleihbarVisible = source.IsArbeitsmittelAusleihbarVisible;
            IsIsbnVisible = source.IsIsbnVisible;
            IsKleidungsgroesseVisible = source.IsKleidungsgroesseVisible;
            IsModellVisible = source.IsModellVisible;
            IsKuendigungsfristVisible = source.IsKuendigungsfristVisible;
            IsVertragspartnerVersicherungVisible = source.IsVertragspartnerVersicherungVisible;
            IsVersteuerungFahrzeugVisible = source.IsVersteuerungFahrzeugVisible;
            IsVertragspartnerLeasingVisible = source.IsVertragspartnerLeasingVisible;
            IsVertragspartnerWartungVisible = source.IsVertragspartnerWartungVisible;
            SeriennummerBezeichnung = source.SeriennummerBezeichnung;
            ModellBezeichnung = source.ModellBezeichnung;
            Zusatzfeld01Bezeichnung = source.Zusatzfeld01Bezeichnung;
            Zusatzfeld02Bezeichnung = source.Zusatzfeld02Bezeichnung;
            Zusatzfeld03Bezeichnung = source.Zusatzfeld03Bezeichnung;
            Zusatzfeld04Bezeichnung = source.Zusatzfeld04Bezeichnung;
            Zusatzfeld05Bezeichnung = source.Zusatzfeld05Bezeichnung;
            Zusatzfeld01Visble = source.Zusatzfeld01Visble;
            Zusatzfeld02Visble = source.Zusatzfeld02Visble;
            Zusatzfeld03Visble = source.Zusatzfeld03Visble;
            Zusatzfeld04Visble = source.Zusatzfeld04Visble;
            Zusatzfeld05Visble = source.Zusatzfeld05Visble;
            // The lists are copied by reference, so both objects then point at the same
            // ObservableCollection. For example, after b.CopyFrom(a),
            // a.AvailableArbeitsmittelStatus.Add(x) also shows up in
            // b.AvailableArbeitsmittelStatus, until either side runs Clear.
            AvailableArbeitsmittelStatus = source.AvailableArbeitsmittelStatus;
            AvailableArbeitsmittelArt    = source.AvailableArbeitsmittelArt;
            IsStatusVisible = source.IsStatusVisible;
            IsMitarbeiterVisible = source.IsMitarbeiterVisible;
            IsRueckgabe = source.IsRueckgabe;
            AusgeliehenAnMitarbeiter = source.AusgeliehenAnMitarbeiter;
            IsAbgang = source.IsAbgang;
            IsAnschaffungskostenVisible = source.IsAnschaffungskostenVisible;
            IsKostenstelleVisible = source.IsKostenstelleVisible;
            IsNummerVisible = source.IsNummerVisible;
            IsInventarnummerVisible = source.IsInventarnummerVisible;
            IsBemerkungVisible = source.IsBemerkungVisible;
            IsBeschreibungVisible = source.IsBeschreibungVisible;

        }
        

        /// <summary>
        /// A null or empty list resets through Clear. Otherwise only liste[0] is copied, and later
        /// entries have no effect.
        /// </summary>
        public void CopyFrom(List<DataArbeitsmittelStammArbeitsmittelZusatzinfo> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);

        }

        /// <summary>
        /// The bool flags carry no JSON attributes, so their serialization follows the serializer's
        /// own settings, unlike the string properties below.
        /// </summary>
        public bool IsAutorVisible
        {
            get { return _isAutorVisible; }
            set { SetProperty(ref _isAutorVisible, value); }
        }
        public bool IsBarcodeVisible
        {
            get { return _isBarcodeVisible; }
            set { SetProperty(ref _isBarcodeVisible, value); }
        }

        public bool IsBruttolistenpreisErtragsteuerVisible
        {
            get { return _isBruttolistenpreisErtragsteuerVisible; }
            set { SetProperty(ref _isBruttolistenpreisErtragsteuerVisible, value); }
        }

        public bool IsBruttolistenpreisVollVisible
        {
            get { return _isBruttolistenpreisVollVisible; }
            set { SetProperty(ref _isBruttolistenpreisVollVisible, value); }
        }

        public bool IsNummerVisible
        {
            get { return _isNummerVisible; }
            set { SetProperty(ref _isNummerVisible, value); }
        }
        public bool IsInventarnummerVisible
        {
            get { return _isInventarnummerVisible; }
            set { SetProperty(ref _isInventarnummerVisible, value); }
        }


        public bool IsFahrzeugkennzeichenVisible
        {
            get { return _isFahrzeugkennzeichenVisible; }
            set { SetProperty(ref _isFahrzeugkennzeichenVisible, value); }
        }

        public bool IsHerstellerVisible
        {
            get { return _isHerstellerVisible; }
            set { SetProperty(ref _isHerstellerVisible, value); }
        }

        public bool IsArbeitsmittelAusleihbarVisible
        {
            get { return _isArbeitsmittelAusleihbarVisible; }
            set { SetProperty(ref _isArbeitsmittelAusleihbarVisible, value); }
        }

        public bool IsBemerkungVisible
        {
            get { return _isBemerkungVisible; }
            set { SetProperty(ref _isBemerkungVisible, value); }
        }

        public bool IsBeschreibungVisible
        {
            get { return _isBeschreibungVisible; }
            set { SetProperty(ref _isBeschreibungVisible, value); }
        }


        public bool IsIsbnVisible
        {
            get { return _isIsbnVisible; }
            set { SetProperty(ref _isIsbnVisible, value); }
        }

        public bool IsKleidungsgroesseVisible
        {
            get { return _isKleidungsgroesseVisible; }
            set { SetProperty(ref _isKleidungsgroesseVisible, value); }
        }

        public bool IsModellVisible
        {
            get { return _isModellVisible; }
            set { SetProperty(ref _isModellVisible, value); }
        }

        public bool IsKuendigungsfristVisible
        {
            get { return _isKuendigungsfristVisible; }
            set { SetProperty(ref _isKuendigungsfristVisible, value); }
        }


        public bool IsVertragspartnerVersicherungVisible
        {
            get { return _isVertragspartnerVersicherungVisible; }
            set { SetProperty(ref _isVertragspartnerVersicherungVisible, value); }
        }

        public bool IsVersteuerungFahrzeugVisible
        {
            get { return _isVersteuerungFahrzeugVisible; }
            set { SetProperty(ref _isVersteuerungFahrzeugVisible, value); }
        }

        public bool IsVertragspartnerLeasingVisible
        {
            get { return _isVertragspartnerLeasingVisible; }
            set { SetProperty(ref _isVertragspartnerLeasingVisible, value); }
        }

        public bool IsVertragspartnerWartungVisible
        {
            get { return _isVertragspartnerWartungVisible; }
            set { SetProperty(ref _isVertragspartnerWartungVisible, value); }
        }

        public bool IsAnschaffungskostenVisible
        {
            get { return _isAnschaffungskostenVisible; }
            set { SetProperty(ref _isAnschaffungskostenVisible, value); }
        }

        public bool IsKostenstelleVisible
        {
            get { return _isKostenstelleVisible; }
            set { SetProperty(ref _isKostenstelleVisible, value); }
        }



        /// <summary>
        /// Include keeps the caption in the JSON even when it equals the declared default "",
        /// overriding any serializer-wide setting that would drop default values.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string SeriennummerBezeichnung
        {
            get { return _seriennummerBezeichnung; }
            set { SetProperty(ref _seriennummerBezeichnung, value); }
        }


        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string ModellBezeichnung
        {
            get { return _modellBezeichnung; }
            set { SetProperty(ref _modellBezeichnung, value); }
        }

        /// <summary>
        /// Captions Zusatzfeld01 to 05 pair with the Zusatzfeld01Visble to 05Visble flags further
        /// down, and Clear and CopyFrom treat all ten together.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zusatzfeld01Bezeichnung
        {
            get { return _zusatzfeld01Bezeichnung; }
            set { SetProperty(ref _zusatzfeld01Bezeichnung, value); }
        }


        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zusatzfeld02Bezeichnung
        {
            get { return _zusatzfeld02Bezeichnung; }
            set { SetProperty(ref _zusatzfeld02Bezeichnung, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zusatzfeld03Bezeichnung
        {
            get { return _zusatzfeld03Bezeichnung; }
            set { SetProperty(ref _zusatzfeld03Bezeichnung, value); }
        }


        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zusatzfeld04Bezeichnung
        {
            get { return _zusatzfeld04Bezeichnung; }
            set { SetProperty(ref _zusatzfeld04Bezeichnung, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zusatzfeld05Bezeichnung
        {
            get { return _zusatzfeld05Bezeichnung; }
            set { SetProperty(ref _zusatzfeld05Bezeichnung, value); }
        }


        /// <summary>
        /// The Visble spelling is part of the public property name and is used as-is in Clear and
        /// CopyFrom. Renaming it means changing every reference to it.
        /// </summary>
        public bool Zusatzfeld01Visble
        {
            get { return _zusatzfeld01Visble; }
            set { SetProperty(ref _zusatzfeld01Visble, value); }
        }

        public bool Zusatzfeld02Visble
        {
            get { return _zusatzfeld02Visble; }
            set { SetProperty(ref _zusatzfeld02Visble, value); }
        }

        public bool Zusatzfeld03Visble
        {
            get { return _zusatzfeld03Visble; }
            set { SetProperty(ref _zusatzfeld03Visble, value); }
        }

        public bool Zusatzfeld04Visble
        {
            get { return _zusatzfeld04Visble; }
            set { SetProperty(ref _zusatzfeld04Visble, value); }
        }

        public bool Zusatzfeld05Visble
        {
            get { return _zusatzfeld05Visble; }
            set { SetProperty(ref _zusatzfeld05Visble, value); }
        }

        public bool IsStatusVisible
        {
            get { return _isStatusVisible; }
            set { SetProperty(ref _isStatusVisible, value); }
        }

        public bool IsMitarbeiterVisible
        {
            get { return _isMitarbeiterVisible; }
            set { SetProperty(ref _isMitarbeiterVisible, value); }
        }

        /// <summary>
        /// No Visible suffix, but it is stored, reset by Clear and copied by CopyFrom exactly like
        /// the visibility flags. IsAbgang below is handled the same way.
        /// </summary>
        public bool IsRueckgabe
        {
            get { return _isRueckgabe; }
            set { SetProperty(ref _isRueckgabe, value); }
        }

        /// <summary>
        /// Serialized like the captions, so it appears in the JSON even when empty. Clear sets it
        /// to "" rather than null.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AusgeliehenAnMitarbeiter
        {
            get { return _ausgeliehenAnMitarbeiter; }
            set { SetProperty(ref _ausgeliehenAnMitarbeiter, value); }
        }

        public bool IsAbgang
        {
            get { return _isAbgang; }
            set { SetProperty(ref _isAbgang, value); }
        }

        /// <summary>
        /// An auto-property, so replacing the list raises nothing through SetProperty. Adding or
        /// removing entries is reported by ObservableCollection itself.
        /// </summary>
        public ObservableCollection<DataCombobox<eStatusArbeitsmittel>> AvailableArbeitsmittelStatus { get; set; }

        /// <summary>
        /// Shared by reference after CopyFrom just like the status list, so changes to its items
        /// affect every object holding it.
        /// </summary>
        public ObservableCollection<DataCombobox<eArtTransaktion>> AvailableArbeitsmittelArt { get; set; }




    }
}
