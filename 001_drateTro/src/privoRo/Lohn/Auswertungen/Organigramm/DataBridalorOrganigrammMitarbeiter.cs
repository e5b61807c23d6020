/*
 * Holds one node of an organisation chart as a bindable record: integer keys tying it to a
 * mandant, a chart, a parent node, a template node and an original node, plus placement, display
 * and HR fields. Every setter goes through SetProperty or SetPropertyEx from BindableBase, and the
 * SetPropertyEx calls also pass the name of IsVakant or IsVirtuell, the two computed properties
 * that read those fields. The constructor runs Clear, which puts every stored property at its
 * default. CopyFrom overwrites all stored properties from another instance or from a list's first
 * entry, and falls back to Clear on null or empty input.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Organigramm
{
    public class DataBridalorOrganigrammMitarbeiter : BindableBase 
    {
        /// <summary>
        /// Doppelspitze is pinned to 3, so Standard is 0, Stabsstelle is 1 and no member has the
        /// value 2; an integer 2 cast to this enum yields a value none of the members names.
        /// </summary>
        public enum eVerbindungArt
        {
            Standard = 0,
            Stabsstelle,
            Doppelspitze = 3
        }

        /// <summary>
        /// Values are implicit: Mitarbeiter 0, Organisationseinheit 1, Freitext 2. Mitarbeiter is
        /// the only kind for which IsVakant can be true.
        /// </summary>
        public enum eKnotenArt
        {
            Mitarbeiter = 0,
            Organisationseinheit,
            Freitext
        }

        /// <summary>
        /// Values run 0 to 4 in declaration order; Clear resets to Unveraendert.
        /// </summary>
        public enum ePlanArt
        {
            Unveraendert = 0,
            Neu,
            Entfaellt,
            Umbesetzt,
            Verschoben
        }

        //
        // öffentliche Eigenschaften
        //

        #region Properties

        private int _bridalorOrganigrammMitarbeiterLfdNr;
        /// <summary>
        /// The node's own key; Clear, and CopyFrom with null or empty input, set it to 0.
        /// </summary>
        public int BridalorOrganigrammMitarbeiterLfdNr
        {
            get { return _bridalorOrganigrammMitarbeiterLfdNr; }
            set { SetProperty(ref _bridalorOrganigrammMitarbeiterLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkBridalorOrganigrammLfdNr;
        public int FkBridalorOrganigrammLfdNr
        {
            get { return _fkBridalorOrganigrammLfdNr; }
            set { SetProperty(ref _fkBridalorOrganigrammLfdNr, value); }
        }

        private int _fkBridalorOrganigrammMitarbeiterParentLfdNr;
        public int FkBridalorOrganigrammMitarbeiterParentLfdNr
        {
            get { return _fkBridalorOrganigrammMitarbeiterParentLfdNr; }
            set { SetProperty(ref _fkBridalorOrganigrammMitarbeiterParentLfdNr, value); }
        }

        private int _fkBridalorOrganigrammMitarbeiterVorlageLfdNr;
        public int FkBridalorOrganigrammMitarbeiterVorlageLfdNr
        {
            get { return _fkBridalorOrganigrammMitarbeiterVorlageLfdNr; }
            set { SetProperty(ref _fkBridalorOrganigrammMitarbeiterVorlageLfdNr, value); }
        }

        private int _fkBridalorOrganigrammMitarbeiterOriginalLfdNr;
        /// <summary>
        /// IsVirtuell is computed from this field, so the setter passes its name to SetPropertyEx
        /// along with the field itself.
        /// </summary>
        public int FkBridalorOrganigrammMitarbeiterOriginalLfdNr
        {
            get { return _fkBridalorOrganigrammMitarbeiterOriginalLfdNr; }
            set { SetPropertyEx(ref _fkBridalorOrganigrammMitarbeiterOriginalLfdNr, value, nameof(IsVirtuell)); }
        }

        private int _sortierung;
        public int Sortierung
        {
            get { return _sortierung; }
            set { SetProperty(ref _sortierung, value); }
        }

        private eVerbindungArt _verbindungArt;
        public eVerbindungArt VerbindungArt
        {
            get { return _verbindungArt; }
            set { SetProperty(ref _verbindungArt, value); }
        }

        private bool _isEingeklappt;
        public bool IsEingeklappt
        {
            get { return _isEingeklappt; }
            set { SetProperty(ref _isEingeklappt, value); }
        }

        private bool _isAusgeblendet;
        public bool IsAusgeblendet
        {
            get { return _isAusgeblendet; }
            set { SetProperty(ref _isAusgeblendet, value); }
        }

        private bool _isVertretung;
        public bool IsVertretung
        {
            get { return _isVertretung; }
            set { SetProperty(ref _isVertretung, value); }
        }

        private eKnotenArt _knotenArt;
        public eKnotenArt KnotenArt
        {
            get { return _knotenArt; }
            // IsVakant reads KnotenArt, so its name goes to SetPropertyEx here, as in the setters
            // of FkInternetMandantLohnMitarbeiterLfdNr and Anzeigename, the other two fields
            // IsVakant uses.
            set { SetPropertyEx(ref _knotenArt, value, nameof(IsVakant)); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetPropertyEx(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(IsVakant)); }
        }

        private bool _isStammdatenUebernahme;
        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it equals the
        /// declared default of true. The backing field itself starts false; only the Clear call in
        /// the constructor brings it to true.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsStammdatenUebernahme
        {
            get { return _isStammdatenUebernahme; }
            set { SetProperty(ref _isStammdatenUebernahme, value); }
        }

        /// <summary>
        /// Anzeigename feeds IsVakant: an empty or whitespace-only name makes a Mitarbeiter node
        /// vacant even when it has a key.
        /// </summary>
        private string _anzeigename = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Anzeigename
        {
            get { return _anzeigename; }
            set { SetPropertyEx(ref _anzeigename, value, nameof(IsVakant)); }
        }

        private string _stellenbezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Stellenbezeichnung
        {
            get { return _stellenbezeichnung; }
            set { SetProperty(ref _stellenbezeichnung, value); }
        }

        private string _abteilung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Abteilung
        {
            get { return _abteilung; }
            set { SetProperty(ref _abteilung, value); }
        }

        private string _abteilungsnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Abteilungsnummer
        {
            get { return _abteilungsnummer; }
            set { SetProperty(ref _abteilungsnummer, value); }
        }

        private string _standort = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Standort
        {
            get { return _standort; }
            set { SetProperty(ref _standort, value); }
        }

        private string _personalnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Personalnummer
        {
            get { return _personalnummer; }
            set { SetProperty(ref _personalnummer, value); }
        }

        private string _kostenstellennummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kostenstellennummer
        {
            get { return _kostenstellennummer; }
            set { SetProperty(ref _kostenstellennummer, value); }
        }

        private string _kostenstellenbezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kostenstellenbezeichnung
        {
            get { return _kostenstellenbezeichnung; }
            set { SetProperty(ref _kostenstellenbezeichnung, value); }
        }

        /// <summary>
        /// Weekly working time as decimal; Clear sets decimal.Zero.
        /// </summary>
        private decimal _arbeitszeitWoche;
        public decimal ArbeitszeitWoche
        {
            get { return _arbeitszeitWoche; }
            set { SetProperty(ref _arbeitszeitWoche, value); }
        }

        /// <summary>
        /// Clear sets both GueltigAb and GueltigBis to DateTime.MinValue, so a cleared node has
        /// equal, minimal bounds.
        /// </summary>
        private DateTime _gueltigAb;
        public DateTime GueltigAb
        {
            get { return _gueltigAb; }
            set { SetProperty(ref _gueltigAb, value); }
        }

        private DateTime _gueltigBis;
        public DateTime GueltigBis
        {
            get { return _gueltigBis; }
            set { SetProperty(ref _gueltigBis, value); }
        }

        private string _hinweis = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Hinweis
        {
            get { return _hinweis; }
            set { SetProperty(ref _hinweis, value); }
        }

        private ePlanArt _planArt;
        public ePlanArt PlanArt
        {
            get { return _planArt; }
            set { SetProperty(ref _planArt, value); }
        }

        /// <summary>
        /// Typed with the status enum from DataLohnMandantMitarbeiterStamm; Clear sets
        /// AktiverMitarbeiter.
        /// </summary>
        private DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter _statusMitarbeiter;
        public DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter StatusMitarbeiter
        {
            get { return _statusMitarbeiter; }
            set { SetProperty(ref _statusMitarbeiter, value); }
        }

        private int _legendeNummer;
        public int LegendeNummer
        {
            get { return _legendeNummer; }
            set { SetProperty(ref _legendeNummer, value); }
        }

        /// <summary>
        /// True only for Mitarbeiter nodes lacking a key or a usable name. Examples: Mitarbeiter
        /// with key 12 and name " " gives true; Mitarbeiter with key 0 and name "A" gives true;
        /// Mitarbeiter with key 12 and name "A" gives false; any Organisationseinheit or Freitext
        /// node gives false. JsonIgnore keeps it out of serialized output.
        /// </summary>
        [JsonIgnore]
        public bool IsVakant => KnotenArt == eKnotenArt.Mitarbeiter && (FkInternetMandantLohnMitarbeiterLfdNr == 0 || String.IsNullOrWhiteSpace(Anzeigename));

        /// <summary>
        /// Any key above 0 makes the node virtual; 0 and negative values do not.
        /// </summary>
        [JsonIgnore]
        public bool IsVirtuell => FkBridalorOrganigrammMitarbeiterOriginalLfdNr > 0;

        /// <summary>
        /// Expression-bodied, so each read builds a fresh list of three entries, one per eKnotenArt
        /// member, each pairing the value with a BezeichnungKey; changes a caller makes to one list
        /// do not reach later reads.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eKnotenArt>> TableKnotenArt => new List<DataCombobox<eKnotenArt>>
        {
            new DataCombobox<eKnotenArt> { Wert = eKnotenArt.Mitarbeiter, BezeichnungKey = "Combobox-OrganigrammKnotenArtMitarbeiter" },
            new DataCombobox<eKnotenArt> { Wert = eKnotenArt.Organisationseinheit, BezeichnungKey = "Combobox-OrganigrammKnotenArtOrganisationseinheit" },
            new DataCombobox<eKnotenArt> { Wert = eKnotenArt.Freitext, BezeichnungKey = "Combobox-OrganigrammKnotenArtFreitext" }
        };

        /// <summary>
        /// Likewise rebuilt on each read, with one entry each for Standard, Stabsstelle and
        /// Doppelspitze.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eVerbindungArt>> TableVerbindungArt => new List<DataCombobox<eVerbindungArt>>
        {
            new DataCombobox<eVerbindungArt> { Wert = eVerbindungArt.Standard, BezeichnungKey = "Combobox-OrganigrammVerbindungArtStandard" },
            new DataCombobox<eVerbindungArt> { Wert = eVerbindungArt.Stabsstelle, BezeichnungKey = "Combobox-OrganigrammVerbindungArtStabsstelle" },
            new DataCombobox<eVerbindungArt> { Wert = eVerbindungArt.Doppelspitze, BezeichnungKey = "Combobox-OrganigrammVerbindungArtDoppelspitze" }
        };

        #endregion

        //
        // Konstruktor
        //

        #region Konstruktoren

        public DataBridalorOrganigrammMitarbeiter()
        {
            // Without this call IsStammdatenUebernahme would stay false and StatusMitarbeiter
            // would hold the enum's zero value rather than AktiverMitarbeiter.
            Clear();
        }

        #endregion

        //
        // öffentliche Methoden
        //

        #region öffentliche Methoden

        //
        // Properties auf ihre Defaultwerte zurücksetzen
        //

        public void Clear()
        {
            // Clear assigns through the public setters, so each reset passes through SetProperty
            // or SetPropertyEx like any other change.
            BridalorOrganigrammMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorOrganigrammLfdNr = 0;
            FkBridalorOrganigrammMitarbeiterParentLfdNr = 0;
            FkBridalorOrganigrammMitarbeiterVorlageLfdNr = 0;
            // With this at 0, IsVirtuell is false after Clear.
            FkBridalorOrganigrammMitarbeiterOriginalLfdNr = 0;
            Sortierung = 0;
            VerbindungArt = eVerbindungArt.Standard;
            IsEingeklappt = false;
            IsAusgeblendet = false;
            IsVertretung = false;
            // With KnotenArt Mitarbeiter and the key below at 0, IsVakant is true after Clear.
            KnotenArt = eKnotenArt.Mitarbeiter;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            // Matches the DefaultValue(true) declared on the property.
            IsStammdatenUebernahme = true;
            Anzeigename = "";
            Stellenbezeichnung = "";
            Abteilung = "";
            Abteilungsnummer = "";
            Standort = "";
            Personalnummer = "";
            Kostenstellennummer = "";
            Kostenstellenbezeichnung = "";
            ArbeitszeitWoche = decimal.Zero;
            GueltigAb = DateTime.MinValue;
            GueltigBis = DateTime.MinValue;
            Hinweis = "";
            PlanArt = ePlanArt.Unveraendert;
            // Unlike the other defaults, this one is not the zero value of its type.
            StatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
            LegendeNummer = 0;
        }

        /// <summary>
        /// Copies every stored property through its setter; IsVakant and IsVirtuell need no copying
        /// since they follow from the copied fields. A null source clears this instance rather than
        /// leaving it unchanged.
        /// </summary>
        public void CopyFrom(DataBridalorOrganigrammMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The node's own key is copied too, so afterwards both instances carry the same
            // BridalorOrganigrammMitarbeiterLfdNr.
            BridalorOrganigrammMitarbeiterLfdNr = source.BridalorOrganigrammMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorOrganigrammLfdNr = source.FkBridalorOrganigrammLfdNr;
            FkBridalorOrganigrammMitarbeiterParentLfdNr = source.FkBridalorOrganigrammMitarbeiterParentLfdNr;
            FkBridalorOrganigrammMitarbeiterVorlageLfdNr = source.FkBridalorOrganigrammMitarbeiterVorlageLfdNr;
            FkBridalorOrganigrammMitarbeiterOriginalLfdNr = source.FkBridalorOrganigrammMitarbeiterOriginalLfdNr;
            Sortierung = source.Sortierung;
            VerbindungArt = source.VerbindungArt;
            IsEingeklappt = source.IsEingeklappt;
            IsAusgeblendet = source.IsAusgeblendet;
            IsVertretung = source.IsVertretung;
            KnotenArt = source.KnotenArt;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            IsStammdatenUebernahme = source.IsStammdatenUebernahme;
            Anzeigename = source.Anzeigename;
            Stellenbezeichnung = source.Stellenbezeichnung;
            Abteilung = source.Abteilung;
            Abteilungsnummer = source.Abteilungsnummer;
            Standort = source.Standort;
            Personalnummer = source.Personalnummer;
            Kostenstellennummer = source.Kostenstellennummer;
            Kostenstellenbezeichnung = source.Kostenstellenbezeichnung;
            ArbeitszeitWoche = source.ArbeitszeitWoche;
            GueltigAb = source.GueltigAb;
            GueltigBis = source.GueltigBis;
            Hinweis = source.Hinweis;
            PlanArt = source.PlanArt;
            StatusMitarbeiter = source.StatusMitarbeiter;
            LegendeNummer = source.LegendeNummer;
        }

        public void CopyFrom(List<DataBridalorOrganigrammMitarbeiter> liste)
        {
            // Null and an empty list are handled alike: the instance is reset.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first entry is used; with three entries, entries 1 and 2 are ignored. If
            // that first entry is null, the single-item overload clears this instance.
            CopyFrom(liste[0]);
        }

        #endregion
    }
}
