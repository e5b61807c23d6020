/*
 * Holds one data set made of an int foreign-key number, two bool flags, a dictionary of nested
 * DataMitarbeiter objects keyed by int and a dictionary of column values keyed by Guid. Each
 * DataMitarbeiter carries its own master fields, a list of eAbrechnungsart values and its own
 * Guid-keyed Monatswerte dictionary. Both classes follow the same pattern: the constructor creates
 * the collections and then calls Clear, Clear resets each field and empties the collections in
 * place, and CopyFrom fills the object from one source or from the first entry of a list. Setters
 * go through the BindableBase helpers, while Mitarbeitername and RowBackground are computed each
 * time they are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungBewegungsdatenStandard : Global.BindableBase
    {
        /// <summary>
        /// The dictionaries must exist before Clear runs, because Clear empties them instead of
        /// replacing them; swapping these steps would throw a NullReferenceException.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungBewegungsdatenStandard()
        {
            this.Mitarbeiter = new Dictionary<int, DataMitarbeiter>();
            this.Spalten = new Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert>();

            Clear();
        }
        /// <summary>
        /// Both dictionaries are emptied in place, so any outside reference to Mitarbeiter or
        /// Spalten sees the empty collection afterwards; since their setters are public, this
        /// relies on neither having been set to null.
        /// </summary>
        public void Clear()
        {
            this.FkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
            this.IsZugriffReadOnly = false;
            this.IsUseBetrieblichePersonalnummer = false;

            this.Mitarbeiter.Clear();
            this.Spalten.Clear();
        }
        public void CopyFrom(DataLohnMonatsdatenVorerfassungBewegungsdatenStandard source)
        {
            // A null source resets this object instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }
            this.FkLohnMonatsdatenVorerfassungMappeLfdNr = source.FkLohnMonatsdatenVorerfassungMappeLfdNr;
            this.IsZugriffReadOnly = source.IsZugriffReadOnly;
            this.IsUseBetrieblichePersonalnummer = source.IsUseBetrieblichePersonalnummer;

            // The copy is shallow: each DataMitarbeiter instance from the source is added as the
            // same object, so editing an employee through either set changes it in both; clearing
            // first keeps Add from throwing on keys that are already present.
            this.Mitarbeiter.Clear();
            foreach (var item in source.Mitarbeiter)
            {
                this.Mitarbeiter.Add(item.Key, item.Value);
            }
            this.Spalten.Clear();
            // Column values are likewise added as they are, under the same Guid keys, without
            // calling any copy method on them.
            foreach (var item in source.Spalten)
            {
                this.Spalten.Add(item.Key, item.Value);
            }
        }
        /// <summary>
        /// Only the first element is used, so for a list of three sets the second and third are
        /// ignored; a null or empty list resets this object through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungBewegungsdatenStandard> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region Properties

        private bool _isUseBetrieblichePersonalnummer = false;
        private int _fkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
        private bool _isZugriffReadOnly = false;

        public int FkLohnMonatsdatenVorerfassungMappeLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMappeLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMappeLfdNr, value); }
        }
        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set { SetProperty(ref _isZugriffReadOnly, value); }
        }
        public bool IsUseBetrieblichePersonalnummer
        {
            get { return _isUseBetrieblichePersonalnummer; }
            set { SetProperty(ref _isUseBetrieblichePersonalnummer, value); }
        }

        /// <summary>
        /// The int key is chosen by the caller; nothing in this class ties it to a field of the
        /// DataMitarbeiter it maps to.
        /// </summary>
        public Dictionary<int, DataMitarbeiter> Mitarbeiter { get; set; }
        public Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert> Spalten { get; set; }

        #endregion

        #region Dataset

        /// <summary>
        /// One employee row for a grid: it implements IGridViewRowColor through RowBackground and
        /// owns a Monatswerte dictionary and an Abrechnungsarten list, which are created once in
        /// the constructor and afterwards only cleared or refilled.
        /// </summary>
        public class DataMitarbeiter : Global.BindableBase, Global.IGridViewRowColor
        {
            /// <summary>
            /// As in the outer class, both collections are created before Clear, because Clear
            /// calls Clear on them.
            /// </summary>
            public DataMitarbeiter()
            {
                Abrechnungsarten = new List<Global.MyGlobalEnums.eAbrechnungsart>();
                this.Monatswerte = new Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert>();

                Clear();
            }

            public void Clear()
            {
                this.LohnMonatsdatenVorerfassungMitarbeiterLfdNr = 0;
                this.FkInternetMandantMitarbeiterLfdNr = 0;
                this.FkMandantLfdNr = 0;
                this.Abteilungsnummer = "";
                // Both dates are reset to DateTime.MinValue, the same value the uninitialized
                // _eintritt and _austritt fields hold before this runs.
                this.Austritt = DateTime.MinValue;
                this.BetrieblichePersonalnummer = "";
                this.Eintritt = DateTime.MinValue;
                this.Familienname = "";
                this.IsAktiv = false;
                this.IsZugriffReadOnly = false;
                this.Mitarbeiternummer = 0;
                this.Mitarbeitergruppennummer = 0;
                this.MitarbeiternummerZeiterfassungAbweichend = "";
                this.Sortierung = "";
                this.Vorname = "";
                this.Zugriff = Global.MyGlobalEnums.eZugriff.None;

                Abrechnungsarten.Clear();
                this.Monatswerte.Clear();

            }
            public void CopyFrom(DataMitarbeiter source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                this.LohnMonatsdatenVorerfassungMitarbeiterLfdNr = source.LohnMonatsdatenVorerfassungMitarbeiterLfdNr;
                this.FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
                this.FkMandantLfdNr = source.FkMandantLfdNr;
                this.Abteilungsnummer = source.Abteilungsnummer;
                this.Austritt = source.Austritt;
                this.BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
                this.Eintritt = source.Eintritt;
                this.Familienname = source.Familienname;
                this.IsAktiv = source.IsAktiv;
                this.IsZugriffReadOnly = source.IsZugriffReadOnly;
                this.Mitarbeiternummer = source.Mitarbeiternummer;
                this.Mitarbeitergruppennummer = source.Mitarbeitergruppennummer;
                this.Sortierung = source.Sortierung;
                this.Vorname = source.Vorname;
                this.Zugriff = source.Zugriff;
                this.MitarbeiternummerZeiterfassungAbweichend = source.MitarbeiternummerZeiterfassungAbweichend;

                // The enum values are copied into this object's own list rather than sharing the
                // source list, so later changes to either list stay separate; Monatswerte entries
                // below are added as they are.
                Abrechnungsarten.Clear();
                Abrechnungsarten.AddRange(source.Abrechnungsarten);

                this.Monatswerte.Clear();
                foreach (var item in source.Monatswerte)
                {
                    this.Monatswerte.Add(item.Key, item.Value);
                }
            }
            /// <summary>
            /// Only liste[0] is copied; a null or empty list resets the employee through Clear.
            /// </summary>
            public void CopyFrom(List<DataMitarbeiter> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }
                CopyFrom(liste[0]);
            }

            private int _lohnMonatsdatenVorerfassungMitarbeiterLfdNr = 0;
            private int _fkInternetMandantMitarbeiterLfdNr = 0;
            private int _fkMandantLfdNr = 0;
            private int _mitarbeiternummer = 0;
            private int _mitarbeitergruppennummer = 0;
            private string _abteilungsnummer = "";
            private string _betrieblichePersonalnummer = "";
            private string _familienname = "";
            private string _vorname = "";
            private string _sortierung = "";
            private string _mitarbeiternummerZeiterfassungAbweichend = "";
            private DateTime _eintritt;
            private DateTime _austritt;
            private Global.MyGlobalEnums.eZugriff _zugriff;
            private bool _isAktiv = false;
            private bool _isZugriffReadOnly = false;

            public int LohnMonatsdatenVorerfassungMitarbeiterLfdNr
            {
                get { return _lohnMonatsdatenVorerfassungMitarbeiterLfdNr; }
                set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterLfdNr, value); }
            }
            public int FkInternetMandantMitarbeiterLfdNr
            {
                get { return _fkInternetMandantMitarbeiterLfdNr; }
                set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
            }
            public int FkMandantLfdNr
            {
                get { return _fkMandantLfdNr; }
                set { SetProperty(ref _fkMandantLfdNr, value); }
            }
            public int Mitarbeiternummer
            {
                get { return _mitarbeiternummer; }
                set { SetProperty(ref _mitarbeiternummer, value); }
            }
            public int Mitarbeitergruppennummer
            {
                get { return _mitarbeitergruppennummer; }
                set { SetProperty(ref _mitarbeitergruppennummer, value); }
            }
            /// <summary>
            /// DefaultValue "" together with DefaultValueHandling.Include makes Newtonsoft.Json
            /// write this string even when it is empty; the other string properties below use the
            /// same pair.
            /// </summary>
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string Abteilungsnummer
            {
                get { return _abteilungsnummer; }
                set { SetProperty(ref _abteilungsnummer, value); }
            }
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string BetrieblichePersonalnummer
            {
                get { return _betrieblichePersonalnummer; }
                set { SetProperty(ref _betrieblichePersonalnummer, value); }
            }
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string Familienname
            {
                get { return _familienname; }
                // SetPropertyEx receives the name of the computed Mitarbeitername property because
                // that value is built from this field; Vorname does the same, and any further
                // input to Mitarbeitername needs the same argument.
                set { SetPropertyEx(ref _familienname, value, "Mitarbeitername"); }
            }
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string Vorname
            {
                get { return _vorname; }
                set { SetPropertyEx(ref _vorname, value, "Mitarbeitername"); }
            }
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string Sortierung
            {
                get { return _sortierung; }
                set { SetProperty(ref _sortierung, value); }
            }
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string MitarbeiternummerZeiterfassungAbweichend
            {
                get { return _mitarbeiternummerZeiterfassungAbweichend; }
                set { SetProperty(ref _mitarbeiternummerZeiterfassungAbweichend, value); }
            }
            public DateTime Eintritt
            {
                get { return _eintritt; }
                set { SetProperty(ref _eintritt, value); }
            }
            public DateTime Austritt
            {
                get { return _austritt; }
                set { SetProperty(ref _austritt, value); }
            }
            public Global.MyGlobalEnums.eZugriff Zugriff
            {
                get { return _zugriff; }
                set { SetProperty(ref _zugriff, value); }
            }
            [Newtonsoft.Json.JsonIgnore]
            public string Mitarbeitername
            {
                // Only the family name is trimmed: Familienname "Abc " with Vorname "De" gives
                // "Abc, De", while spaces around Vorname are kept; Familienname must not be null
                // because Trim is called on it, and JsonIgnore keeps this derived value out of the
                // JSON.
                get { return Familienname.Trim() + ", " + Vorname; }
            }
            public bool IsAktiv
            {
                get { return _isAktiv; }
                set { SetProperty(ref _isAktiv, value); }
            }
            public bool IsZugriffReadOnly
            {
                get { return _isZugriffReadOnly; }
                set { SetProperty(ref _isZugriffReadOnly, value); }
            }
            [Newtonsoft.Json.JsonIgnore]
            public Global.MyGlobalEnums.eColor RowBackground
            {
                get
                {
                    // Active employees get eColor.Schwarz and inactive ones eColor.SchriftGrau;
                    // the value is recomputed on every read and not serialized.
                    if (IsAktiv) return Global.MyGlobalEnums.eColor.Schwarz;
                    else return Global.MyGlobalEnums.eColor.SchriftGrau;
                }
            }

            /// <summary>
            /// The public setter allows replacing the dictionary, but Clear and CopyFrom call
            /// methods on it and so expect it to be non-null.
            /// </summary>
            public Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert> Monatswerte { get; set; }
            public List<Global.MyGlobalEnums.eAbrechnungsart> Abrechnungsarten { get; set; }
        }

        #endregion
    }
}
