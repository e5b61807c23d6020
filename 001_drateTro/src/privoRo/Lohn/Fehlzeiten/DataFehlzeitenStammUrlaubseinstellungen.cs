/*
 * Holds one company group's holiday configuration as a bindable, JSON-serialisable object: scalar
 * settings, several enum choices, and six lists of nested row objects for year ranges, date ranges
 * and expiry rules. Every class here follows one pattern: the constructor calls Clear to set
 * defaults, CopyFrom takes values from another instance and falls back to Clear on null, and every
 * property setter goes through the base class's SetProperty with its own name. The outer
 * constructor must create the six lists before it calls Clear, because Clear empties them. Static
 * Table properties pair each enum value with a label key for combobox lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;


namespace privoRo.Lohn.Fehlzeiten
{
    

    /// <summary>
    /// Holiday settings for one company group, identified by FkBridalorMandantGruppeLfdNr, with the
    /// record key FehlzeitenStammUrlaubseinstellungenLfdNr.
    /// </summary>
    public class DataFehlzeitenStammUrlaubseinstellungen : BindableBaseBezeichnung
    {
        #region "DataFehlzeitenStammUrlaubseinstellungen"
        /// <summary>
        /// One enum serves both UrlaubsanspruchEintritt and UrlaubsanspruchAustritt. With
        /// Newtonsoft's default settings, enums are written as their integer value, in declaration
        /// order (Zwoelftelung = 0). Inserting or reordering members would then change the meaning
        /// of stored data.
        /// </summary>
        public enum eUrlaubsanspruchEintrittAustritt
        {
            Zwoelftelung,
            VollerGesetzlicherMindesturlaub,
            VollerGesamturlaubsanspruch,
        }

        /// <summary>
        /// Declaration order sets the integer values: KeinZusatzurlaub = 0 through
        /// JahrestagBetriebszugehoerigkeit = 4. KeinZusatzurlaub, the zero value, is what Clear
        /// assigns.
        /// </summary>
        public enum eZusatzurlaubEintrittsjahr
        {
            KeinZusatzurlaub,
            AnteiligAbStichtag,
            VollAbFolgejahr,
            VollAbJahresbeginn,
            JahrestagBetriebszugehoerigkeit,
        }

        /// <summary>
        /// Row type for a year range with an extra amount and a note. It is used by both
        /// AltersabhaengigerUrlaub and UrlaubFuerFirmenzugehoerigkeit. Nothing here checks that
        /// VonJahr is at most BisJahr, or that Zusatzurlaub is non-negative.
        /// </summary>
        public class DataZusatzurlaubJahr : BindableBase
        {
            #region "DataZusatzurlaubJahr"

            private decimal _zusatzurlaub;

            private int _bisJahr;

            private int _vonJahr;

            /// <summary>
            /// Starts as an empty string, and Clear sets it to one again. Bemerkung is therefore
            /// non-null unless a caller assigns null.
            /// </summary>
            private string _bemerkung = "";


            /// <summary>
            /// Calling Clear here sends the initial values through the property setters rather than
            /// leaving them as field initialisers.
            /// </summary>
            public DataZusatzurlaubJahr()
            {
                Clear();
            }

            /// <summary>
            /// Resets the row to zero years, a zero amount and an empty note. The constructor and
            /// CopyFrom(null) both use it.
            /// </summary>
            public void Clear()
            {
                VonJahr = 0;
                BisJahr = 0;
                Zusatzurlaub = decimal.Zero;
                Bemerkung = "";
            }

            /// <summary>
            /// A null source empties this row instead of throwing. Otherwise all four values are
            /// copied one by one through the setters. The object itself is kept, so existing
            /// references to this row see the new values.
            /// </summary>
            public void CopyFrom(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                VonJahr = source.VonJahr;
                BisJahr = source.BisJahr;
                Zusatzurlaub = source.Zusatzurlaub;
                Bemerkung = source.Bemerkung;
            }

            public int VonJahr
            {
                get { return _vonJahr; }

                set { SetProperty(ref _vonJahr, value, nameof(VonJahr)); }
            }

            public int BisJahr
            {
                get { return _bisJahr; }

                set { SetProperty(ref _bisJahr, value, nameof(BisJahr)); }
            }

            public decimal Zusatzurlaub
            {
                get { return _zusatzurlaub; }

                set { SetProperty(ref _zusatzurlaub, value, nameof(Zusatzurlaub)); }
            }

            /// <summary>
            /// DefaultValueHandling.Include makes Newtonsoft write Bemerkung even when it equals
            /// the declared default "". An empty note therefore still appears in the JSON.
            /// </summary>
            [DefaultValue("")]
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public string Bemerkung
            {
                get { return _bemerkung; }

                set
                {
                    SetProperty(ref _bemerkung, value, nameof(Bemerkung));
                }
            }
            #endregion
        }


        /// <summary>
        /// Row type for a date range with an extra amount and a note. It is shared by
        /// Betriebsferien, Urlaubssperre and ZusaetzlicheUrlaubstage, so a change to this class
        /// affects all three lists.
        /// </summary>
        public class DataZusatzurlaubDatum : BindableBase
        {
            #region "DataZusatzurlaubDatum"

            /// <summary>
            /// Clear sets this to DateTime.MinValue; the same holds for BisDatum.
            /// </summary>
            private DateTime _vonDatum;

            private decimal _zusatzurlaub;

            private DateTime _bisDatum;

            private string _bemerkung = "";

            public DataZusatzurlaubDatum()
            {
                Clear();
            }

            public void Clear()
            {
                // DateTime.MinValue is the value a cleared row holds for both ends of the range.
                // Code that reads rows sees this value for a range that was never filled in.
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                Zusatzurlaub = decimal.Zero;
                Bemerkung = "";
            }

            /// <summary>
            /// Same contract as the year-range row: null clears, otherwise all four values are
            /// copied into this existing instance.
            /// </summary>
            public void CopyFrom(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                Zusatzurlaub = source.Zusatzurlaub;
                Bemerkung = source.Bemerkung;
            }

            public DateTime VonDatum
            {
                get { return _vonDatum; }

                set { SetProperty(ref _vonDatum, value, nameof(VonDatum)); }
            }

            public DateTime BisDatum
            {
                get { return _bisDatum; }

                set { SetProperty(ref _bisDatum, value, nameof(BisDatum)); }
            }

            public decimal Zusatzurlaub
            {
                get { return _zusatzurlaub; }

                set { SetProperty(ref _zusatzurlaub, value, nameof(Zusatzurlaub)); }
            }

            /// <summary>
            /// Included in JSON even when empty, as for the year-range row.
            /// </summary>
            [DefaultValue("")]
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            public string Bemerkung
            {
                get { return _bemerkung; }

                set
                {
                    SetProperty(ref _bemerkung, value, nameof(Bemerkung));
                }
            }
            #endregion
        }



        /// <summary>
        /// Row type for one year's expiry rule. It has four cutoff dates, split into base and
        /// voluntary extra leave, each in a normal and an illness variant, plus remaining days and
        /// remaining hours for base and extra leave.
        /// </summary>
        public class DataUrlaubVerfall : BindableBase
        {
            #region "DataUrlaubVerfall"
            private int _jahr;

            private DateTime _stichtagGrundurlaub;

            private DateTime _stichtagFreiwilligerZusatzurlaubKrankheit;

            private DateTime _stichtagFreiwilligerZusatzurlaub;

            private DateTime _stichtagGrundurlaubKrankheit;

            private decimal _resttageGrundurlaub;

            private decimal _reststundenGrundurlaub;

            private decimal _resttageZusatzurlaub;

            private decimal _reststundenZusatzurlaub;

            /// <summary>
            /// Like the other rows, it is built empty through Clear.
            /// </summary>
            public DataUrlaubVerfall()
            {
                Clear();
            }

            /// <summary>
            /// Resets the year to 0, all four cutoff dates to DateTime.MinValue and all four
            /// remainders to zero.
            /// </summary>
            public void Clear()
            {
                Jahr = 0;
                StichtagGrundurlaub = DateTime.MinValue;
                StichtagFreiwilligerZusatzurlaub = DateTime.MinValue;
                StichtagGrundurlaubKrankheit = DateTime.MinValue;
                StichtagFreiwilligerZusatzurlaubKrankheit = DateTime.MinValue;
                ResttageGrundurlaub = decimal.Zero;
                ResttageZusatzurlaub = decimal.Zero;
                ReststundenGrundurlaub = decimal.Zero;
                ReststundenZusatzurlaub = decimal.Zero;
            }

            /// <summary>
            /// Copies all nine values in the same order Clear resets them, so it is easy to check
            /// that no property is left out. A null source clears the row.
            /// </summary>
            public void CopyFrom(DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                Jahr = source.Jahr;
                StichtagGrundurlaub = source.StichtagGrundurlaub;
                StichtagFreiwilligerZusatzurlaub = source.StichtagFreiwilligerZusatzurlaub;
                StichtagGrundurlaubKrankheit = source.StichtagGrundurlaubKrankheit;
                StichtagFreiwilligerZusatzurlaubKrankheit = source.StichtagFreiwilligerZusatzurlaubKrankheit;
                ResttageGrundurlaub = source.ResttageGrundurlaub;
                ResttageZusatzurlaub = source.ResttageZusatzurlaub;
                ReststundenGrundurlaub = source.ReststundenGrundurlaub;
                ReststundenZusatzurlaub = source.ReststundenZusatzurlaub;
            }

            public int Jahr
            {
                get { return _jahr; }

                set { SetProperty(ref _jahr, value, nameof(Jahr)); }
            }

            public DateTime StichtagGrundurlaub
            {
                get { return _stichtagGrundurlaub; }

                set { SetProperty(ref _stichtagGrundurlaub, value, nameof(StichtagGrundurlaub)); }
            }

            public DateTime StichtagFreiwilligerZusatzurlaub
            {
                get { return _stichtagFreiwilligerZusatzurlaub; }

                set { SetProperty(ref _stichtagFreiwilligerZusatzurlaub, value, nameof(StichtagFreiwilligerZusatzurlaub)); }
            }

            public DateTime StichtagGrundurlaubKrankheit
            {
                get { return _stichtagGrundurlaubKrankheit; }

                set { SetProperty(ref _stichtagGrundurlaubKrankheit, value, nameof(StichtagGrundurlaubKrankheit)); }
            }

            public DateTime StichtagFreiwilligerZusatzurlaubKrankheit
            {
                get { return _stichtagFreiwilligerZusatzurlaubKrankheit; }

                set { SetProperty(ref _stichtagFreiwilligerZusatzurlaubKrankheit, value, nameof(StichtagFreiwilligerZusatzurlaubKrankheit)); }
            }

            public decimal ResttageGrundurlaub
            {
                get { return _resttageGrundurlaub; }

                set { SetProperty(ref _resttageGrundurlaub, value, nameof(ResttageGrundurlaub)); }
            }

            public decimal ReststundenGrundurlaub
            {
                get { return _reststundenGrundurlaub; }

                set { SetProperty(ref _reststundenGrundurlaub, value, nameof(ReststundenGrundurlaub)); }
            }

            public decimal ResttageZusatzurlaub
            {
                get { return _resttageZusatzurlaub; }

                set { SetProperty(ref _resttageZusatzurlaub, value, nameof(ResttageZusatzurlaub)); }
            }

            public decimal ReststundenZusatzurlaub
            {
                get { return _reststundenZusatzurlaub; }

                set { SetProperty(ref _reststundenZusatzurlaub, value, nameof(ReststundenZusatzurlaub)); }
            }
            #endregion
        }



        /// <summary>
        /// Seven rounding modes: none, then whole days and then half days, each rounding up, down
        /// or commercially. With integer enum serialisation, AufVolleTageAufrunden is stored as 1
        /// and AufHalbeTageKaufmaennischRunden as 6.
        /// </summary>
        public enum eRunden
        {
            NichtRunden,
            AufVolleTageAufrunden,
            AufVolleTageAbrunden,
            AufVolleTageKaufmaennischRunden,
            AufHalbeTageAufrunden,
            AufHalbeTageAbrunden,
            AufHalbeTageKaufmaennischRunden,
        }

        /// <summary>
        /// Used for both the working-time increase setting and the working-time reduction setting.
        /// Clear and the DefaultValue attributes pick NachGesetz, which is value 1, not the zero
        /// value Manuell.
        /// </summary>
        public enum eArbeitszeitaenderung
        {
            Manuell,
            NachGesetz,
            MathematischUmrechnen,
        }

        /// <summary>
        /// Selects the unit of holiday calculation. Clear picks Urlaubstage, the zero value.
        /// </summary>
        public enum eBerechnungseinheit
        {
            Urlaubstage,
            Urlaubsstunden,
            UrlaubstageMitStundenausgleich,
        }




        /// <summary>
        /// These five flags all start as false after Clear.
        /// </summary>
        private bool _isHalbeUrlaubstageErlauben;

        private bool _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen;

        private bool _isMitarbeiterDuerfenBegonnenenUrlaubStornieren;

        private bool _isVorlaeufigerUrlaubMoeglich;

        private bool _isVorlaeufigerUrlaubWirdEndgueltig;

        /// <summary>
        /// Clear sets this to DateTime.MinValue.
        /// </summary>
        private DateTime _automatischeBuchungenAb;

        /// <summary>
        /// Stored as decimal so fractional amounts such as 20.5 are possible. Clear sets it to 20.
        /// </summary>
        private decimal _grundurlaubsanspruch;

        private decimal _zusatzurlaubsanspruchAllgemein;

        private decimal _zusatzurlaubsanspruchSchwerbehinderung;

        private DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung _urlaubsumrechnungArbeitszeiterhoehung;

        private DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung _urlaubsumrechnungArbeitszeitverminderung;

        private DataFehlzeitenStammUrlaubseinstellungen.eRunden _urlaubsanspruchRunden;

        private DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt _urlaubsanspruchAustritt;

        private DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr _zusatzurlaubEintrittsjahr;

        private DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt _urlaubsanspruchEintritt;

        private int _fehlzeitenStammUrlaubseinstellungenLfdNr;

        private int _fkBridalorMandantGruppeLfdNr;

        /// <summary>
        /// Clear sets this to 6; the same value is declared in the DefaultValue attribute on the
        /// property.
        /// </summary>
        private int _wartezeitVollerUrlaubsanspruch;

        /// <summary>
        /// Clear sets this to 0.
        /// </summary>
        private int _urlaubsmonateFolgejahr;

        private DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit _berechnungseinheit;

        /// <summary>
        /// The six list properties have public setters, so deserialisation or callers can replace
        /// the list instances. Clear and CopyFrom only empty and refill whatever list is currently
        /// assigned.
        /// </summary>
        public List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> AltersabhaengigerUrlaub { get; set; }

        /// <summary>
        /// Betriebsferien, Urlaubssperre and ZusaetzlicheUrlaubstage share the date-range row type,
        /// and their meaning comes only from which list holds a row.
        /// </summary>
        public List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> Betriebsferien { get; set; }

        public List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> Urlaubssperre { get; set; }

        /// <summary>
        /// Each row carries its own Jahr, and nothing here enforces one row per year.
        /// </summary>
        public List<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall> Urlaubsverfall { get; set; }

        public List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> UrlaubFuerFirmenzugehoerigkeit { get; set; }

        public List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> ZusaetzlicheUrlaubstage { get; set; }

        /// <summary>
        /// The =&gt; with new() builds a fresh list on every read. Callers can change the returned
        /// list without affecting other callers, but each access allocates a new list. JsonIgnore
        /// keeps it out of the serialised settings.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit>> TableBerechnungseinheit => new()
        {
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.Urlaubstage,
                BezeichnungKey = "Combobox-Urlaubstage"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.Urlaubsstunden,
                BezeichnungKey = "Combobox-Urlaubsstunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.UrlaubstageMitStundenausgleich,
                BezeichnungKey = "Combobox-UrlaubstageMitStundenausgleich"
            }
        };

        /// <summary>
        /// Lists all seven rounding modes in enum declaration order, so the list index matches the
        /// enum value here. Selection should still go through Wert.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>> TableRunden => new()
        {
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.NichtRunden,
                BezeichnungKey = "Combobox-NichtRunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufVolleTageAufrunden,
                BezeichnungKey = "Combobox-AufVolleTageAufrunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufVolleTageAbrunden,
                BezeichnungKey = "Combobox-AufVolleTageAbrunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufVolleTageKaufmaennischRunden,
                BezeichnungKey = "Combobox-AufVolleTageKaufmaennischRunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufHalbeTageAufrunden,
                BezeichnungKey = "Combobox-AufHalbeTageAufrunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufHalbeTageAbrunden,
                BezeichnungKey = "Combobox-AufHalbeTageAbrunden"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eRunden>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eRunden.AufHalbeTageKaufmaennischRunden,
                BezeichnungKey = "Combobox-AufHalbeTageKaufmaennischRunden"
            }
        };

        /// <summary>
        /// Offers the three entry/exit options, used for both UrlaubsanspruchEintritt and
        /// UrlaubsanspruchAustritt.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt>> TableUrlaubsanspruchEintrittAustritt => new()
        {
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt.Zwoelftelung,
                BezeichnungKey = "Combobox-Zwoelftelung"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt.VollerGesetzlicherMindesturlaub,
                BezeichnungKey = "Combobox-VollerGesetzlicherMindesturlaub"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt.VollerGesamturlaubsanspruch,
                BezeichnungKey = "Combobox-VollerGesamturlaubsanspruch"
            }
        };

        /// <summary>
        /// Lists the five options in declaration order, with KeinZusatzurlaub first.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>> TableZusatzurlaubEintrittsjahr => new()
        {
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.KeinZusatzurlaub,
                BezeichnungKey = "Combobox-KeinZusatzurlaub"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.AnteiligAbStichtag,
                BezeichnungKey = "Combobox-AnteiligAbStichtag"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.VollAbFolgejahr,
                BezeichnungKey = "Combobox-VollAbFolgejahr"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.VollAbJahresbeginn, 
                BezeichnungKey = "Combobox-VollAbJahresbeginn"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.JahrestagBetriebszugehoerigkeit,
                BezeichnungKey = "Combobox-JahrestagBetriebszugehoerigkeit"
            }
        };

        /// <summary>
        /// The order differs from the enum: index 1 is MathematischUmrechnen, whose enum value is
        /// 2, and index 2 is NachGesetz, whose value is 1. Map a selection back through Wert, never
        /// through the list position.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung>> TableArbeitszeitaenderung => new()
        {
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.Manuell,
                BezeichnungKey = "Combobox-Manuell"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.MathematischUmrechnen,
                BezeichnungKey = "Combobox-MathematischUmrechnen"
            },
            new DataCombobox<DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung>
            {
                Wert = DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.NachGesetz,
                BezeichnungKey = "Combobox-NachGesetz"
            }
        };

        /// <summary>
        /// The list instances are created before Clear, because Clear calls Clear on each list and
        /// would otherwise hit a null reference.
        /// </summary>
        public DataFehlzeitenStammUrlaubseinstellungen()
        {

            AltersabhaengigerUrlaub = new List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            Betriebsferien = new List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            UrlaubFuerFirmenzugehoerigkeit = new List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            Urlaubssperre = new List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            Urlaubsverfall = new List<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall>();
            ZusaetzlicheUrlaubstage = new List<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            // Applies every default, including the non-zero ones: 20 base days, 6 for
            // WartezeitVollerUrlaubsanspruch, 5 for ZusatzurlaubsanspruchSchwerbehinderung, and
            // NachGesetz for both working-time settings.
            Clear();
        }

        /// <summary>
        /// Resets everything, including the record key and the group key, to 0. A cleared instance
        /// therefore no longer refers to any stored record or group.
        /// </summary>
        public void Clear()
        {
            // Resets the part held by the base class before this class's own fields.
            ClearBezeichnung();
            FehlzeitenStammUrlaubseinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            AutomatischeBuchungenAb = DateTime.MinValue;
            // new decimal(20) is the value 20m, and it matches the DefaultValue attribute on
            // Grundurlaubsanspruch.
            Grundurlaubsanspruch = new decimal(20);
            IsHalbeUrlaubstageErlauben = false;
            IsMitarbeiterDuerfenBegonnenenUrlaubStornieren = false;
            IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen = false;
            IsVorlaeufigerUrlaubMoeglich = false;
            IsVorlaeufigerUrlaubWirdEndgueltig = false;
            UrlaubsanspruchAustritt = DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt.Zwoelftelung;
            UrlaubsanspruchEintritt = DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt.Zwoelftelung;
            UrlaubsanspruchRunden = DataFehlzeitenStammUrlaubseinstellungen.eRunden.NichtRunden;
            UrlaubsmonateFolgejahr = 0;
            UrlaubsumrechnungArbeitszeiterhoehung = DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.NachGesetz;
            UrlaubsumrechnungArbeitszeitverminderung = DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.NachGesetz;
            // Matches DefaultValue(6) on the property.
            WartezeitVollerUrlaubsanspruch = 6;
            ZusatzurlaubEintrittsjahr = DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr.KeinZusatzurlaub;
            ZusatzurlaubsanspruchAllgemein = decimal.Zero;
            // new decimal(5) matches DefaultValue "5" on the property.
            ZusatzurlaubsanspruchSchwerbehinderung = new decimal(5);
            Berechnungseinheit = DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.Urlaubstage;
            // Empties the current list instances in place rather than replacing them, so anything
            // holding a reference to one of these lists sees it become empty.
            AltersabhaengigerUrlaub.Clear();
            Betriebsferien.Clear();
            Urlaubssperre.Clear();
            UrlaubFuerFirmenzugehoerigkeit.Clear();
            Urlaubsverfall.Clear();
            ZusaetzlicheUrlaubstage.Clear();
        }

        /// <summary>
        /// Copies the base-class part, every scalar and enum setting, and both keys. The six lists
        /// are then refilled with the source's rows. A null source resets to defaults instead of
        /// throwing.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammUrlaubseinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // Copies the base-class part first, then this class's own values.
            base.CopyFrom(source);
            FehlzeitenStammUrlaubseinstellungenLfdNr = source.FehlzeitenStammUrlaubseinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            AutomatischeBuchungenAb = source.AutomatischeBuchungenAb;
            Grundurlaubsanspruch = source.Grundurlaubsanspruch;
            IsHalbeUrlaubstageErlauben = source.IsHalbeUrlaubstageErlauben;
            IsMitarbeiterDuerfenBegonnenenUrlaubStornieren = source.IsMitarbeiterDuerfenBegonnenenUrlaubStornieren;
            IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen = source.IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen;
            IsVorlaeufigerUrlaubMoeglich = source.IsVorlaeufigerUrlaubMoeglich;
            IsVorlaeufigerUrlaubWirdEndgueltig = source.IsVorlaeufigerUrlaubWirdEndgueltig;
            UrlaubsanspruchAustritt = source.UrlaubsanspruchAustritt;
            UrlaubsanspruchEintritt = source.UrlaubsanspruchEintritt;
            UrlaubsanspruchRunden = source.UrlaubsanspruchRunden;
            UrlaubsmonateFolgejahr = source.UrlaubsmonateFolgejahr;
            UrlaubsumrechnungArbeitszeiterhoehung = source.UrlaubsumrechnungArbeitszeiterhoehung;
            UrlaubsumrechnungArbeitszeitverminderung = source.UrlaubsumrechnungArbeitszeitverminderung;
            WartezeitVollerUrlaubsanspruch = source.WartezeitVollerUrlaubsanspruch;
            ZusatzurlaubEintrittsjahr = source.ZusatzurlaubEintrittsjahr;
            ZusatzurlaubsanspruchAllgemein = source.ZusatzurlaubsanspruchAllgemein;
            ZusatzurlaubsanspruchSchwerbehinderung = source.ZusatzurlaubsanspruchSchwerbehinderung;
            Berechnungseinheit = source.Berechnungseinheit;
            // The target lists are emptied first, so copying into an instance that already has
            // rows replaces them instead of appending duplicates. For example, two rows in the
            // target and three in the source leave three rows.
            AltersabhaengigerUrlaub.Clear();
            Betriebsferien.Clear();
            UrlaubFuerFirmenzugehoerigkeit.Clear();
            Urlaubssperre.Clear();
            Urlaubsverfall.Clear();
            ZusaetzlicheUrlaubstage.Clear();
            // AddRange copies references, not rows. After this, both instances hold the same row
            // objects, so editing a row through one instance changes it for the other. To get
            // independent rows, create new rows and use their CopyFrom.
            AltersabhaengigerUrlaub.AddRange(source.AltersabhaengigerUrlaub);
            Betriebsferien.AddRange(source.Betriebsferien);
            UrlaubFuerFirmenzugehoerigkeit.AddRange(source.UrlaubFuerFirmenzugehoerigkeit);
            Urlaubssperre.AddRange(source.Urlaubssperre);
            Urlaubsverfall.AddRange(source.Urlaubsverfall);
            ZusaetzlicheUrlaubstage.AddRange(source.ZusaetzlicheUrlaubstage);
        }

        /// <summary>
        /// Takes only the first element, so later entries are ignored; a list of three settings
        /// copies liste[0] alone. A null or empty list resets this instance to defaults, including
        /// both keys.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammUrlaubseinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Delegates to the single-instance overload, which repeats the null check for the
            // element itself.
            CopyFrom(liste[0]);
        }


        /// <summary>
        /// Record key. Clear and CopyFrom(null) set it to 0.
        /// </summary>
        public int FehlzeitenStammUrlaubseinstellungenLfdNr
        {
            get { return _fehlzeitenStammUrlaubseinstellungenLfdNr; }

            set { SetProperty(ref _fehlzeitenStammUrlaubseinstellungenLfdNr, value, nameof(FehlzeitenStammUrlaubseinstellungenLfdNr)); }
        }

        /// <summary>
        /// Group key that ties these settings to one company group; it is copied along with the
        /// record key in CopyFrom.
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }

            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr)); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft always write this value, even when it
        /// equals the declared default of 20. The DefaultValue matches what Clear assigns.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(typeof(decimal), "20")]
        public decimal Grundurlaubsanspruch
        {
            get { return _grundurlaubsanspruch; }

            set { SetProperty(ref _grundurlaubsanspruch, value, nameof(Grundurlaubsanspruch)); }
        }

        public bool IsHalbeUrlaubstageErlauben
        {
            get { return _isHalbeUrlaubstageErlauben; }

            set { SetProperty(ref _isHalbeUrlaubstageErlauben, value, nameof(IsHalbeUrlaubstageErlauben)); }
        }

        public bool IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen
        {
            get { return _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen; }

            set { SetProperty(ref _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen, value, nameof(IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen)); }
        }

        public bool IsMitarbeiterDuerfenBegonnenenUrlaubStornieren
        {
            get { return _isMitarbeiterDuerfenBegonnenenUrlaubStornieren; }

            set { SetProperty(ref _isMitarbeiterDuerfenBegonnenenUrlaubStornieren, value, nameof(IsMitarbeiterDuerfenBegonnenenUrlaubStornieren)); }
        }

        public bool IsVorlaeufigerUrlaubMoeglich
        {
            get { return _isVorlaeufigerUrlaubMoeglich; }

            set { SetProperty(ref _isVorlaeufigerUrlaubMoeglich, value, nameof(IsVorlaeufigerUrlaubMoeglich)); }
        }

        public bool IsVorlaeufigerUrlaubWirdEndgueltig
        {
            get { return _isVorlaeufigerUrlaubWirdEndgueltig; }

            set { SetProperty(ref _isVorlaeufigerUrlaubWirdEndgueltig, value, nameof(IsVorlaeufigerUrlaubWirdEndgueltig)); }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt UrlaubsanspruchAustritt
        {
            get { return _urlaubsanspruchAustritt; }

            set { SetProperty(ref _urlaubsanspruchAustritt, value, nameof(UrlaubsanspruchAustritt)); }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.eUrlaubsanspruchEintrittAustritt UrlaubsanspruchEintritt
        {
            get { return _urlaubsanspruchEintritt; }

            set { SetProperty(ref _urlaubsanspruchEintritt, value, nameof(UrlaubsanspruchEintritt)); }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.eRunden UrlaubsanspruchRunden
        {
            get { return _urlaubsanspruchRunden; }

            set { SetProperty(ref _urlaubsanspruchRunden, value, nameof(UrlaubsanspruchRunden)); }
        }

        public DateTime AutomatischeBuchungenAb
        {
            get { return _automatischeBuchungenAb; }

            set { SetProperty(ref _automatischeBuchungenAb, value, nameof(AutomatischeBuchungenAb)); }
        }

        /// <summary>
        /// Always written to JSON. The declared default of 6 matches Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(6)]
        public int WartezeitVollerUrlaubsanspruch
        {
            get { return _wartezeitVollerUrlaubsanspruch; }

            set { SetProperty(ref _wartezeitVollerUrlaubsanspruch, value, nameof(WartezeitVollerUrlaubsanspruch)); }
        }

        public int UrlaubsmonateFolgejahr
        {
            get { return _urlaubsmonateFolgejahr; }

            set { SetProperty(ref _urlaubsmonateFolgejahr, value, nameof(UrlaubsmonateFolgejahr)); }
        }

        public decimal ZusatzurlaubsanspruchAllgemein
        {
            get { return _zusatzurlaubsanspruchAllgemein; }

            set
            {
                SetProperty(ref _zusatzurlaubsanspruchAllgemein, value, nameof(ZusatzurlaubsanspruchAllgemein));
            }
        }

        /// <summary>
        /// Always written to JSON. The declared default of 5 matches Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(typeof(decimal), "5")]
        public decimal ZusatzurlaubsanspruchSchwerbehinderung
        {
            get { return _zusatzurlaubsanspruchSchwerbehinderung; }

            set { SetProperty(ref _zusatzurlaubsanspruchSchwerbehinderung, value, nameof(ZusatzurlaubsanspruchSchwerbehinderung)); }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.eZusatzurlaubEintrittsjahr ZusatzurlaubEintrittsjahr
        {
            get { return _zusatzurlaubEintrittsjahr; }

            set { SetProperty(ref _zusatzurlaubEintrittsjahr, value, nameof(ZusatzurlaubEintrittsjahr)); }
        }

        /// <summary>
        /// Always written to JSON. NachGesetz is declared as default here and also set by Clear,
        /// though it is not the enum's zero value.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.NachGesetz)]
        public DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung UrlaubsumrechnungArbeitszeitverminderung
        {
            get { return _urlaubsumrechnungArbeitszeitverminderung; }

            set { SetProperty(ref _urlaubsumrechnungArbeitszeitverminderung, value, nameof(UrlaubsumrechnungArbeitszeitverminderung)); }
        }

        /// <summary>
        /// Same handling as the reduction setting above: always serialised, with NachGesetz as the
        /// default from both the attribute and Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung.NachGesetz)]
        public DataFehlzeitenStammUrlaubseinstellungen.eArbeitszeitaenderung UrlaubsumrechnungArbeitszeiterhoehung
        {
            get { return _urlaubsumrechnungArbeitszeiterhoehung; }

            set { SetProperty(ref _urlaubsumrechnungArbeitszeiterhoehung, value, nameof(UrlaubsumrechnungArbeitszeiterhoehung)); }
        }

        /// <summary>
        /// Clear sets Urlaubstage. TableBerechnungseinheit offers all three values for selection.
        /// </summary>
        public DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit Berechnungseinheit
        {
            get { return _berechnungseinheit; }

            set { SetProperty(ref _berechnungseinheit, value, nameof(Berechnungseinheit)); }
        }
        #endregion
    }
}
