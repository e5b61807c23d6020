/*
 * Holds computed per-employee evaluation values as bindable properties of
 * DataLohnAuswertungFelderMitarbeiterBase: dates, decimal key figures, whole-number counts, a
 * yes/no flag and one text value. Each getter returns its backing field, and each setter routes
 * the new value through SetProperty from BindableBase, with no calculation in between. All but two
 * properties carry a DataLohnAuswertungAttributeAuswertung. That attribute repeats the property
 * name as a string and names header and tooltip keys. It also picks an eSpalteFormatierung format,
 * an eKategorie and an eEinstellungenAnzeigen setting. No property reads or updates another, so
 * whatever code assigns these values alone decides how they relate.
 */
using System;
using privoRo.Global;


namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// The first attribute argument is a string copy of the property name, so renaming the
        /// property does not change it unless it is edited too. The header and tooltip keys are
        /// separate strings and need not follow the property name, as CalcBetriebszugehoerigkeit
        /// and CalcFte show. Each DateTime property in this file uses the Datum format. This is the
        /// only property here in the ErrechneteWerte category.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAuswertungBis", "GlobalHeader-CalcAuswertungBis", "Tooltip-CalcAuswertungBis", 125, 3500, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.EinheitAuswaehlen)]
        public DateTime CalcAuswertungBis
        {
            get { return _calcAuswertungBis; }
            set
            {
                // Assignment goes through SetProperty rather than writing the field directly, so
                // whatever BindableBase does in SetProperty applies to this value; every setter in
                // this file follows the same pattern.
                SetProperty(ref _calcAuswertungBis, value);
            }
        }



        /// <summary>
        /// The three Fluktuation values share one attribute shape: decimal type, Wert2OhneNull
        /// format, Kennzahlen category, ListeMitZeitraumGruppierung display setting and the numeric
        /// arguments 130 and 3500. Editing one without the others breaks that uniformity.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcFluktuationEintritt", "GlobalHeader-CalcFluktuationEintritt", "Tooltip-CalcFluktuationEintritt", 130, 3500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcFluktuationEintritt
        {
            get { return _calcFluktuationEintritt; }
            set { SetProperty(ref _calcFluktuationEintritt, value); }
        }

        /// <summary>
        /// Counterpart of CalcFluktuationEintritt with the same format, category and grouping; the
        /// two are stored separately and nothing in this class links them.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcFluktuationAustritt", "GlobalHeader-CalcFluktuationAustritt", "Tooltip-CalcFluktuationAustritt", 130, 3500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcFluktuationAustritt
        {
            get { return _calcFluktuationAustritt; }
            set { SetProperty(ref _calcFluktuationAustritt, value); }
        }

        /// <summary>
        /// Third value of the Fluktuation group; it is decimal like the other two, so fractional
        /// values are kept rather than truncated.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcFluktuationBeschaeftigung", "GlobalHeader-CalcFluktuationBeschaeftigung", "Tooltip-CalcFluktuationBeschaeftigung", 130, 3500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcFluktuationBeschaeftigung
        {
            get { return _calcFluktuationBeschaeftigung; }
            set { SetProperty(ref _calcFluktuationBeschaeftigung, value); }
        }


        /// <summary>
        /// Carries no DataLohnAuswertungAttributeAuswertung, which only this property and
        /// CalcBeschaeftigungsstatusMitarbeiter lack here; its type is the
        /// eAnstellungsartMitarbeiter enum nested in DataLohnMandantMitarbeiterStamm.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm.eAnstellungsartMitarbeiter CalcAnstellungsartMitarbeiter
        {
            get { return _calcAnstellungsartMitarbeiter; }
            set { SetProperty(ref _calcAnstellungsartMitarbeiter, value); }
        }

        /// <summary>
        /// Also without the attribute; typed as the eBeschaeftigungsstatusMitarbeiter enum from
        /// DataLohnMandantMitarbeiterStamm, and as with any C# enum a cast can still store a number
        /// that matches no named member.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter CalcBeschaeftigungsstatusMitarbeiter
        {
            get { return _calcBeschaeftigungsstatusMitarbeiter; }
            set { SetProperty(ref _calcBeschaeftigungsstatusMitarbeiter, value); }
        }

        /// <summary>
        /// The header and tooltip keys drop the Calc prefix while the first argument keeps the full
        /// property name. The attribute uses Wert2 with display setting Keine, not the
        /// Wert2OhneNull and ListeMitZeitraumGruppierung pair used by the Fluktuation values.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcBetriebszugehoerigkeit", "GlobalHeader-Betriebszugehoerigkeit", "Tooltip-Betriebszugehoerigkeit", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal CalcBetriebszugehoerigkeit
        {
            get { return _calcBetriebszugehoerigkeit; }
            set
            {
                SetProperty(ref _calcBetriebszugehoerigkeit, value);
            }
        }

        /// <summary>
        /// Categorised as Beschaeftigung rather than Kennzahlen, and, unlike CalcAuswertungBis,
        /// offered with ListeMitZeitraumGruppierung; it shares the Datum format used for DateTime
        /// values.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcEintritt", "GlobalHeader-CalcEintritt", "Tooltip-CalcEintritt", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public DateTime CalcEintritt
        {
            get { return _calcEintritt; }
            set
            {
                SetProperty(ref _calcEintritt, value);
            }
        }

        /// <summary>
        /// The constructor receives eEinstellungenAnzeigen.Keine positionally, and the named
        /// EinstellungenAnzeigen = BetragAggregationGruppierung is applied after the constructor
        /// runs. If the constructor stores its positional argument in that same property,
        /// BetragAggregationGruppierung is the value the attribute finally holds.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcFte", "GlobalHeader-Fte", "Tooltip-Fte", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal CalcFte
        {
            get { return _calcFte; }
            set { SetProperty(ref _calcFte, value); }
        }

        /// <summary>
        /// Same attribute layout as CalcFte, including the positional Keine followed by the named
        /// BetragAggregationGruppierung; a change to one of these two attributes should be mirrored
        /// in the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcFteAktiv", "GlobalHeader-FteAktiv", "Tooltip-FteAktiv", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal CalcFteAktiv
        {
            get { return _calcFteAktiv; }
            set { SetProperty(ref _calcFteAktiv, value); }
        }




        /// <summary>
        /// First of eight Ms values, four per group (Weiblich, then Maennlich), each group ordered
        /// Median, Durchschnitt, Fte, Anzahl. Within a group the two amount values use Betrag, the
        /// Fte value uses Wert2 and the count uses Anzahl, all in Kennzahlen with display setting
        /// Keine.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlMedianWeiblich", "GlobalHeader-EtrlMedianWeiblich", "Tooltip-EtrlMedianWeiblich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlMedianWeiblich
        {
            get { return _msEtrlMedianWeiblich; }
            set { SetProperty(ref _msEtrlMedianWeiblich, value); }
        }

        /// <summary>
        /// Stored apart from MsEtrlMedianWeiblich; nothing here derives either value from the
        /// other, so they can disagree if assigned inconsistently.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlDurchschnittWeiblich", "GlobalHeader-EtrlDurchschnittWeiblich", "Tooltip-EtrlDurchschnittWeiblich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlDurchschnittWeiblich
        {
            get { return _msEtrlDurchschnittWeiblich; }
            set { SetProperty(ref _msEtrlDurchschnittWeiblich, value); }
        }

        /// <summary>
        /// Fte values use Wert2 rather than Betrag, matching CalcFte and CalcFteAktiv.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlFteWeiblich", "GlobalHeader-EtrlFteWeiblich", "Tooltip-EtrlFteWeiblich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlFteWeiblich
        {
            get { return _msEtrlFteWeiblich; }
            set { SetProperty(ref _msEtrlFteWeiblich, value); }
        }

        /// <summary>
        /// int, not decimal, like every Anzahl-formatted property in this file, so only whole
        /// numbers can be stored.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlAnzahlWeiblich", "GlobalHeader-EtrlAnzahlWeiblich", "Tooltip-EtrlAnzahlWeiblich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int MsEtrlAnzahlWeiblich
        {
            get { return _msEtrlAnzahlWeiblich; }
            set { SetProperty(ref _msEtrlAnzahlWeiblich, value); }
        }

        /// <summary>
        /// Start of the Maennlich group, which mirrors the Weiblich group attribute for attribute
        /// with only names and keys changed.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlMedianMaennlich", "GlobalHeader-EtrlMedianMaennlich", "Tooltip-EtrlMedianMaennlich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlMedianMaennlich
        {
            get { return _msEtrlMedianMaennlich; }
            set { SetProperty(ref _msEtrlMedianMaennlich, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsEtrlDurchschnittMaennlich", "GlobalHeader-EtrlDurchschnittMaennlich", "Tooltip-EtrlDurchschnittMaennlich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlDurchschnittMaennlich
        {
            get { return _msEtrlDurchschnittMaennlich; }
            set { SetProperty(ref _msEtrlDurchschnittMaennlich, value); }
        }

        /// <summary>
        /// Fte value of the Maennlich group, Wert2 like its Weiblich counterpart.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlFteMaennlich", "GlobalHeader-EtrlFteMaennlich", "Tooltip-EtrlFteMaennlich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal MsEtrlFteMaennlich
        {
            get { return _msEtrlFteMaennlich; }
            set { SetProperty(ref _msEtrlFteMaennlich, value); }
        }

        /// <summary>
        /// Last Ms value; an int with Anzahl format, matching MsEtrlAnzahlWeiblich.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEtrlAnzahlMaennlich", "GlobalHeader-EtrlAnzahlMaennlich", "Tooltip-EtrlAnzahlMaennlich", 120, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int MsEtrlAnzahlMaennlich
        {
            get { return _msEtrlAnzahlMaennlich; }
            set { SetProperty(ref _msEtrlAnzahlMaennlich, value); }
        }

        /// <summary>
        /// The only JaNein-formatted property here. It is stored independently of CalcAnzahlKinder,
        /// so nothing in this class ties the flag to a nonzero count.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcIsKinderVorhanden", "GlobalHeader-IsKinderVorhanden", "Tooltip-IsKinderVorhanden", 120, 2500, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public bool CalcIsKinderVorhanden
        {
            get { return _calcIsKinderVorhanden; }
            set { SetProperty(ref _calcIsKinderVorhanden, value); }
        }

        /// <summary>
        /// The child counts are separate ints with separate setters, and no setter updates another.
        /// For example, setting CalcAnzahlKinder to 2 leaves CalcAnzahlKinderUnter18 and
        /// CalcIsKinderVorhanden exactly as they were.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinder", "GlobalHeader-CalcAnzahlKinder", "Tooltip-CalcAnzahlKinder", 150, 3000, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int CalcAnzahlKinder
        {
            get { return _calcAnzahlKinder; }
            set
            {
                SetProperty(ref _calcAnzahlKinder, value);
            }
        }

        /// <summary>
        /// Same Familie category, Anzahl format and numeric arguments 150 and 3000 as
        /// CalcAnzahlKinder.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinderUnter12", "GlobalHeader-CalcAnzahlKinderUnter12", "Tooltip-CalcAnzahlKinderUnter12", 150, 3000, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int CalcAnzahlKinderUnter12
        {
            get { return _calcAnzahlKinderUnter12; }
            set
            {
                SetProperty(ref _calcAnzahlKinderUnter12, value);
            }
        }

        /// <summary>
        /// Like CalcAnzahlKinderUnter12 this is set on its own; nothing here keeps it within
        /// CalcAnzahlKinder or at least CalcAnzahlKinderUnter12.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinderUnter18", "GlobalHeader-CalcAnzahlKinderUnter18", "Tooltip-CalcAnzahlKinderUnter18", 150, 3000, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int CalcAnzahlKinderUnter18
        {
            get { return _calcAnzahlKinderUnter18; }
            set
            {
                SetProperty(ref _calcAnzahlKinderUnter18, value);
            }
        }

        /// <summary>
        /// Last of the three Unter counts, sharing attribute settings with Unter12 and Unter18.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinderUnter25", "GlobalHeader-CalcAnzahlKinderUnter25", "Tooltip-CalcAnzahlKinderUnter25", 150, 3000, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int CalcAnzahlKinderUnter25
        {
            get { return _calcAnzahlKinderUnter25; }
            set
            {
                SetProperty(ref _calcAnzahlKinderUnter25, value);
            }
        }

        /// <summary>
        /// Same Familie category and Anzahl format as the other child counts, and likewise assigned
        /// independently.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinderRueckmeldung", "GlobalHeader-CalcAnzahlKinderRueckmeldung", "Tooltip-CalcAnzahlKinderRueckmeldung", 150, 3000, MyGlobalEnums.eSpalteFormatierung.Anzahl, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int CalcAnzahlKinderRueckmeldung
        {
            get { return _calcAnzahlKinderRueckmeldung; }
            set
            {
                SetProperty(ref _calcAnzahlKinderRueckmeldung, value);
            }
        }

        /// <summary>
        /// A Text-formatted string with the largest numeric arguments in this file, 250 and 5000.
        /// DefaultValueHandling.Include on the member tells Json.NET to write this value even when
        /// it equals the DefaultValue given below. That member setting overrides a serializer-wide
        /// setting that would otherwise skip default values.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlKinderAbweichung", "GlobalHeader-CalcAnzahlKinderAbweichung", "Tooltip-CalcAnzahlKinderAbweichung", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string CalcAnzahlKinderAbweichung
        {
            get { return _calcAnzahlKinderAbweichung; }
            set
            {
                // A null assignment is handed to SetProperty unchanged; no substitution takes
                // place in this setter.
                SetProperty(ref _calcAnzahlKinderAbweichung, value);
            }
        }

        /// <summary>
        /// The four quarterly values Quartal1 to Quartal4 are decimal and formatted Wert2OhneNull
        /// even though their names contain Anzahl, so fractional values are kept. They share the
        /// Kennzahlen category and ListeMitZeitraumGruppierung setting with the Fluktuation values.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal1", "GlobalHeader-CalcAnzahlAnhangHgbQuartal1", "Tooltip-CalcAnzahlAnhangHgbQuartal1", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal1
        {
            get { return _calcAnzahlAnhangHgbQuartal1; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal1, value); }
        }

        /// <summary>
        /// Same attribute settings as Quartal1 apart from names and keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal2", "GlobalHeader-CalcAnzahlAnhangHgbQuartal2", "Tooltip-CalcAnzahlAnhangHgbQuartal2", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal2
        {
            get { return _calcAnzahlAnhangHgbQuartal2; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal2, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal3", "GlobalHeader-CalcAnzahlAnhangHgbQuartal3", "Tooltip-CalcAnzahlAnhangHgbQuartal3", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal3
        {
            get { return _calcAnzahlAnhangHgbQuartal3; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal3, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal4", "GlobalHeader-CalcAnzahlAnhangHgbQuartal4", "Tooltip-CalcAnzahlAnhangHgbQuartal4", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal4
        {
            get { return _calcAnzahlAnhangHgbQuartal4; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal4, value); }
        }


        /// <summary>
        /// The Alle set repeats the four quarterly properties with identical attribute settings.
        /// Each is stored separately from its counterpart without Alle, so setting
        /// CalcAnzahlAnhangHgbQuartal1 to 3.5 leaves CalcAnzahlAnhangHgbQuartal1Alle as it was.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal1Alle", "GlobalHeader-CalcAnzahlAnhangHgbQuartal1Alle", "Tooltip-CalcAnzahlAnhangHgbQuartal1Alle", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal1Alle
        {
            get { return _calcAnzahlAnhangHgbQuartal1Alle; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal1Alle, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal2Alle", "GlobalHeader-CalcAnzahlAnhangHgbQuartal2Alle", "Tooltip-CalcAnzahlAnhangHgbQuartal2Alle", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal2Alle
        {
            get { return _calcAnzahlAnhangHgbQuartal2Alle; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal2Alle, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal3Alle", "GlobalHeader-CalcAnzahlAnhangHgbQuartal3Alle", "Tooltip-CalcAnzahlAnhangHgbQuartal3Alle", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal3Alle
        {
            get { return _calcAnzahlAnhangHgbQuartal3Alle; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal3Alle, value); }
        }

        /// <summary>
        /// Last of the Alle quarterly values. The quarters are separate members rather than an
        /// indexed list, so another period would need its own property and attribute.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcAnzahlAnhangHgbQuartal4Alle", "GlobalHeader-CalcAnzahlAnhangHgbQuartal4Alle", "Tooltip-CalcAnzahlAnhangHgbQuartal4Alle", 150, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Kennzahlen, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung)]
        public decimal CalcAnzahlAnhangHgbQuartal4Alle
        {
            get { return _calcAnzahlAnhangHgbQuartal4Alle; }
            set { SetProperty(ref _calcAnzahlAnhangHgbQuartal4Alle, value); }
        }
    }
}
