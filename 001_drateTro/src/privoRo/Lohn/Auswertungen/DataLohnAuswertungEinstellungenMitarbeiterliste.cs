/*
 * Holds the settings for the Mitarbeiterliste evaluation on top of
 * DataLohnAuswertungEinstellungenBase: two selection switches, a long set of Anzeige flags, a
 * filter mode with three number lists, a grouping choice and a list of Guid keys. The constructor
 * creates the four lists once and then calls Clear, which resets the flags to their starting
 * values and empties the lists in place rather than replacing them. The CopyFrom overloads copy
 * scalar values one by one and refill this instance's own lists from the source, so after copying
 * the two objects do not share list instances. Scalar properties write through the base
 * SetProperty, while the list properties are plain auto-properties.
 */
namespace privoRo.Lohn.Auswertungen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using privoRo.Lohn.Auswertungen.Einstellungen;

    [Serializable]
    public class DataLohnAuswertungEinstellungenMitarbeiterliste : DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// Each flag field backs one property of the same name. Of these 25 flags, Clear sets four
        /// to true and the rest to false.
        /// </summary>
        private bool _isNurAktiveMitarbeiter;

        private bool _isErsteintrittsdatumVerwenden;

        /// <summary>
        /// Of the 23 Anzeige flags, only IsAnzeigeProbezeit and IsAnzeigeMitarbeiternummerDatev
        /// start true. Adding a flag needs a field, a property, a line in Clear and a line in
        /// CopyFrom; without the CopyFrom line, copies silently drop it.
        /// </summary>
        private bool _isAnzeigeProbezeit;
        private bool _isAnzeigeEmail;
        private bool _isAnzeigeHandy;
        private bool _isAnzeigeBeruf;
        private bool _isAnzeigeAlter;
        private bool _isAnzeigeBetriebszugehoerigkeit;
        private bool _isAnzeigeArbeitserlaubnis;
        private bool _isAnzeigeAufenthaltserlaubnis;
        private bool _isAnzeigeStudienbescheinigung;
        private bool _isAnzeigeA1;
        private bool _isAnzeigeSteuerId;
        private bool _isAnzeigeSaisonarbeitskraft;
        private bool _isAnzeigeStaatsangehoerigkeit;
        private bool _isAnzeigeGeschlecht;
        private bool _isAnzeigeFibugruppe;
        private bool _isAnzeigeKostenstelle;
        private bool _isAnzeigeKostenstelleBezeichnung;
        private bool _isAnzeigeMitarbeiternummerDatev;
        private bool _isAnzeigeMitarbeiternummerBetrieb;
        private bool _isAnzeigeMitarbeitergruppenbezeichnung;
        private bool _isAnzeigeMitarbeitergruppennummer;
        private bool _isAnzeigeAbteilungszeichnung;
        private bool _isAnzeigeAbteilungsnummer;

        /// <summary>
        /// The value Clear assigns, eFilter.Alle, has the underlying value 0, so it also matches
        /// the enum's default.
        /// </summary>
        private eFilter _filter;
        private eGruppierung _gruppierung;

        /// <summary>
        /// The explicit numbers fix each member's stored value, so reordering or inserting members
        /// does not change what 0 to 3 mean in settings that were already serialized.
        /// </summary>
        public enum eFilter
        {
            Alle = 0,
            Mitarbeiter = 1,
            Mitarbeitergruppen = 2,
            Abteilungen = 3
        }

        public DataLohnAuswertungEinstellungenMitarbeiterliste()
        {
            // The lists must exist before Clear runs, because Clear empties them with List.Clear
            // and would throw a NullReferenceException on a null list.
            IndividuelleFelder = new List<Guid>();

            FilterAbteilungNummer = new List<int> ();
            FilterMitarbeiterNummer = new List<int>();
            FilterMitarbeiterGruppe = new List<int>();

            // Clear then sets every flag and empties the freshly created lists, so a new instance
            // equals a reset one.
            Clear();
        }


        public override void Clear()
        {
            base.Clear();

            // Both selection switches start true. Their [DefaultValue(true)] attributes must
            // match, so that JSON lacking these keys gives the same result as a reset.
            IsErsteintrittsdatumVerwenden = true;
            IsNurAktiveMitarbeiter = true;

            IsAnzeigeProbezeit = true;
            IsAnzeigeEmail = false;
            IsAnzeigeHandy = false;
            IsAnzeigeBeruf = false;
            IsAnzeigeAlter = false;
            IsAnzeigeBetriebszugehoerigkeit = false;
            IsAnzeigeArbeitserlaubnis = false;
            IsAnzeigeAufenthaltserlaubnis = false;
            IsAnzeigeStudienbescheinigung = false;
            IsAnzeigeA1 = false;
            IsAnzeigeStaatsangehoerigkeit = false;
            IsAnzeigeGeschlecht = false;
            IsAnzeigeFibugruppe = false;
            IsAnzeigeKostenstelle = false;
            IsAnzeigeKostenstelleBezeichnung = false;
            IsAnzeigeSteuerId = false;
            IsAnzeigeSaisonarbeitskraft = false;
            // Like IsAnzeigeProbezeit, this flag starts true and carries [DefaultValue(true)] for
            // the same JSON reason.
            IsAnzeigeMitarbeiternummerDatev = true;
            IsAnzeigeMitarbeiternummerBetrieb = false;
            IsAnzeigeMitarbeitergruppenbezeichnung = false;
            IsAnzeigeMitarbeitergruppennummer = false;
            IsAnzeigeAbteilungszeichnung = false;
            IsAnzeigeAbteilungsnummer = false;

            Filter = eFilter.Alle;
            Gruppierung = eGruppierung.Keine;

            // The lists are emptied in place rather than replaced, so any code holding a reference
            // to one of these list objects sees the reset. None of the four list properties may be
            // null at this point.
            IndividuelleFelder.Clear();

            FilterAbteilungNummer.Clear();
            FilterMitarbeiterNummer.Clear();
            FilterMitarbeiterGruppe.Clear();
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenMitarbeiterliste source)
        {
            // A null source resets the instance instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base settings are copied first, in the same order in which Clear resets them.
            base.CopyFrom(source);

            IsErsteintrittsdatumVerwenden = source.IsErsteintrittsdatumVerwenden;
            IsNurAktiveMitarbeiter = source.IsNurAktiveMitarbeiter;

            IsAnzeigeProbezeit = source.IsAnzeigeProbezeit;
            IsAnzeigeEmail = source.IsAnzeigeEmail;
            IsAnzeigeHandy = source.IsAnzeigeHandy;
            IsAnzeigeBeruf = source.IsAnzeigeBeruf;
            IsAnzeigeAlter = source.IsAnzeigeAlter;
            IsAnzeigeBetriebszugehoerigkeit = source.IsAnzeigeBetriebszugehoerigkeit;
            IsAnzeigeArbeitserlaubnis = source.IsAnzeigeArbeitserlaubnis;
            IsAnzeigeAufenthaltserlaubnis = source.IsAnzeigeAufenthaltserlaubnis;
            IsAnzeigeStudienbescheinigung = source.IsAnzeigeStudienbescheinigung;
            IsAnzeigeA1 = source.IsAnzeigeA1;
            IsAnzeigeStaatsangehoerigkeit = source.IsAnzeigeStaatsangehoerigkeit;
            IsAnzeigeGeschlecht = source.IsAnzeigeGeschlecht;
            IsAnzeigeFibugruppe = source.IsAnzeigeFibugruppe;
            IsAnzeigeKostenstelle = source.IsAnzeigeKostenstelle;
            IsAnzeigeKostenstelleBezeichnung = source.IsAnzeigeKostenstelleBezeichnung;
            IsAnzeigeSteuerId = source.IsAnzeigeSteuerId;
            IsAnzeigeSaisonarbeitskraft = source.IsAnzeigeSaisonarbeitskraft;
            IsAnzeigeMitarbeiternummerDatev = source.IsAnzeigeMitarbeiternummerDatev;
            IsAnzeigeMitarbeiternummerBetrieb = source.IsAnzeigeMitarbeiternummerBetrieb;
            IsAnzeigeMitarbeitergruppenbezeichnung = source.IsAnzeigeMitarbeitergruppenbezeichnung;
            IsAnzeigeMitarbeitergruppennummer = source.IsAnzeigeMitarbeitergruppennummer;
            IsAnzeigeAbteilungszeichnung = source.IsAnzeigeAbteilungszeichnung;
            IsAnzeigeAbteilungsnummer = source.IsAnzeigeAbteilungsnummer;

            Gruppierung = source.Gruppierung;
            Filter = source.Filter;

            // The target lists are cleared and refilled with AddRange instead of taking over the
            // source's list references, so later edits to either object's lists do not show up in
            // the other. AddRange expects each source list to be non-null. Order and duplicates in
            // the source lists are kept as they are.
            IndividuelleFelder.Clear();

            FilterAbteilungNummer.Clear();
            FilterMitarbeiterNummer.Clear();
            FilterMitarbeiterGruppe.Clear();

            IndividuelleFelder.AddRange(source.IndividuelleFelder);
            FilterAbteilungNummer.AddRange(source.FilterAbteilungNummer);
            FilterMitarbeiterNummer.AddRange(source.FilterMitarbeiterNummer);
            FilterMitarbeiterGruppe.AddRange(source.FilterMitarbeiterGruppe);
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenMitarbeiterliste> liste)
        {
            // Only the first element of a non-empty list is copied. A null or empty list, or a
            // null first element, leaves the instance reset.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Populate makes Json.NET assign the [DefaultValue] of true when this key is missing from
        /// the input. The same pattern sits on exactly the other three properties that Clear sets
        /// to true.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]
        public bool IsNurAktiveMitarbeiter
        {
            get { return _isNurAktiveMitarbeiter; }
            set { SetProperty(ref _isNurAktiveMitarbeiter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]
        public bool IsErsteintrittsdatumVerwenden
        {
            get { return _isErsteintrittsdatumVerwenden; }
            set { SetProperty(ref _isErsteintrittsdatumVerwenden, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]
        public bool IsAnzeigeProbezeit
        {
            get { return _isAnzeigeProbezeit; }
            set { SetProperty(ref _isAnzeigeProbezeit, value); }
        }

        public bool IsAnzeigeEmail
        {
            get { return _isAnzeigeEmail; }
            set { SetProperty(ref _isAnzeigeEmail, value); }
        }
        public bool IsAnzeigeHandy
        {
            get { return _isAnzeigeHandy; }
            set { SetProperty(ref _isAnzeigeHandy, value); }
        }
        public bool IsAnzeigeBeruf
        {
            get { return _isAnzeigeBeruf; }
            set { SetProperty(ref _isAnzeigeBeruf, value); }
        }
        public bool IsAnzeigeAlter
        {
            get { return _isAnzeigeAlter; }
            set { SetProperty(ref _isAnzeigeAlter, value); }
        }
        public bool IsAnzeigeBetriebszugehoerigkeit
        {
            get { return _isAnzeigeBetriebszugehoerigkeit; }
            set { SetProperty(ref _isAnzeigeBetriebszugehoerigkeit, value); }
        }
        public bool IsAnzeigeArbeitserlaubnis
        {
            get { return _isAnzeigeArbeitserlaubnis; }
            set { SetProperty(ref _isAnzeigeArbeitserlaubnis, value); }
        }
        public bool IsAnzeigeAufenthaltserlaubnis
        {
            get { return _isAnzeigeAufenthaltserlaubnis; }
            set { SetProperty(ref _isAnzeigeAufenthaltserlaubnis, value); }
        }
        public bool IsAnzeigeStudienbescheinigung
        {
            get { return _isAnzeigeStudienbescheinigung; }
            set { SetProperty(ref _isAnzeigeStudienbescheinigung, value); }
        }
        public bool IsAnzeigeA1
        {
            get { return _isAnzeigeA1; }
            set { SetProperty(ref _isAnzeigeA1, value); }
        }
        public bool IsAnzeigeSteuerId
        {
            get { return _isAnzeigeSteuerId; }
            set { SetProperty(ref _isAnzeigeSteuerId, value); }
        }
        public bool IsAnzeigeSaisonarbeitskraft
        {
            get { return _isAnzeigeSaisonarbeitskraft; }
            set { SetProperty(ref _isAnzeigeSaisonarbeitskraft, value); }
        }
        public bool IsAnzeigeStaatsangehoerigkeit
        {
            get { return _isAnzeigeStaatsangehoerigkeit; }
            set { SetProperty(ref _isAnzeigeStaatsangehoerigkeit, value); }
        }
        public bool IsAnzeigeGeschlecht
        {
            get { return _isAnzeigeGeschlecht; }
            set { SetProperty(ref _isAnzeigeGeschlecht, value); }
        }
        public bool IsAnzeigeFibugruppe
        {
            get { return _isAnzeigeFibugruppe; }
            set { SetProperty(ref _isAnzeigeFibugruppe, value); }
        }
        public bool IsAnzeigeKostenstelle
        {
            get { return _isAnzeigeKostenstelle; }
            set { SetProperty(ref _isAnzeigeKostenstelle, value); }
        }
        public bool IsAnzeigeKostenstelleBezeichnung
        {
            get { return _isAnzeigeKostenstelleBezeichnung; }
            set { SetProperty(ref _isAnzeigeKostenstelleBezeichnung, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]
        public bool IsAnzeigeMitarbeiternummerDatev
        {
            get { return _isAnzeigeMitarbeiternummerDatev; }
            set { SetProperty(ref _isAnzeigeMitarbeiternummerDatev, value); }
        }

        public bool IsAnzeigeMitarbeiternummerBetrieb
        {
            get { return _isAnzeigeMitarbeiternummerBetrieb; }
            set { SetProperty(ref _isAnzeigeMitarbeiternummerBetrieb, value); }
        }

        public bool IsAnzeigeMitarbeitergruppenbezeichnung
        {
            get { return _isAnzeigeMitarbeitergruppenbezeichnung; }
            set { SetProperty(ref _isAnzeigeMitarbeitergruppenbezeichnung, value); }
        }

        public bool IsAnzeigeMitarbeitergruppennummer
        {
            get { return _isAnzeigeMitarbeitergruppennummer; }
            set { SetProperty(ref _isAnzeigeMitarbeitergruppennummer, value); }
        }

        public bool IsAnzeigeAbteilungszeichnung
        {
            get { return _isAnzeigeAbteilungszeichnung; }
            set { SetProperty(ref _isAnzeigeAbteilungszeichnung, value); }
        }

        public bool IsAnzeigeAbteilungsnummer
        {
            get { return _isAnzeigeAbteilungsnummer; }
            set { SetProperty(ref _isAnzeigeAbteilungsnummer, value); }
        }

        /// <summary>
        /// Filter and the three number lists are stored independently. Setting Filter neither
        /// clears nor checks the lists, while Clear and CopyFrom handle all of them together.
        /// </summary>
        public eFilter Filter
        {
            get { return _filter; }
            set { SetProperty(ref _filter, value); }
        }

        /// <summary>
        /// The list properties have public setters and bypass SetProperty. Clear and CopyFrom work
        /// on whatever list instance a property holds at the moment they run.
        /// </summary>
        public List<int> FilterAbteilungNummer { get; set; }

        public List<int> FilterMitarbeiterGruppe { get; set; }

        public List<int> FilterMitarbeiterNummer { get; set; }

        public eGruppierung Gruppierung
        {
            get { return _gruppierung; }
            set { SetProperty(ref _gruppierung, value); }
        }

        /// <summary>
        /// IndividuelleFelder keeps its Guid keys in insertion order. Duplicates are not prevented,
        /// and CopyFrom carries them over unchanged.
        /// </summary>
        public List<Guid> IndividuelleFelder { get; set; }
    }
}
