/*
 * Stores one client group's choice of source system for each of eight kinds of data, each with a
 * start date, plus three further dates, a time-tracking sync window counted in months and one
 * flag. The constructor runs Clear, so a new instance starts with every source at Keine, every
 * date at DateTime.MinValue and the window at 3 months back and 6 forward. CopyFrom overwrites
 * every field from another record, or from the first record of a list, and falls back to Clear
 * when it is given nothing. The static Table properties build a fresh list of offered sources for
 * each kind of data on every access, and JSON leaves them out.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Holds one settings record for a client group, linked through FkBridalorMandantGruppeLfdNr.
    /// For each kind of data it stores a source of type eDatenquelle and a start date. It also
    /// stores the time-tracking sync window in months.
    /// </summary>
    public class DataBridalorIntegrationGrundeinstellungen : BindableBaseBezeichnung
    {
        /// <summary>
        /// Members take their numbers from their position, so Keine is 0, the value an unassigned
        /// field of this type holds, and inserting a member in the middle shifts the numbers of all
        /// that follow. Keine, both Atoss members, Gfos, Planday, SapSuccessFactors, Tempvision,
        /// TimeCard10 and Zep appear in every Table list below. Manuell appears only in the
        /// leave-days list, and BridalorApi only in the working-hours list.
        /// </summary>
        public enum eDatenquelle
        {
            Keine,
            Manuell,
            AtossStaffEfficiencySuite,
            AtossTimeControl,
            Datev,
            Gfos,
            Bridalor,
            Personio,
            Planday,
            Tempvision,
            TimeCard10,
            Zep,
            SapSuccessFactors,
            Papershift,
            BridalorApi,
            Dayforce,
        }

        /// <summary>
        /// Each of the eight source fields has a matching GueltigAb date. FehlzeitenBerechnenAb,
        /// AbgleichDatevAb and ArbeitszeitenBerechnenAb are dates with no source of their own.
        /// </summary>
        private DateTime _urlaubsanspruchGueltigAb;
        private eDatenquelle _quelleUrlaubsanspruch;
        private DateTime _urlaubstageGueltigAb;
        private eDatenquelle _quelleUrlaubstage;
        private DateTime _arbeitszeitGueltigAb;
        private eDatenquelle _quelleArbeitszeit;
        private DateTime _feiertageBetriebsurlaubGueltigAb;
        private eDatenquelle _quelleFeiertageBetriebsurlaub;
        private DateTime _berechnungUrlaubstageGueltigAb;
        private eDatenquelle _quelleBerechnungUrlaubstage;
        private DateTime _sonstigeFehlzeitenGueltigAb;
        private eDatenquelle _quelleSonstigeFehlzeiten;
        private eDatenquelle _quelleArbeitsunfaehigkeit;
        private eDatenquelle _quelleAnwesenheiten;
        private DateTime _fehlzeitenBerechnenAb;
        private DateTime _arbeitsunfaehigkeitGueltigAb;
        private DateTime _abgleichDatevAb;
        private DateTime _anwesenheitenGueltigAb;
        private DateTime _arbeitszeitenBerechnenAb;
        /// <summary>
        /// Both numbers are plain ints that Clear sets to 0 and CopyFrom copies unchanged; nothing
        /// in this class checks that they are positive or that they refer to an existing record.
        /// </summary>
        private int _bridalorIntegrationGrundeinstellungenLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Month counts with no range check: zero, negative or very large values are stored exactly
        /// as given.
        /// </summary>
        private int _syncZeiterfassungMonateRueckwaerts;
        private int _syncZeiterfassungMonateVorwaerts;
        private bool _isKeinFehlzeitenvorlaufFuerTagesbuchungen;

        /// <summary>
        /// Clear is what gives a new instance its sync window of 3 and 6. Without it, both counts
        /// would start at 0, while the dates (default(DateTime) equals DateTime.MinValue) and the
        /// sources (Keine is 0) would already hold the same values Clear gives them.
        /// </summary>
        public DataBridalorIntegrationGrundeinstellungen()
        {
            Clear();
        }

        /// <summary>
        /// Resets all 24 fields of this class, after calling the base class's ClearBezeichnung for
        /// the inherited part. Each assignment goes through its property and so through SetProperty
        /// rather than writing the backing field directly. A field added to the class must also be
        /// reset here, or it keeps its old value after a clear.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            BridalorIntegrationGrundeinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // DateTime.MinValue sorts before every real date, so a test of the form "date >=
            // SomeGueltigAb" holds for every date while the field is still at its cleared value.
            AbgleichDatevAb = DateTime.MinValue;
            ArbeitsunfaehigkeitGueltigAb = DateTime.MinValue;
            ArbeitszeitGueltigAb = DateTime.MinValue;
            BerechnungUrlaubstageGueltigAb = DateTime.MinValue;
            FehlzeitenBerechnenAb = DateTime.MinValue;
            FeiertageBetriebsurlaubGueltigAb = DateTime.MinValue;
            // Keine is set explicitly here even though it is the enum's zero value, because Clear
            // also runs on records that already hold other sources.
            QuelleArbeitszeit = eDatenquelle.Keine;
            QuelleArbeitsunfaehigkeit = eDatenquelle.Keine;
            QuelleBerechnungUrlaubstage = eDatenquelle.Keine;
            QuelleFeiertageBetriebsurlaub = eDatenquelle.Keine;
            QuelleSonstigeFehlzeiten = eDatenquelle.Keine;
            QuelleUrlaubsanspruch = eDatenquelle.Keine;
            QuelleUrlaubstage = eDatenquelle.Keine;
            QuelleAnwesenheiten = eDatenquelle.Keine;
            SonstigeFehlzeitenGueltigAb = DateTime.MinValue;
            // These two numbers match the DefaultValue attributes on their properties. If only one
            // place changes, a cleared record and the declared JSON default no longer agree.
            SyncZeiterfassungMonateRueckwaerts = 3;
            SyncZeiterfassungMonateVorwaerts = 6;
            UrlaubsanspruchGueltigAb = DateTime.MinValue;
            UrlaubstageGueltigAb = DateTime.MinValue;
            AnwesenheitenGueltigAb = DateTime.MinValue;
            ArbeitszeitenBerechnenAb = DateTime.MinValue;
            IsKeinFehlzeitenvorlaufFuerTagesbuchungen = false;
        }

        /// <summary>
        /// Produces a full field-by-field copy of another record into this one. A null source does
        /// not leave this record unchanged but clears it, so after CopyFrom(null) the record looks
        /// newly built with a 3/6 window.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationGrundeinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // The explicit base call copies the inherited part. An unqualified CopyFrom(source)
            // would bind to this same overload, because it is the best match for this type, and
            // would recurse without end.
            base.CopyFrom(source);
            // Each field is copied by hand in the same set as Clear. A field left out here keeps
            // its previous value after a copy and so mixes two records.
            BridalorIntegrationGrundeinstellungenLfdNr = source.BridalorIntegrationGrundeinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            AbgleichDatevAb = source.AbgleichDatevAb;
            ArbeitsunfaehigkeitGueltigAb = source.ArbeitsunfaehigkeitGueltigAb;
            ArbeitszeitGueltigAb = source.ArbeitszeitGueltigAb;
            BerechnungUrlaubstageGueltigAb = source.BerechnungUrlaubstageGueltigAb;
            FehlzeitenBerechnenAb = source.FehlzeitenBerechnenAb;
            FeiertageBetriebsurlaubGueltigAb = source.FeiertageBetriebsurlaubGueltigAb;
            QuelleArbeitsunfaehigkeit = source.QuelleArbeitsunfaehigkeit;
            QuelleArbeitszeit = source.QuelleArbeitszeit;
            QuelleBerechnungUrlaubstage = source.QuelleBerechnungUrlaubstage;
            QuelleFeiertageBetriebsurlaub = source.QuelleFeiertageBetriebsurlaub;
            QuelleSonstigeFehlzeiten = source.QuelleSonstigeFehlzeiten;
            QuelleUrlaubsanspruch = source.QuelleUrlaubsanspruch;
            QuelleUrlaubstage = source.QuelleUrlaubstage;
            QuelleAnwesenheiten = source.QuelleAnwesenheiten;
            SonstigeFehlzeitenGueltigAb = source.SonstigeFehlzeitenGueltigAb;
            SyncZeiterfassungMonateRueckwaerts = source.SyncZeiterfassungMonateRueckwaerts;
            SyncZeiterfassungMonateVorwaerts = source.SyncZeiterfassungMonateVorwaerts;
            UrlaubsanspruchGueltigAb = source.UrlaubsanspruchGueltigAb;
            UrlaubstageGueltigAb = source.UrlaubstageGueltigAb;
            AnwesenheitenGueltigAb = source.AnwesenheitenGueltigAb;
            ArbeitszeitenBerechnenAb = source.ArbeitszeitenBerechnenAb;
            IsKeinFehlzeitenvorlaufFuerTagesbuchungen = source.IsKeinFehlzeitenvorlaufFuerTagesbuchungen;
        }

        /// <summary>
        /// Takes the first record of a list, for example a lookup result. A null or empty list
        /// clears this record. With two records, only liste[0] is copied and the second is ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationGrundeinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // If liste[0] is itself null, the single-record overload reaches its null branch and
            // clears this record instead of throwing.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Every property below follows the same pattern: the getter returns the backing field and
        /// the setter hands the new value to SetProperty. No value is checked or converted in this
        /// class.
        /// </summary>
        public int BridalorIntegrationGrundeinstellungenLfdNr
        {
            get { return _bridalorIntegrationGrundeinstellungenLfdNr; }
            set { SetProperty(ref _bridalorIntegrationGrundeinstellungenLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// The source setters accept any eDatenquelle member. They do not compare the value against
        /// the matching Table list, so stored data can hold a source that the selection list for
        /// that kind never offers.
        /// </summary>
        public eDatenquelle QuelleUrlaubsanspruch
        {
            get { return _quelleUrlaubsanspruch; }
            set { SetProperty(ref _quelleUrlaubsanspruch, value); }
        }

        public eDatenquelle QuelleUrlaubstage
        {
            get { return _quelleUrlaubstage; }
            set { SetProperty(ref _quelleUrlaubstage, value); }
        }

        public eDatenquelle QuelleArbeitszeit
        {
            get { return _quelleArbeitszeit; }
            set { SetProperty(ref _quelleArbeitszeit, value); }
        }

        public eDatenquelle QuelleFeiertageBetriebsurlaub
        {
            get { return _quelleFeiertageBetriebsurlaub; }
            set { SetProperty(ref _quelleFeiertageBetriebsurlaub, value); }
        }

        public eDatenquelle QuelleBerechnungUrlaubstage
        {
            get { return _quelleBerechnungUrlaubstage; }
            set { SetProperty(ref _quelleBerechnungUrlaubstage, value); }
        }

        public eDatenquelle QuelleArbeitsunfaehigkeit
        {
            get { return _quelleArbeitsunfaehigkeit; }
            set { SetProperty(ref _quelleArbeitsunfaehigkeit, value); }
        }

        public eDatenquelle QuelleSonstigeFehlzeiten
        {
            get { return _quelleSonstigeFehlzeiten; }
            set { SetProperty(ref _quelleSonstigeFehlzeiten, value); }
        }

        public eDatenquelle QuelleAnwesenheiten
        {
            get { return _quelleAnwesenheiten; }
            set { SetProperty(ref _quelleAnwesenheiten, value); }
        }

        /// <summary>
        /// The date setters store the value exactly as given, including its time-of-day part and
        /// DateTimeKind. Nothing here trims a date to the day or checks that it lies after another
        /// date.
        /// </summary>
        public DateTime ArbeitsunfaehigkeitGueltigAb
        {
            get { return _arbeitsunfaehigkeitGueltigAb; }
            set { SetProperty(ref _arbeitsunfaehigkeitGueltigAb, value); }
        }

        /// <summary>
        /// One of the three dates without a matching source property. Clear sets it to
        /// DateTime.MinValue and CopyFrom copies it like the others.
        /// </summary>
        public DateTime FehlzeitenBerechnenAb
        {
            get { return _fehlzeitenBerechnenAb; }
            set { SetProperty(ref _fehlzeitenBerechnenAb, value); }
        }

        public DateTime SonstigeFehlzeitenGueltigAb
        {
            get { return _sonstigeFehlzeitenGueltigAb; }
            set { SetProperty(ref _sonstigeFehlzeitenGueltigAb, value); }
        }

        public DateTime UrlaubsanspruchGueltigAb
        {
            get { return _urlaubsanspruchGueltigAb; }
            set { SetProperty(ref _urlaubsanspruchGueltigAb, value); }
        }

        public DateTime UrlaubstageGueltigAb
        {
            get { return _urlaubstageGueltigAb; }
            set { SetProperty(ref _urlaubstageGueltigAb, value); }
        }

        public DateTime ArbeitszeitGueltigAb
        {
            get { return _arbeitszeitGueltigAb; }
            set { SetProperty(ref _arbeitszeitGueltigAb, value); }
        }

        public DateTime FeiertageBetriebsurlaubGueltigAb
        {
            get { return _feiertageBetriebsurlaubGueltigAb; }
            set { SetProperty(ref _feiertageBetriebsurlaubGueltigAb, value); }
        }

        public DateTime BerechnungUrlaubstageGueltigAb
        {
            get { return _berechnungUrlaubstageGueltigAb; }
            set { SetProperty(ref _berechnungUrlaubstageGueltigAb, value); }
        }

        public DateTime AnwesenheitenGueltigAb
        {
            get { return _anwesenheitenGueltigAb; }
            set { SetProperty(ref _anwesenheitenGueltigAb, value); }
        }

        /// <summary>
        /// Has no matching Quelle property; Datev is offered as a source only in the working-hours
        /// and leave-days lists.
        /// </summary>
        public DateTime AbgleichDatevAb
        {
            get { return _abgleichDatevAb; }
            set { SetProperty(ref _abgleichDatevAb, value); }
        }

        /// <summary>
        /// Like FehlzeitenBerechnenAb, this date stands alone without a source and starts at
        /// DateTime.MinValue after Clear.
        /// </summary>
        public DateTime ArbeitszeitenBerechnenAb
        {
            get { return _arbeitszeitenBerechnenAb; }
            set { SetProperty(ref _arbeitszeitenBerechnenAb, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include on the property makes Newtonsoft write the value even when
        /// it equals the declared default of 3, which overrides a serializer-wide setting that
        /// would drop default values. When Newtonsoft builds the object through the public
        /// constructor, a missing JSON member leaves the 3 that Clear set.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(3)]
        public int SyncZeiterfassungMonateRueckwaerts
        {
            get { return _syncZeiterfassungMonateRueckwaerts; }
            set { SetProperty(ref _syncZeiterfassungMonateRueckwaerts, value); }
        }

        /// <summary>
        /// Handled the same way as the back count: the value is always written to JSON, and 6
        /// matches what Clear sets.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(6)]
        public int SyncZeiterfassungMonateVorwaerts
        {
            get { return _syncZeiterfassungMonateVorwaerts; }
            set { SetProperty(ref _syncZeiterfassungMonateVorwaerts, value); }
        }

        /// <summary>
        /// False after Clear and copied by CopyFrom. It is the only bool setting in the record.
        /// </summary>
        public bool IsKeinFehlzeitenvorlaufFuerTagesbuchungen
        {
            get { return _isKeinFehlzeitenvorlaufFuerTagesbuchungen; }
            set { SetProperty(ref _isKeinFehlzeitenvorlaufFuerTagesbuchungen, value); }
        }

        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleArbeitsunfaehigkeit
        {
            // For sick leave, Datev, Manuell, BridalorApi and Dayforce are not offered. The setter
            // of QuelleArbeitsunfaehigkeit does not check this, so a value outside the list can
            // still be assigned and stored.
            get
            {
                // A new list is built on every get, so a caller may sort, filter or add entries
                // without affecting other callers, at the cost of new objects on each access. The
                // Keine entry is the only one without a BezeichnungKey. These eleven entries are
                // identical, in the same order, to the lists for leave-day calculation and other
                // absences.
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleArbeitszeit
        {
            // Working hours is the only table that offers BridalorApi, and it does not offer
            // Bridalor. Together with leave days, it is one of only two tables that offer Datev.
            get
            {
                // 13 entries. Dayforce sits between Datev and Gfos, and BridalorApi takes the
                // place where the other lists put Bridalor.
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Datev, BezeichnungKey="Combobox-Datev"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Dayforce, BezeichnungKey="Combobox-Dayforce"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.BridalorApi, BezeichnungKey="Combobox-BridalorApi"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// Offers sources for attendance data. The same twelve entries, in the same order, make up
        /// the leave-entitlement list.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleAnwesenheiten
        {
            get
            {
                // The sick-leave set with Dayforce added after the two Atoss entries; Keine again
                // carries no BezeichnungKey.
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Dayforce, BezeichnungKey="Combobox-Dayforce"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// The only list without Personio. Otherwise it matches the attendance list entry for
        /// entry, including Dayforce, for 11 entries.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleFeiertageBetriebsurlaub
        {
            get
            {
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Dayforce, BezeichnungKey="Combobox-Dayforce"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// The same eleven entries as the sick-leave and other-absence lists. A source added to
        /// only one of these three makes them differ, which is not visible at a glance.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleBerechnungUrlaubstage
        {
            get
            {
                // A fresh list on every get, like the other Table properties, so entries may be
                // changed by a caller without side effects elsewhere.
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// Offers sources for other absences. Its entries match the sick-leave and
        /// leave-day-calculation lists exactly, with no Dayforce, Datev, Manuell or BridalorApi.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleSonstigeFehlzeiten
        {
            get
            {
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// Offers sources for leave entitlement. It is the sick-leave set plus Dayforce, twelve
        /// entries, identical to the attendance list.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleUrlaubsanspruch
        {
            get
            {
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Dayforce, BezeichnungKey="Combobox-Dayforce"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }

        /// <summary>
        /// Offers sources for leave days. It is the only list with Manuell, whose key
        /// Combobox-Manuell2 breaks the rule that every other key is Combobox- followed by the
        /// member name.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableQuelleUrlaubstage
        {
            get
            {
                // 13 entries, like the working-hours list. Compared with that list, it has Manuell
                // and Bridalor where the other has Dayforce and BridalorApi; Datev is shared by
                // both.
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Keine},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Manuell, BezeichnungKey="Combobox-Manuell2"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossStaffEfficiencySuite, BezeichnungKey="Combobox-AtossStaffEfficiencySuite"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.AtossTimeControl, BezeichnungKey="Combobox-AtossTimeControl"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Datev, BezeichnungKey="Combobox-Datev"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Gfos, BezeichnungKey="Combobox-Gfos"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Bridalor, BezeichnungKey="Combobox-Bridalor"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Personio, BezeichnungKey="Combobox-Personio"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Planday, BezeichnungKey="Combobox-Planday"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.SapSuccessFactors, BezeichnungKey="Combobox-SapSuccessFactors"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Tempvision, BezeichnungKey="Combobox-Tempvision"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.TimeCard10, BezeichnungKey="Combobox-TimeCard10"},
                    new DataCombobox<eDatenquelle>(){Wert = eDatenquelle.Zep, BezeichnungKey="Combobox-Zep"}
                };
            }
        }
    }
}
