/*
 * Holds a travel-cost master record as bindable properties: key numbers, on/off switches, a
 * credit-card fee surcharge, an alternative payment account, eight text answer fields, and three
 * fixed slots each for Erste Taetigkeitsstaette places, Familienheimfahrt places and
 * DataReisekostenZahlungsart payment entries. The constructor creates all nine nested objects
 * before it calls Clear, because Clear and CopyFrom work on those instances in place and do not
 * replace them. CopyFrom copies every scalar, then hands each nested slot to that object's own
 * CopyFrom. The list overload copies only the first row. Every scalar setter goes through
 * SetProperty from BindableBase.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// The nested slots are three numbered properties of each kind rather than collections, so
    /// Clear, CopyFrom and the constructor each name all nine explicitly; adding a fourth slot
    /// means touching all three places.
    /// </summary>
    public class DataReisekostenStammMitarbeiterstammdaten : BindableBase
    {
        #region Lokale Variablen

        private int _reisekostenStammMitarbeiterLfdNr;

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkReisekostenStammReisekostenrichtlinieMainLfdNr;
        private int _fkReisekostenStammReisezielStartortLfdNr;
        private int _fkReisekostenStammKostDefaultLfdNr;
        /// <summary>
        /// Unlike the other key fields, Clear sets this one to -1 rather than 0.
        /// </summary>
        private int _fkWorkflowStammA1Bescheinigung;

        private bool _isReisekostenAktiv;

        private bool _isErsteTaetigkeitsstaetteAktiv;
        private bool _isFamilienheimfahrtAktiv;

        private decimal _zuschlagBankgebuehrenKreditkarte;

        private int _kreditorennummerZahlung;

        private bool _isAbweichendesBankkontoZahlung;


        /// <summary>
        /// These eight Is-prefixed values are strings, not bools: Clear and CopyFrom treat them as
        /// plain text with "" as the empty state, and no code here checks or converts their
        /// content.
        /// </summary>
        private string _isMindestensEinMonatDeutscheRechtsvorschriften = "";
        private string _isArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber = "";
        private string _isArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer = "";
        private string _isArbeitgeberEntscheidetArbeitsvertragArbeitnehmer = "";
        private string _isArbeitgeberEntscheidetEntlassungArbeitnehmer = "";
        private string _isArbeitgeberEntscheidetAufgabenArbeitnehmer = "";
        private string _isArbeitnehmerueberlassung = "";
        private string _isArbeitnehmerLoestArbeitnehmerAb = "";


        /// <summary>
        /// Kept apart from IsAbweichendesBankkontoZahlung: neither Clear nor CopyFrom ties them
        /// together, so switching the flag off does not blank the IBAN or the holder.
        /// </summary>
        private string _abweichendesBankkontoZahlungIban = "";
        private string _abweichendesBankkontoZahlungInhaber = "";

        private string _bezeichnungStartort = "";
        private string _bezeichnungDefaultKostenstelle = "";

        public DataReisekostenStammMitarbeiterstammdaten()
        {
            // The nine nested objects must exist before Clear runs, because Clear calls Clear on
            // each of them. Moving the Clear call above these lines would throw a
            // NullReferenceException.
            ErsteTaetigkeitsstaette1 = new DataZielort();
            ErsteTaetigkeitsstaette2 = new DataZielort();
            ErsteTaetigkeitsstaette3 = new DataZielort();

            Familienheimfahrt1 = new DataZielort();
            Familienheimfahrt2 = new DataZielort();
            Familienheimfahrt3 = new DataZielort();

            Zahlungsart1 = new DataReisekostenZahlungsart();
            Zahlungsart2 = new DataReisekostenZahlungsart();
            Zahlungsart3 = new DataReisekostenZahlungsart();

            // Clear puts the non-zero start value -1 into FkWorkflowStammA1Bescheinigung.
            // Newtonsoft uses this parameterless constructor when deserializing, so a JSON object
            // that lacks a member keeps the value Clear set.
            Clear();
        }

        #endregion

        #region Funktionen

        /// <summary>
        /// Resets every scalar in place and clears the nested objects rather than creating new
        /// ones, so references to ErsteTaetigkeitsstaette1 and the other slots held elsewhere stay
        /// valid. The nested properties have public setters, so if one of them has been set to
        /// null, this method throws.
        /// </summary>
        public void Clear()
        {
            ReisekostenStammMitarbeiterLfdNr = 0;

            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkReisekostenStammKostDefaultLfdNr = 0;
            KreditorennummerZahlung = 0;
            FkMandantLfdNr = 0;

            IsReisekostenAktiv = false;
            IsAbweichendesBankkontoZahlung = false;

            FkReisekostenStammReisekostenrichtlinieMainLfdNr = 0;
            FkReisekostenStammReisezielStartortLfdNr = 0;
            // -1 is the reset value here, matching the DefaultValue(-1) attribute on the property,
            // while every other key resets to 0.
            FkWorkflowStammA1Bescheinigung = -1;
            IsErsteTaetigkeitsstaetteAktiv = false;
            IsFamilienheimfahrtAktiv = false;

            ZuschlagBankgebuehrenKreditkarte = 0m;
            AbweichendesBankkontoZahlungIban = "";
            AbweichendesBankkontoZahlungInhaber = "";

            BezeichnungStartort = "";
            BezeichnungDefaultKostenstelle = "";

            IsArbeitnehmerueberlassung = "";
            IsArbeitgeberEntscheidetAufgabenArbeitnehmer = "";
            IsArbeitgeberEntscheidetEntlassungArbeitnehmer = "";
            IsArbeitgeberEntscheidetArbeitsvertragArbeitnehmer = "";
            IsArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer = "";
            IsArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber = "";
            IsMindestensEinMonatDeutscheRechtsvorschriften = "";
            IsArbeitnehmerLoestArbeitnehmerAb = "";

            // Delegates to each slot's own Clear. For DataZielort this zeroes the key and the
            // amounts, blanks the name and sets GueltigAb to DateTime.MinValue.
            ErsteTaetigkeitsstaette1.Clear();
            ErsteTaetigkeitsstaette2.Clear();
            ErsteTaetigkeitsstaette3.Clear();
            Familienheimfahrt1.Clear();
            Familienheimfahrt2.Clear();
            Familienheimfahrt3.Clear();
            Zahlungsart1.Clear();
            Zahlungsart2.Clear();
            Zahlungsart3.Clear();
        }

        /// <summary>
        /// A null source clears this object instead of throwing, so a lookup that found nothing can
        /// be passed in directly. Scalars are assigned one by one through the setters, and the
        /// nested slots are copied into this object's own instances, so afterwards no DataZielort
        /// is shared with the source.
        /// </summary>
        public void CopyFrom(DataReisekostenStammMitarbeiterstammdaten source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The record's own number is copied too, so the target takes on the identity of the
            // source record, not just its values.
            ReisekostenStammMitarbeiterLfdNr = source.ReisekostenStammMitarbeiterLfdNr;

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkReisekostenStammKostDefaultLfdNr = source.FkReisekostenStammKostDefaultLfdNr;
            FkWorkflowStammA1Bescheinigung = source.FkWorkflowStammA1Bescheinigung;
            KreditorennummerZahlung = source.KreditorennummerZahlung;

            IsReisekostenAktiv = source.IsReisekostenAktiv;

            FkReisekostenStammReisekostenrichtlinieMainLfdNr = source.FkReisekostenStammReisekostenrichtlinieMainLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            IsErsteTaetigkeitsstaetteAktiv = source.IsErsteTaetigkeitsstaetteAktiv;
            IsFamilienheimfahrtAktiv = source.IsFamilienheimfahrtAktiv;
            IsAbweichendesBankkontoZahlung = source.IsAbweichendesBankkontoZahlung;
            AbweichendesBankkontoZahlungIban = source.AbweichendesBankkontoZahlungIban;
            AbweichendesBankkontoZahlungInhaber = source.AbweichendesBankkontoZahlungInhaber;
            BezeichnungStartort = source.BezeichnungStartort;
            BezeichnungDefaultKostenstelle = source.BezeichnungDefaultKostenstelle;
            ZuschlagBankgebuehrenKreditkarte = source.ZuschlagBankgebuehrenKreditkarte;
            IsArbeitnehmerueberlassung = source.IsArbeitnehmerueberlassung;
            IsArbeitgeberEntscheidetAufgabenArbeitnehmer = source.IsArbeitgeberEntscheidetAufgabenArbeitnehmer;
            IsArbeitgeberEntscheidetEntlassungArbeitnehmer = source.IsArbeitgeberEntscheidetEntlassungArbeitnehmer;
            IsArbeitgeberEntscheidetArbeitsvertragArbeitnehmer = source.IsArbeitgeberEntscheidetArbeitsvertragArbeitnehmer;
            IsArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer = source.IsArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer;
            IsArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber = source.IsArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber;
            IsMindestensEinMonatDeutscheRechtsvorschriften = source.IsMindestensEinMonatDeutscheRechtsvorschriften;
            IsArbeitnehmerLoestArbeitnehmerAb = source.IsArbeitnehmerLoestArbeitnehmerAb;

            // If a slot on the source is null, DataZielort.CopyFrom clears the matching slot here
            // rather than throwing. The source itself must not be null at this point, which the
            // check at the top guarantees.
            ErsteTaetigkeitsstaette1.CopyFrom(source.ErsteTaetigkeitsstaette1);
            ErsteTaetigkeitsstaette2.CopyFrom(source.ErsteTaetigkeitsstaette2);
            ErsteTaetigkeitsstaette3.CopyFrom(source.ErsteTaetigkeitsstaette3);
            Familienheimfahrt1.CopyFrom(source.Familienheimfahrt1);
            Familienheimfahrt2.CopyFrom(source.Familienheimfahrt2);
            Familienheimfahrt3.CopyFrom(source.Familienheimfahrt3);
            Zahlungsart1.CopyFrom(source.Zahlungsart1);
            Zahlungsart2.CopyFrom(source.Zahlungsart2);
            Zahlungsart3.CopyFrom(source.Zahlungsart3);
        }

        /// <summary>
        /// Only the first row is used. For a list of three records, liste[0] is copied and the
        /// other two are ignored. A null or empty list clears this object, the same as a null
        /// single source.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammMitarbeiterstammdaten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region Eigenschaften
        public int ReisekostenStammMitarbeiterLfdNr
        {
            get { return _reisekostenStammMitarbeiterLfdNr; }
            set { SetProperty(ref _reisekostenStammMitarbeiterLfdNr, value); }
        }


        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkReisekostenStammReisekostenrichtlinieMainLfdNr
        {
            get { return _fkReisekostenStammReisekostenrichtlinieMainLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisekostenrichtlinieMainLfdNr, value); }
        }

        public int FkReisekostenStammReisezielStartortLfdNr
        {
            get { return _fkReisekostenStammReisezielStartortLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisezielStartortLfdNr, value); }
        }

        public int FkReisekostenStammKostDefaultLfdNr
        {
            get { return _fkReisekostenStammKostDefaultLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostDefaultLfdNr, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft write this member even when it equals its
        /// declared default of -1. On reading, a missing member leaves the -1 from the
        /// constructor's Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(-1)]
        public int FkWorkflowStammA1Bescheinigung
        {
            get { return _fkWorkflowStammA1Bescheinigung; }
            set { SetProperty(ref _fkWorkflowStammA1Bescheinigung, value); }
        }

        public bool IsReisekostenAktiv
        {
            get { return _isReisekostenAktiv; }
            set { SetProperty(ref _isReisekostenAktiv, value); }
        }

        public bool IsErsteTaetigkeitsstaetteAktiv
        {
            get { return _isErsteTaetigkeitsstaetteAktiv; }
            set { SetProperty(ref _isErsteTaetigkeitsstaetteAktiv, value); }
        }

        public bool IsFamilienheimfahrtAktiv
        {
            get { return _isFamilienheimfahrtAktiv; }
            set { SetProperty(ref _isFamilienheimfahrtAktiv, value); }
        }
        /// <summary>
        /// Include keeps the member in the JSON even when it holds the default "", so the output
        /// always contains all eight answer fields. The same applies to the other string properties
        /// marked this way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsMindestensEinMonatDeutscheRechtsvorschriften
        {
            get { return _isMindestensEinMonatDeutscheRechtsvorschriften; }
            set { SetProperty(ref _isMindestensEinMonatDeutscheRechtsvorschriften, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber
        {
            get { return _isArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber; }
            set { SetProperty(ref _isArbeitsrechtlicherEntgeltanspruchGegenDeutschenArbeitgeber, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer
        {
            get { return _isArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer; }
            set { SetProperty(ref _isArbeitgeberEntscheidetUeberAnwerbungArbeitnehmer, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitgeberEntscheidetArbeitsvertragArbeitnehmer
        {
            get { return _isArbeitgeberEntscheidetArbeitsvertragArbeitnehmer; }
            set { SetProperty(ref _isArbeitgeberEntscheidetArbeitsvertragArbeitnehmer, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitgeberEntscheidetEntlassungArbeitnehmer
        {
            get { return _isArbeitgeberEntscheidetEntlassungArbeitnehmer; }
            set { SetProperty(ref _isArbeitgeberEntscheidetEntlassungArbeitnehmer, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitgeberEntscheidetAufgabenArbeitnehmer
        {
            get { return _isArbeitgeberEntscheidetAufgabenArbeitnehmer; }
            set { SetProperty(ref _isArbeitgeberEntscheidetAufgabenArbeitnehmer, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitnehmerueberlassung
        {
            get { return _isArbeitnehmerueberlassung; }
            set { SetProperty(ref _isArbeitnehmerueberlassung, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string IsArbeitnehmerLoestArbeitnehmerAb
        {
            get { return _isArbeitnehmerLoestArbeitnehmerAb; }
            set { SetProperty(ref _isArbeitnehmerLoestArbeitnehmerAb, value); }
        }

        /// <summary>
        /// Decimal amount copied and stored as given. No code here limits its range or rounds it,
        /// and Clear resets it to 0m.
        /// </summary>
        public decimal ZuschlagBankgebuehrenKreditkarte
        {
            get { return _zuschlagBankgebuehrenKreditkarte; }
            set { SetProperty(ref _zuschlagBankgebuehrenKreditkarte, value); }
        }

        /// <summary>
        /// Plain int reset to 0 by Clear. Nothing here checks it against other records.
        /// </summary>
        public int KreditorennummerZahlung
        {
            get { return _kreditorennummerZahlung; }
            set { SetProperty(ref _kreditorennummerZahlung, value); }
        }

        /// <summary>
        /// A switch only: nothing in this class reads it to decide whether the IBAN and holder
        /// fields are used.
        /// </summary>
        public bool IsAbweichendesBankkontoZahlung
        {
            get { return _isAbweichendesBankkontoZahlung; }
            set { SetProperty(ref _isAbweichendesBankkontoZahlung, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string AbweichendesBankkontoZahlungIban
        {
            get { return _abweichendesBankkontoZahlungIban; }
            set { SetProperty(ref _abweichendesBankkontoZahlungIban, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string AbweichendesBankkontoZahlungInhaber
        {
            get { return _abweichendesBankkontoZahlungInhaber; }
            set { SetProperty(ref _abweichendesBankkontoZahlungInhaber, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungStartort
        {
            get { return _bezeichnungStartort; }
            set { SetProperty(ref _bezeichnungStartort, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungDefaultKostenstelle
        {
            get { return _bezeichnungDefaultKostenstelle; }
            set { SetProperty(ref _bezeichnungDefaultKostenstelle, value); }
        }

        /// <summary>
        /// Plain auto-properties without SetProperty, so assigning a whole new DataZielort does not
        /// pass through SetProperty. Clear and CopyFrom avoid this by changing the existing
        /// instances. Newtonsoft writes each one as a nested object.
        /// </summary>
        public DataZielort ErsteTaetigkeitsstaette1 { get; set; }
        public DataZielort ErsteTaetigkeitsstaette2 { get; set; }
        public DataZielort ErsteTaetigkeitsstaette3 { get; set; }

        public DataZielort Familienheimfahrt1 { get; set; }
        public DataZielort Familienheimfahrt2 { get; set; }
        public DataZielort Familienheimfahrt3 { get; set; }

        /// <summary>
        /// The payment entries follow the same in-place pattern: the constructor creates them, and
        /// Clear and CopyFrom call the matching methods on DataReisekostenZahlungsart.
        /// </summary>
        public DataReisekostenZahlungsart Zahlungsart1 { get; set; }
        public DataReisekostenZahlungsart Zahlungsart2 { get; set; }
        public DataReisekostenZahlungsart Zahlungsart3 { get; set; }

        #endregion

        #region Teilklasse - DataZielort

        /// <summary>
        /// One place slot, used for both kinds of place. It stores a key, a name, a distance, a
        /// refund amount and a start date. It has the same Clear and CopyFrom pattern as the outer
        /// class, and its constructor calls Clear so a new slot starts empty.
        /// </summary>
        public class DataZielort : BindableBase, IBridalorArray<DataZielort>
        {
            private int _fkReisekostenStammReisezielLfdNr;
            private string _bezeichnung = "";
            private decimal _entfernung;
            private decimal _erstattung;
            private DateTime _gueltigAb;

            public DataZielort()
            {
                Clear();
            }

            public void Clear()
            {
                FkReisekostenStammReisezielLfdNr = 0;
                Bezeichnung = "";
                Entfernung = 0m;
                Erstattung = 0m;
                // DateTime.MinValue stands for an unset start date, because DateTime cannot be
                // null.
                GueltigAb = DateTime.MinValue;
            }

            /// <summary>
            /// A null source clears the slot. Otherwise all five values are copied through the
            /// setters. DateTime and decimal are value types and strings cannot be changed, so
            /// afterwards the two slots share nothing that could change under each other.
            /// </summary>
            public void CopyFrom(DataZielort source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                FkReisekostenStammReisezielLfdNr = source.FkReisekostenStammReisezielLfdNr;
                Bezeichnung = source.Bezeichnung;
                Entfernung = source.Entfernung;
                Erstattung = source.Erstattung;
                GueltigAb = source.GueltigAb;
            }


            /// <summary>
            /// Fremdschluessel - Tabelle ReisekostenStammReiseziel
            /// </summary>
            public int FkReisekostenStammReisezielLfdNr
            {
                get { return _fkReisekostenStammReisezielLfdNr; }
                set { SetProperty(ref _fkReisekostenStammReisezielLfdNr, value); }
            }

            /// <summary>
            /// Bezeichnung des Zielortes
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
            public string Bezeichnung
            {
                get { return _bezeichnung; }
                set { SetProperty(ref _bezeichnung, value); }
            }

            public decimal Entfernung
            {
                get { return _entfernung; }
                set { SetProperty(ref _entfernung, value); }
            }

            public decimal Erstattung
            {
                get { return _erstattung; }
                set { SetProperty(ref _erstattung, value); }
            }

            /// <summary>
            /// Gültig ab.
            /// </summary>
            public DateTime GueltigAb
            {
                get { return _gueltigAb; }
                set { SetProperty(ref _gueltigAb, value); }
            }
        }

        #endregion
    }
}
