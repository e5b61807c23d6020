/*
 * Holds one configured variable as a bindable data object: its numbers and foreign-key numbers, a
 * sort position, a name, and enums that choose the data source, period, reference month and
 * external slot, plus formatting and layout values for an overview and for settings named for
 * Excel. Clear resets every property to its zero or empty default, and CopyFrom copies them from
 * another instance or from the first item of a list; both hand the inherited part to the base
 * class. FeldExtern is the switch shared by UebernehmeExternenWert, SpeichereExternenWert and
 * IsFeldExternText. It names one of 30 numbered decimal or string slots on a
 * DataBridalorGehaltsplanungMitarbeiter, and the two methods move a single value between that slot
 * and a DataBridalorGehaltsplanungVariableWert. Nested enums list the allowed choices, and static
 * Table properties turn each enum into a fresh list of value/key pairs. The constructor must
 * create UeberschriftUebersicht before calling Clear, because Clear writes into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using privoRo;
using privoRo.Global;

namespace privoRo.Lohn.Gehaltsplanung
{
    /// <summary>
    /// Every backed property stores its value through the inherited SetProperty. The string
    /// properties start as empty strings rather than null. The inherited members are reset and
    /// copied only through ClearBezeichnung and base.CopyFrom, never assigned directly here.
    /// </summary>
    public class DataBridalorGehaltsplanungStammVariable : BindableBaseBezeichnung
    {
        #region Konstruktor

        /// <summary>
        /// Construction order matters: UeberschriftUebersicht is assigned first because Clear
        /// dereferences it, and swapping the two statements would throw a NullReferenceException.
        /// After construction every property holds the value Clear produces, which is also the
        /// starting state when a deserializer builds the object through this parameterless
        /// constructor.
        /// </summary>
        public DataBridalorGehaltsplanungStammVariable()
        {
            // Each object gets its own header instance. CopyFrom later fills this instance instead
            // of replacing it, so a reference to UeberschriftUebersicht taken after construction
            // keeps pointing at the same object.
            UeberschriftUebersicht = new BindableBaseBezeichnung();

            Clear();
        }

        #endregion
        #region Methoden

        /// <summary>
        /// Resets the object to its empty state: the inherited part via ClearBezeichnung, every
        /// integer to 0, every string to "", every boolean to false and every enum to its first
        /// member, whose underlying value is 0. It is also the fallback of both CopyFrom overloads
        /// when there is nothing to copy. A property added to this class must be reset here too, or
        /// a cleared object keeps the old value.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            BridalorGehaltsplanungStammVariableLfdNr = 0;
            FkBridalorGehaltsplanungStammLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkDatevLohnAggregationKategorieLfdNr = 0;
            FkDatevLohnFehlzeitenKategorieLfdNr = 0;
            Reihenfolge = 0;
            Variablenname = "";
            // Unbekannt, Keine, Kalendertage and Links are each the first member of their enum, so
            // the enum values set here all equal default(T).
            Datenherkunft = eDatenherkunft.Unbekannt;
            Zeitraum = eZeitraum.Unbekannt;
            Referenzmonat = eReferenzmonat.Unbekannt;
            ArtFehlzeitwert = eArtFehlzeitwert.Kalendertage;
            FeldExtern = eFeldExtern.Unbekannt;
            Sonderfunktion = eSonderfunktion.Keine;
            FormatierungWert = eFormatierungWert.Unbekannt;
            SchriftgroesseExcel = 0;
            IsFettExcel = false;
            AusrichtungExcel = eAusrichtung.Links;
            IsBruttoUngekuerzt = false;
            Formel = "";
            PropertyNameMitarbeiterliste = "";
            IsInUebersichtAnzeigen = false;
            ReihenfolgeUebersicht = 0;
            FeldBreiteUebersichtScreen = 0;
            FeldBreiteUebersichtExcel = 0;
            UebersichtSummenzeileArt = eUebersichtSummenzeileArt.Keine;
            UebersichtSummenzeileFormel = "";
            ZielfeldExcel = "";

            // The header receives null through its own CopyFrom instead of being replaced, so the
            // instance created in the constructor stays in place; what CopyFrom does with null is
            // decided by BindableBaseBezeichnung.
            UeberschriftUebersicht.CopyFrom(null);
        }

        /// <summary>
        /// Copies every value of source into this object, one property at a time, so the two match
        /// in content but stay separate objects. A null source clears this object instead. The
        /// property list must stay in step with Clear and the private fields, because a property
        /// missing here silently keeps its previous value after a copy.
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanungStammVariable source)
        {
            // Null is treated as copying an empty object, so a caller can pass an absent source
            // without checking it first.
            if (source == null)
            {
                Clear();
            }
            else
            {
                // The base class overload copies the inherited members first; the assignments
                // below cover only what this class declares.
                base.CopyFrom(source);

                // The numbers and foreign-key numbers are copied too, so after the copy this
                // object carries the same keys as source.
                BridalorGehaltsplanungStammVariableLfdNr = source.BridalorGehaltsplanungStammVariableLfdNr;
                FkBridalorGehaltsplanungStammLfdNr = source.FkBridalorGehaltsplanungStammLfdNr;
                FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
                FkDatevLohnAggregationKategorieLfdNr = source.FkDatevLohnAggregationKategorieLfdNr;
                FkDatevLohnFehlzeitenKategorieLfdNr = source.FkDatevLohnFehlzeitenKategorieLfdNr;
                Reihenfolge = source.Reihenfolge;
                Variablenname = source.Variablenname;
                Datenherkunft = source.Datenherkunft;
                Zeitraum = source.Zeitraum;
                Referenzmonat = source.Referenzmonat;
                ArtFehlzeitwert = source.ArtFehlzeitwert;
                FeldExtern = source.FeldExtern;
                Sonderfunktion = source.Sonderfunktion;
                FormatierungWert = source.FormatierungWert;
                SchriftgroesseExcel = source.SchriftgroesseExcel;
                IsFettExcel = source.IsFettExcel;
                AusrichtungExcel = source.AusrichtungExcel;
                IsBruttoUngekuerzt = source.IsBruttoUngekuerzt;
                Formel = source.Formel;
                PropertyNameMitarbeiterliste = source.PropertyNameMitarbeiterliste;
                IsInUebersichtAnzeigen = source.IsInUebersichtAnzeigen;
                ReihenfolgeUebersicht = source.ReihenfolgeUebersicht;
                FeldBreiteUebersichtScreen = source.FeldBreiteUebersichtScreen;
                FeldBreiteUebersichtExcel = source.FeldBreiteUebersichtExcel;
                UebersichtSummenzeileArt = source.UebersichtSummenzeileArt;
                UebersichtSummenzeileFormel = source.UebersichtSummenzeileFormel;
                ZielfeldExcel = source.ZielfeldExcel;

                // The header is copied into this object's own instance rather than by taking
                // source's reference, so the two objects keep distinct header instances. This
                // requires UeberschriftUebersicht on this object to be non-null, which the
                // constructor ensures unless the public setter has replaced it.
                UeberschriftUebersicht.CopyFrom(source.UeberschriftUebersicht);
            }
        }

        /// <summary>
        /// Copies from the first element of a list. With a list of three entries only liste[0] is
        /// copied and the other two are ignored. A null or empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorGehaltsplanungStammVariable> liste)
        {
            // The null test comes first and || short-circuits, so Count is never read on a null
            // list; Count < 1 catches the empty list.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
            }
            else
            {
                // If liste[0] itself is null, the single-object overload clears this object.
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// Reads the slot of source chosen by FeldExtern and writes it into ziel. Decimal slots go
        /// to ziel.WertDecimal and string slots to ziel.WertString, and the other of the two values
        /// is left unchanged. Example: with FeldExtern = WertEingabeString03, ziel.WertString
        /// receives source.WertEingabeString03 and ziel.WertDecimal keeps what it held.
        /// SpeichereExternenWert is the reverse mapping, so storing a value and then reading it
        /// back with the same FeldExtern returns it.
        /// </summary>
        public void UebernehmeExternenWert(DataBridalorGehaltsplanungMitarbeiter source, DataBridalorGehaltsplanungVariableWert ziel)
        {
            // A missing source or target makes the call a no-op: nothing is thrown and no value is
            // written.
            if ((source == null) || (ziel == null))
            {
                return;
            }

            // The switch covers 30 slots: Ausgabe and Eingabe, each with Decimal01 to Decimal10
            // and String01 to String05. A new member of eFeldExtern needs a case here and in
            // SpeichereExternenWert; a new text member also needs one in IsFeldExternText.
            switch (FeldExtern)
            {
                case eFeldExtern.WertAusgabeDecimal01:
                    ziel.WertDecimal = source.WertAusgabeDecimal01;
                    break;
                case eFeldExtern.WertAusgabeDecimal02:
                    ziel.WertDecimal = source.WertAusgabeDecimal02;
                    break;
                case eFeldExtern.WertAusgabeDecimal03:
                    ziel.WertDecimal = source.WertAusgabeDecimal03;
                    break;
                case eFeldExtern.WertAusgabeDecimal04:
                    ziel.WertDecimal = source.WertAusgabeDecimal04;
                    break;
                case eFeldExtern.WertAusgabeDecimal05:
                    ziel.WertDecimal = source.WertAusgabeDecimal05;
                    break;
                case eFeldExtern.WertAusgabeDecimal06:
                    ziel.WertDecimal = source.WertAusgabeDecimal06;
                    break;
                case eFeldExtern.WertAusgabeDecimal07:
                    ziel.WertDecimal = source.WertAusgabeDecimal07;
                    break;
                case eFeldExtern.WertAusgabeDecimal08:
                    ziel.WertDecimal = source.WertAusgabeDecimal08;
                    break;
                case eFeldExtern.WertAusgabeDecimal09:
                    ziel.WertDecimal = source.WertAusgabeDecimal09;
                    break;
                case eFeldExtern.WertAusgabeDecimal10:
                    ziel.WertDecimal = source.WertAusgabeDecimal10;
                    break;

                // String slots write only WertString; IsFeldExternText returns true for exactly
                // these five and the five Eingabe string members.
                case eFeldExtern.WertAusgabeString01:
                    ziel.WertString = source.WertAusgabeString01;
                    break;
                case eFeldExtern.WertAusgabeString02:
                    ziel.WertString = source.WertAusgabeString02;
                    break;
                case eFeldExtern.WertAusgabeString03:
                    ziel.WertString = source.WertAusgabeString03;
                    break;
                case eFeldExtern.WertAusgabeString04:
                    ziel.WertString = source.WertAusgabeString04;
                    break;
                case eFeldExtern.WertAusgabeString05:
                    ziel.WertString = source.WertAusgabeString05;
                    break;

                // The Eingabe slots follow the same pattern as the Ausgabe slots above, but they
                // read separate fields on source.
                case eFeldExtern.WertEingabeDecimal01:
                    ziel.WertDecimal = source.WertEingabeDecimal01;
                    break;
                case eFeldExtern.WertEingabeDecimal02:
                    ziel.WertDecimal = source.WertEingabeDecimal02;
                    break;
                case eFeldExtern.WertEingabeDecimal03:
                    ziel.WertDecimal = source.WertEingabeDecimal03;
                    break;
                case eFeldExtern.WertEingabeDecimal04:
                    ziel.WertDecimal = source.WertEingabeDecimal04;
                    break;
                case eFeldExtern.WertEingabeDecimal05:
                    ziel.WertDecimal = source.WertEingabeDecimal05;
                    break;
                case eFeldExtern.WertEingabeDecimal06:
                    ziel.WertDecimal = source.WertEingabeDecimal06;
                    break;
                case eFeldExtern.WertEingabeDecimal07:
                    ziel.WertDecimal = source.WertEingabeDecimal07;
                    break;
                case eFeldExtern.WertEingabeDecimal08:
                    ziel.WertDecimal = source.WertEingabeDecimal08;
                    break;
                case eFeldExtern.WertEingabeDecimal09:
                    ziel.WertDecimal = source.WertEingabeDecimal09;
                    break;
                case eFeldExtern.WertEingabeDecimal10:
                    ziel.WertDecimal = source.WertEingabeDecimal10;
                    break;

                case eFeldExtern.WertEingabeString01:
                    ziel.WertString = source.WertEingabeString01;
                    break;
                case eFeldExtern.WertEingabeString02:
                    ziel.WertString = source.WertEingabeString02;
                    break;
                case eFeldExtern.WertEingabeString03:
                    ziel.WertString = source.WertEingabeString03;
                    break;
                case eFeldExtern.WertEingabeString04:
                    ziel.WertString = source.WertEingabeString04;
                    break;
                case eFeldExtern.WertEingabeString05:
                    ziel.WertString = source.WertEingabeString05;
                    break;

                // Unbekannt, the value after Clear, ends up here, so an unconfigured variable
                // leaves ziel untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the value held in quelle back into the slot of ziel chosen by FeldExtern, the
        /// inverse of UebernehmeExternenWert. In both methods the
        /// DataBridalorGehaltsplanungMitarbeiter is the first parameter, but here it is the target.
        /// Decimal slots take quelle.WertDecimal and string slots take quelle.WertString. The other
        /// value in quelle is ignored, and every other slot on ziel keeps its value.
        /// </summary>
        public void SpeichereExternenWert(DataBridalorGehaltsplanungMitarbeiter ziel, DataBridalorGehaltsplanungVariableWert quelle)
        {
            // As in the reading direction, a null argument ends the call without any change.
            if ((ziel == null) || (quelle == null))
            {
                return;
            }

            // Each case must name the same slot as the matching case in UebernehmeExternenWert;
            // otherwise a value would be stored into one field and read back from another.
            switch (FeldExtern)
            {
                case eFeldExtern.WertAusgabeDecimal01:
                    ziel.WertAusgabeDecimal01 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal02:
                    ziel.WertAusgabeDecimal02 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal03:
                    ziel.WertAusgabeDecimal03 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal04:
                    ziel.WertAusgabeDecimal04 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal05:
                    ziel.WertAusgabeDecimal05 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal06:
                    ziel.WertAusgabeDecimal06 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal07:
                    ziel.WertAusgabeDecimal07 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal08:
                    ziel.WertAusgabeDecimal08 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal09:
                    ziel.WertAusgabeDecimal09 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertAusgabeDecimal10:
                    ziel.WertAusgabeDecimal10 = quelle.WertDecimal;
                    break;

                // Example: FeldExtern = WertAusgabeString02 copies quelle.WertString into
                // ziel.WertAusgabeString02, whatever quelle.WertDecimal contains.
                case eFeldExtern.WertAusgabeString01:
                    ziel.WertAusgabeString01 = quelle.WertString;
                    break;
                case eFeldExtern.WertAusgabeString02:
                    ziel.WertAusgabeString02 = quelle.WertString;
                    break;
                case eFeldExtern.WertAusgabeString03:
                    ziel.WertAusgabeString03 = quelle.WertString;
                    break;
                case eFeldExtern.WertAusgabeString04:
                    ziel.WertAusgabeString04 = quelle.WertString;
                    break;
                case eFeldExtern.WertAusgabeString05:
                    ziel.WertAusgabeString05 = quelle.WertString;
                    break;

                case eFeldExtern.WertEingabeDecimal01:
                    ziel.WertEingabeDecimal01 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal02:
                    ziel.WertEingabeDecimal02 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal03:
                    ziel.WertEingabeDecimal03 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal04:
                    ziel.WertEingabeDecimal04 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal05:
                    ziel.WertEingabeDecimal05 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal06:
                    ziel.WertEingabeDecimal06 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal07:
                    ziel.WertEingabeDecimal07 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal08:
                    ziel.WertEingabeDecimal08 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal09:
                    ziel.WertEingabeDecimal09 = quelle.WertDecimal;
                    break;
                case eFeldExtern.WertEingabeDecimal10:
                    ziel.WertEingabeDecimal10 = quelle.WertDecimal;
                    break;

                case eFeldExtern.WertEingabeString01:
                    ziel.WertEingabeString01 = quelle.WertString;
                    break;
                case eFeldExtern.WertEingabeString02:
                    ziel.WertEingabeString02 = quelle.WertString;
                    break;
                case eFeldExtern.WertEingabeString03:
                    ziel.WertEingabeString03 = quelle.WertString;
                    break;
                case eFeldExtern.WertEingabeString04:
                    ziel.WertEingabeString04 = quelle.WertString;
                    break;
                case eFeldExtern.WertEingabeString05:
                    ziel.WertEingabeString05 = quelle.WertString;
                    break;

                // Unbekannt writes nothing, so saving an unconfigured variable overwrites no slot.
                default:
                    break;
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// Tells whether FeldExtern names a text slot, that is, whether the two transfer methods
        /// use WertString (true) or WertDecimal (false); Unbekannt counts as not text. JsonIgnore
        /// keeps this derived value out of the JSON, so it is always computed from FeldExtern and
        /// never read from stored data.
        /// </summary>
        [JsonIgnore]
        public bool IsFeldExternText
        {
            get
            {
                switch (FeldExtern)
                {
                    case eFeldExtern.WertAusgabeString01:
                    case eFeldExtern.WertAusgabeString02:
                    case eFeldExtern.WertAusgabeString03:
                    case eFeldExtern.WertAusgabeString04:
                    case eFeldExtern.WertAusgabeString05:
                    case eFeldExtern.WertEingabeString01:
                    case eFeldExtern.WertEingabeString02:
                    case eFeldExtern.WertEingabeString03:
                    case eFeldExtern.WertEingabeString04:
                    case eFeldExtern.WertEingabeString05:
                        // All ten String members of both groups fall through to true.
                        return true;

                    // Reached by the 20 Decimal members and by Unbekannt.
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// This value is 0 after construction and after Clear. Like every backed property here, the
        /// setter passes its private field by reference to the inherited SetProperty.
        /// </summary>
        public int BridalorGehaltsplanungStammVariableLfdNr
        {
            get
            {
                return _bridalorGehaltsplanungStammVariableLfdNr;
            }
            set
            {
                SetProperty(ref _bridalorGehaltsplanungStammVariableLfdNr, value);
            }
        }

        /// <summary>
        /// The Fk numbers are plain integers with no validation in this class; 0 is the value after
        /// Clear.
        /// </summary>
        public int FkBridalorGehaltsplanungStammLfdNr
        {
            get
            {
                return _fkBridalorGehaltsplanungStammLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorGehaltsplanungStammLfdNr, value);
            }
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get
            {
                return _fkBridalorMandantGruppeLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            }
        }
        public int FkDatevLohnAggregationKategorieLfdNr
        {
            get
            {
                return _fkDatevLohnAggregationKategorieLfdNr;
            }
            set
            {
                SetProperty(ref _fkDatevLohnAggregationKategorieLfdNr, value);
            }
        }

        public int FkDatevLohnFehlzeitenKategorieLfdNr
        {
            get
            {
                return _fkDatevLohnFehlzeitenKategorieLfdNr;
            }
            set
            {
                SetProperty(ref _fkDatevLohnFehlzeitenKategorieLfdNr, value);
            }
        }

        /// <summary>
        /// Reihenfolge and ReihenfolgeUebersicht are two independent sort positions, and setting
        /// one does not change the other.
        /// </summary>
        public int Reihenfolge
        {
            get
            {
                return _reihenfolge;
            }
            set
            {
                SetProperty(ref _reihenfolge, value);
            }
        }

        /// <summary>
        /// Variablenname is always written to JSON, even when it equals the declared default "",
        /// because the property-level DefaultValueHandling.Include overrides any serializer setting
        /// that would leave out default values. Formel, PropertyNameMitarbeiterliste,
        /// UebersichtSummenzeileFormel and ZielfeldExcel carry the same attribute pair. The setter
        /// accepts null; only Clear and the field initialiser guarantee "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Variablenname
        {
            get
            {
                return _variablenname;
            }
            set
            {
                SetProperty(ref _variablenname, value);
            }
        }

        /// <summary>
        /// StringEnumConverter writes the member name, for example "AggregationFehlzeiten", instead
        /// of its number. Stored JSON therefore depends on the names: renaming a member breaks
        /// reading older data, while reordering members does not change what is written.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eDatenherkunft Datenherkunft
        {
            get
            {
                return _datenherkunft;
            }
            set
            {
                SetProperty(ref _datenherkunft, value);
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public eZeitraum Zeitraum
        {
            get
            {
                return _zeitraum;
            }
            set
            {
                SetProperty(ref _zeitraum, value);
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public eReferenzmonat Referenzmonat
        {
            get
            {
                return _referenzmonat;
            }
            set
            {
                SetProperty(ref _referenzmonat, value);
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public eArtFehlzeitwert ArtFehlzeitwert
        {
            get
            {
                return _artFehlzeitwert;
            }
            set
            {
                SetProperty(ref _artFehlzeitwert, value);
            }
        }

        /// <summary>
        /// Selects the slot used by UebernehmeExternenWert, SpeichereExternenWert and
        /// IsFeldExternText. Changing it between a save and a later read makes the two calls
        /// address different fields.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eFeldExtern FeldExtern
        {
            get
            {
                return _feldExtern;
            }
            set
            {
                SetProperty(ref _feldExtern, value);
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public eFormatierungWert FormatierungWert
        {
            get
            {
                return _formatierungWert;
            }
            set
            {
                SetProperty(ref _formatierungWert, value);
            }
        }

        /// <summary>
        /// Stored as given, with no range check here; 0 after Clear.
        /// </summary>
        public int SchriftgroesseExcel
        {
            get
            {
                return _schriftgroesseExcel;
            }
            set
            {
                SetProperty(ref _schriftgroesseExcel, value);
            }
        }

        public bool IsFettExcel
        {
            get
            {
                return _isFettExcel;
            }
            set
            {
                SetProperty(ref _isFettExcel, value);
            }
        }

        /// <summary>
        /// Set to Links, the first member, by Clear.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eAusrichtung AusrichtungExcel
        {
            get
            {
                return _ausrichtungExcel;
            }
            set
            {
                SetProperty(ref _ausrichtungExcel, value);
            }
        }

        public bool IsBruttoUngekuerzt
        {
            get
            {
                return _isBruttoUngekuerzt;
            }
            set
            {
                SetProperty(ref _isBruttoUngekuerzt, value);
            }
        }

        /// <summary>
        /// Unlike the other enum properties, Sonderfunktion has no StringEnumConverter attribute.
        /// Unless the serializer settings add one, it is written as its integer value (Keine 0,
        /// Jahreszahl 1, Vollzeitaequivalent 2), so reordering eSonderfunktion would change the
        /// meaning of stored numbers.
        /// </summary>
        public eSonderfunktion Sonderfunktion
        {
            get
            {
                return _sonderfunktion;
            }
            set
            {
                SetProperty(ref _sonderfunktion, value);
            }
        }

        /// <summary>
        /// Formel is kept as a free string; nothing in this class parses or checks it.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Formel
        {
            get
            {
                return _formel;
            }
            set
            {
                SetProperty(ref _formel, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string PropertyNameMitarbeiterliste
        {
            get
            {
                return _propertyNameMitarbeiterliste;
            }
            set
            {
                SetProperty(ref _propertyNameMitarbeiterliste, value);
            }
        }

        /// <summary>
        /// The overview flag, its sort position, the two widths and the Summenzeile settings are
        /// independent values. This class does not require the position or widths to be set when
        /// IsInUebersichtAnzeigen is true.
        /// </summary>
        public bool IsInUebersichtAnzeigen
        {
            get
            {
                return _isInUebersichtAnzeigen;
            }
            set
            {
                SetProperty(ref _isInUebersichtAnzeigen, value);
            }
        }

        public int ReihenfolgeUebersicht
        {
            get
            {
                return _reihenfolgeUebersicht;
            }
            set
            {
                SetProperty(ref _reihenfolgeUebersicht, value);
            }
        }

        /// <summary>
        /// Two separate widths are kept, one for the screen and one for Excel. Both are 0 after
        /// Clear and are never converted into each other here.
        /// </summary>
        public int FeldBreiteUebersichtScreen
        {
            get
            {
                return _feldBreiteUebersichtScreen;
            }
            set
            {
                SetProperty(ref _feldBreiteUebersichtScreen, value);
            }
        }

        public int FeldBreiteUebersichtExcel
        {
            get
            {
                return _feldBreiteUebersichtExcel;
            }
            set
            {
                SetProperty(ref _feldBreiteUebersichtExcel, value);
            }
        }

        /// <summary>
        /// UebersichtSummenzeileFormel is stored regardless of this choice and is not emptied when
        /// Keine or Summe is selected.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eUebersichtSummenzeileArt UebersichtSummenzeileArt
        {
            get
            {
                return _uebersichtSummenzeileArt;
            }
            set
            {
                SetProperty(ref _uebersichtSummenzeileArt, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string UebersichtSummenzeileFormel
        {
            get
            {
                return _uebersichtSummenzeileFormel;
            }
            set
            {
                SetProperty(ref _uebersichtSummenzeileFormel, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ZielfeldExcel
        {
            get
            {
                return _zielfeldExcel;
            }
            set
            {
                SetProperty(ref _zielfeldExcel, value);
            }
        }

        /// <summary>
        /// This is an auto-property, so assigning a new object bypasses SetProperty. Clear and
        /// CopyFrom never assign it. They call CopyFrom on the current instance, which therefore
        /// must not be null when they run.
        /// </summary>
        public BindableBaseBezeichnung UeberschriftUebersicht { get; set; }

        #endregion
        #region Enumerationen

        /// <summary>
        /// Members have the underlying values 0 to 7 in declaration order, and JSON stores their
        /// names through StringEnumConverter.
        /// </summary>
        public enum eDatenherkunft
        {
            Unbekannt,
            AggregationLohnarten,
            AggregationFehlzeiten,
            MitarbeiterlisteBridalor,
            ExternesFeldAusgabe,
            ExternesFeldEingabe,
            Sonderfunktion,
            Formel
        }

        /// <summary>
        /// After Unbekannt, the members come in groups of three (Jahreswert, LetzterMonatswert,
        /// Monat) for year offsets 0 to 4. A member's underlying value is therefore 1 + 3 × offset
        /// + position in its group; for example, MonatWirtschaftsjahrMinus2 is 1 + 6 + 2 = 9.
        /// Inserting a member shifts the values of every member after it.
        /// </summary>
        public enum eZeitraum
        {
            Unbekannt,
            JahreswertWirtschaftsjahr,
            LetzterMonatswertWirtschaftsjahr,
            MonatWirtschaftsjahr,
			JahreswertWirtschaftsjahrMinus1,
			LetzterMonatswertWirtschaftsjahrMinus1,
			MonatWirtschaftsjahrMinus1,
			JahreswertWirtschaftsjahrMinus2,
			LetzterMonatswertWirtschaftsjahrMinus2,
			MonatWirtschaftsjahrMinus2,
			JahreswertWirtschaftsjahrMinus3,
			LetzterMonatswertWirtschaftsjahrMinus3,
			MonatWirtschaftsjahrMinus3,
			JahreswertWirtschaftsjahrMinus4,
			LetzterMonatswertWirtschaftsjahrMinus4,
			MonatWirtschaftsjahrMinus4
		}

        /// <summary>
        /// Because Unbekannt is 0, each month's underlying value equals its calendar number:
        /// (int)eReferenzmonat.Maerz is 3 and Dezember is 12.
        /// </summary>
        public enum eReferenzmonat
        {
            Unbekannt,
            Januar,
            Februar,
            Maerz,
            April,
            Mai,
            Juni,
            Juli,
            August,
            September,
            Oktober,
            November,
            Dezember
        }

        /// <summary>
        /// Kalendertage is the first member, so it is both default(T) and the value Clear sets.
        /// </summary>
        public enum eArtFehlzeitwert
        {
            Kalendertage,
            Arbeitstage,
            Stunden
        }

        /// <summary>
        /// There are 31 members: Unbekannt (0), then Ausgabe Decimal01–10 (1–10), Ausgabe
        /// String01–05 (11–15), Eingabe Decimal01–10 (16–25) and Eingabe String01–05 (26–30). Each
        /// member except Unbekannt maps to a property of the same name on
        /// DataBridalorGehaltsplanungMitarbeiter in the transfer methods.
        /// </summary>
        public enum eFeldExtern
        {
            Unbekannt,
            WertAusgabeDecimal01,
            WertAusgabeDecimal02,
            WertAusgabeDecimal03,
            WertAusgabeDecimal04,
            WertAusgabeDecimal05,
            WertAusgabeDecimal06,
            WertAusgabeDecimal07,
            WertAusgabeDecimal08,
            WertAusgabeDecimal09,
            WertAusgabeDecimal10,
            WertAusgabeString01,
            WertAusgabeString02,
            WertAusgabeString03,
            WertAusgabeString04,
            WertAusgabeString05,
            WertEingabeDecimal01,
            WertEingabeDecimal02,
            WertEingabeDecimal03,
            WertEingabeDecimal04,
            WertEingabeDecimal05,
            WertEingabeDecimal06,
            WertEingabeDecimal07,
            WertEingabeDecimal08,
            WertEingabeDecimal09,
            WertEingabeDecimal10,
            WertEingabeString01,
            WertEingabeString02,
            WertEingabeString03,
            WertEingabeString04,
            WertEingabeString05
        }

        /// <summary>
        /// Zahl is the last member, with underlying value 21, while TableFormatierungWert lists it
        /// fourth. Code that relies on numeric values or on enum order must not assume the table
        /// order.
        /// </summary>
        public enum eFormatierungWert
        {
            Unbekannt,
            Betrag,
            BetragOhneNull,
            Wert0,
            Wert1,
            Wert2,
            Prozent0,
            Prozent1,
            Prozent2,
            Wert0OhneNull,
            Wert1OhneNull,
            Wert2OhneNull,
            Prozent0OhneNull,
            Prozent1OhneNull,
            Prozent2OhneNull,
            JaNein,
            Kreuz,
            Text,
            Datum,
            Tage,
            TageOhneNull,
            Zahl
        }

        public enum eAusrichtung
        {
            Links,
            Rechts,
            Zentriert
        }

        /// <summary>
        /// Keine is the first member, so default(T) means no special function is selected.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine,
            Jahreszahl,
            Vollzeitaequivalent
        }

        /// <summary>
        /// This Formel is a different type from eDatenherkunft.Formel, even though both have the
        /// same name and combobox key.
        /// </summary>
        public enum eUebersichtSummenzeileArt
        {
            Keine,
            Summe,
            Formel
        }

        #endregion
        #region statische Properties

        /// <summary>
        /// Each static Table property lists every member of its enum, paired with a key string made
        /// of "Combobox-" and the member name. Every access builds a new list, so a caller may
        /// change or re-sort the result without affecting other callers, but two calls never return
        /// the same instance.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenherkunft>> TableDatenherkunft
        {
            get
            {
                // Entries follow the declaration order of eDatenherkunft, eight in all.
                return new List<DataCombobox<eDatenherkunft>>()
                {
                    new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.AggregationLohnarten, BezeichnungKey = "Combobox-AggregationLohnarten" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.AggregationFehlzeiten, BezeichnungKey = "Combobox-AggregationFehlzeiten" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.MitarbeiterlisteBridalor, BezeichnungKey = "Combobox-MitarbeiterlisteBridalor" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.ExternesFeldAusgabe, BezeichnungKey = "Combobox-ExternesFeldAusgabe" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.ExternesFeldEingabe, BezeichnungKey = "Combobox-ExternesFeldEingabe" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.Sonderfunktion, BezeichnungKey = "Combobox-Sonderfunktion" },
					new DataCombobox<eDatenherkunft>{ Wert = eDatenherkunft.Formel, BezeichnungKey = "Combobox-Formel" },
				};
            }
        }

        /// <summary>
        /// Grouped like the enum: the current year first, then offsets 1 to 4, with three entries
        /// each.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eZeitraum>> TableZeitraum
        {
            get
            {
                return new List<DataCombobox<eZeitraum>>()
                {
                    new DataCombobox<eZeitraum>{ Wert = eZeitraum.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eZeitraum>{ Wert = eZeitraum.JahreswertWirtschaftsjahr, BezeichnungKey = "Combobox-JahreswertWirtschaftsjahr" },
                    new DataCombobox<eZeitraum>{ Wert = eZeitraum.LetzterMonatswertWirtschaftsjahr, BezeichnungKey = "Combobox-LetzterMonatswertWirtschaftsjahr" },
                    new DataCombobox<eZeitraum>{ Wert = eZeitraum.MonatWirtschaftsjahr, BezeichnungKey = "Combobox-MonatWirtschaftsjahr" },

					new DataCombobox<eZeitraum>{ Wert = eZeitraum.JahreswertWirtschaftsjahrMinus1, BezeichnungKey = "Combobox-JahreswertWirtschaftsjahrMinus1" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.LetzterMonatswertWirtschaftsjahrMinus1, BezeichnungKey = "Combobox-LetzterMonatswertWirtschaftsjahrMinus1" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.MonatWirtschaftsjahrMinus1, BezeichnungKey = "Combobox-MonatWirtschaftsjahrMinus1" },

					new DataCombobox<eZeitraum>{ Wert = eZeitraum.JahreswertWirtschaftsjahrMinus2, BezeichnungKey = "Combobox-JahreswertWirtschaftsjahrMinus2" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.LetzterMonatswertWirtschaftsjahrMinus2, BezeichnungKey = "Combobox-LetzterMonatswertWirtschaftsjahrMinus2" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.MonatWirtschaftsjahrMinus2, BezeichnungKey = "Combobox-MonatWirtschaftsjahrMinus2" },

					new DataCombobox<eZeitraum>{ Wert = eZeitraum.JahreswertWirtschaftsjahrMinus3, BezeichnungKey = "Combobox-JahreswertWirtschaftsjahrMinus3" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.LetzterMonatswertWirtschaftsjahrMinus3, BezeichnungKey = "Combobox-LetzterMonatswertWirtschaftsjahrMinus3" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.MonatWirtschaftsjahrMinus3, BezeichnungKey = "Combobox-MonatWirtschaftsjahrMinus3" },

					new DataCombobox<eZeitraum>{ Wert = eZeitraum.JahreswertWirtschaftsjahrMinus4, BezeichnungKey = "Combobox-JahreswertWirtschaftsjahrMinus4" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.LetzterMonatswertWirtschaftsjahrMinus4, BezeichnungKey = "Combobox-LetzterMonatswertWirtschaftsjahrMinus4" },
					new DataCombobox<eZeitraum>{ Wert = eZeitraum.MonatWirtschaftsjahrMinus4, BezeichnungKey = "Combobox-MonatWirtschaftsjahrMinus4" },
				};
            }
        }

        /// <summary>
        /// Thirteen entries: Unbekannt first, then the months in calendar order.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eReferenzmonat>> TableReferenzmonat
        {
            get
            {
                return new List<DataCombobox<eReferenzmonat>>()
                {
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Januar, BezeichnungKey = "Combobox-Januar" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Februar, BezeichnungKey = "Combobox-Februar" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Maerz, BezeichnungKey = "Combobox-Maerz" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.April, BezeichnungKey = "Combobox-April" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Mai, BezeichnungKey = "Combobox-Mai" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Juni, BezeichnungKey = "Combobox-Juni" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Juli, BezeichnungKey = "Combobox-Juli" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.August, BezeichnungKey = "Combobox-August" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.September, BezeichnungKey = "Combobox-September" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Oktober, BezeichnungKey = "Combobox-Oktober" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.November, BezeichnungKey = "Combobox-November" },
                    new DataCombobox<eReferenzmonat>{ Wert = eReferenzmonat.Dezember, BezeichnungKey = "Combobox-Dezember" },
                };
            }
        }

        /// <summary>
        /// There is no Unbekannt entry, because eArtFehlzeitwert has no such member.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtFehlzeitwert>> TableArtFehlzeitwert
        {
            get
            {
                return new List<DataCombobox<eArtFehlzeitwert>>()
                {
                    new DataCombobox<eArtFehlzeitwert>{ Wert = eArtFehlzeitwert.Kalendertage, BezeichnungKey = "Combobox-Kalendertage" },
                    new DataCombobox<eArtFehlzeitwert>{ Wert = eArtFehlzeitwert.Arbeitstage, BezeichnungKey = "Combobox-Arbeitstage" },
                    new DataCombobox<eArtFehlzeitwert>{ Wert = eArtFehlzeitwert.Stunden, BezeichnungKey = "Combobox-Stunden" },
                };
            }
        }

        /// <summary>
        /// All 31 members in enum order, from Unbekannt to WertEingabeString05.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFeldExtern>> TableFeldExtern
        {
            get
            {
                return new List<DataCombobox<eFeldExtern>>()
                {
                    new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal01, BezeichnungKey = "Combobox-WertAusgabeDecimal01" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal02, BezeichnungKey = "Combobox-WertAusgabeDecimal02" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal03, BezeichnungKey = "Combobox-WertAusgabeDecimal03" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal04, BezeichnungKey = "Combobox-WertAusgabeDecimal04" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal05, BezeichnungKey = "Combobox-WertAusgabeDecimal05" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal06, BezeichnungKey = "Combobox-WertAusgabeDecimal06" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal07, BezeichnungKey = "Combobox-WertAusgabeDecimal07" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal08, BezeichnungKey = "Combobox-WertAusgabeDecimal08" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal09, BezeichnungKey = "Combobox-WertAusgabeDecimal09" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeDecimal10, BezeichnungKey = "Combobox-WertAusgabeDecimal10" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeString01, BezeichnungKey = "Combobox-WertAusgabeString01" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeString02, BezeichnungKey = "Combobox-WertAusgabeString02" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeString03, BezeichnungKey = "Combobox-WertAusgabeString03" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeString04, BezeichnungKey = "Combobox-WertAusgabeString04" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertAusgabeString05, BezeichnungKey = "Combobox-WertAusgabeString05" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal01, BezeichnungKey = "Combobox-WertEingabeDecimal01" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal02, BezeichnungKey = "Combobox-WertEingabeDecimal02" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal03, BezeichnungKey = "Combobox-WertEingabeDecimal03" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal04, BezeichnungKey = "Combobox-WertEingabeDecimal04" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal05, BezeichnungKey = "Combobox-WertEingabeDecimal05" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal06, BezeichnungKey = "Combobox-WertEingabeDecimal06" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal07, BezeichnungKey = "Combobox-WertEingabeDecimal07" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal08, BezeichnungKey = "Combobox-WertEingabeDecimal08" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal09, BezeichnungKey = "Combobox-WertEingabeDecimal09" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeDecimal10, BezeichnungKey = "Combobox-WertEingabeDecimal10" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeString01, BezeichnungKey = "Combobox-WertEingabeString01" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeString02, BezeichnungKey = "Combobox-WertEingabeString02" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeString03, BezeichnungKey = "Combobox-WertEingabeString03" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeString04, BezeichnungKey = "Combobox-WertEingabeString04" },
					new DataCombobox<eFeldExtern>{ Wert = eFeldExtern.WertEingabeString05, BezeichnungKey = "Combobox-WertEingabeString05" },
				};
            }
        }

        /// <summary>
        /// This is the only table whose order differs from its enum: Zahl comes after
        /// BetragOhneNull instead of at the end.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFormatierungWert>> TableFormatierungWert
        {
            get
            {
                return new List<DataCombobox<eFormatierungWert>>()
                {
                    new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Betrag, BezeichnungKey = "Combobox-Betrag" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.BetragOhneNull, BezeichnungKey = "Combobox-BetragOhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Zahl, BezeichnungKey = "Combobox-Zahl" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert0, BezeichnungKey = "Combobox-Wert0" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert1, BezeichnungKey = "Combobox-Wert1" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert2, BezeichnungKey = "Combobox-Wert2" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent0, BezeichnungKey = "Combobox-Prozent0" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent1, BezeichnungKey = "Combobox-Prozent1" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent2, BezeichnungKey = "Combobox-Prozent2" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert0OhneNull, BezeichnungKey = "Combobox-Wert0OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert1OhneNull, BezeichnungKey = "Combobox-Wert1OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Wert2OhneNull, BezeichnungKey = "Combobox-Wert2OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent0OhneNull, BezeichnungKey = "Combobox-Prozent0OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent1OhneNull, BezeichnungKey = "Combobox-Prozent1OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Prozent2OhneNull, BezeichnungKey = "Combobox-Prozent2OhneNull" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.JaNein, BezeichnungKey = "Combobox-JaNein" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Kreuz, BezeichnungKey = "Combobox-Kreuz" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Text, BezeichnungKey = "Combobox-Text" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Datum, BezeichnungKey = "Combobox-Datum" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.Tage, BezeichnungKey = "Combobox-Tage" },
					new DataCombobox<eFormatierungWert>{ Wert = eFormatierungWert.TageOhneNull, BezeichnungKey = "Combobox-TageOhneNull" },
				};
            }
        }

        /// <summary>
        /// Three entries in enum order, Links first.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eAusrichtung>> TableAusrichtung
        {
            get
            {
                return new List<DataCombobox<eAusrichtung>>()
                {
                    new DataCombobox<eAusrichtung>{ Wert = eAusrichtung.Links, BezeichnungKey = "Combobox-Links" },
                    new DataCombobox<eAusrichtung>{ Wert = eAusrichtung.Rechts, BezeichnungKey = "Combobox-Rechts" },
                    new DataCombobox<eAusrichtung>{ Wert = eAusrichtung.Zentriert, BezeichnungKey = "Combobox-Zentriert" },
				};
            }
        }

        /// <summary>
        /// The key "Combobox-Keine" is also used in TableUebersichtSummenzeileArt.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktion
        {
            get
            {
                return new List<DataCombobox<eSonderfunktion>>()
                {
                    new DataCombobox<eSonderfunktion>{ Wert = eSonderfunktion.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eSonderfunktion>{ Wert = eSonderfunktion.Jahreszahl, BezeichnungKey = "Combobox-Jahreszahl" },
                    new DataCombobox<eSonderfunktion>{ Wert = eSonderfunktion.Vollzeitaequivalent, BezeichnungKey = "Combobox-Vollzeitaequivalent" },
				};
            }
        }

        /// <summary>
        /// The keys "Combobox-Keine" and "Combobox-Formel" also appear in TableSonderfunktion and
        /// TableDatenherkunft, so the same key string is used for values of different enum types.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eUebersichtSummenzeileArt>> TableUebersichtSummenzeileArt
        {
            get
            {
                return new List<DataCombobox<eUebersichtSummenzeileArt>>()
                {
                    new DataCombobox<eUebersichtSummenzeileArt>{ Wert = eUebersichtSummenzeileArt.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eUebersichtSummenzeileArt>{ Wert = eUebersichtSummenzeileArt.Summe, BezeichnungKey = "Combobox-Summe" },
                    new DataCombobox<eUebersichtSummenzeileArt>{ Wert = eUebersichtSummenzeileArt.Formel, BezeichnungKey = "Combobox-Formel" },
				};
            }
        }

        #endregion
        #region private Felder

        /// <summary>
        /// These are the backing fields for the SetProperty-based properties. The enum fields start
        /// at their 0 member, which is also what Clear sets.
        /// </summary>
        private int _bridalorGehaltsplanungStammVariableLfdNr;
        private int _fkBridalorGehaltsplanungStammLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkDatevLohnAggregationKategorieLfdNr;
        private int _fkDatevLohnFehlzeitenKategorieLfdNr;
        private int _reihenfolge;
        /// <summary>
        /// String fields are initialised to "", so they are non-null even before the constructor
        /// body calls Clear.
        /// </summary>
        private string _variablenname = "";
        private eDatenherkunft _datenherkunft;
        private eZeitraum _zeitraum;
        private eReferenzmonat _referenzmonat;
        private eArtFehlzeitwert _artFehlzeitwert;
        private eFeldExtern _feldExtern;
        private eFormatierungWert _formatierungWert;
        private int _schriftgroesseExcel;
        private bool _isFettExcel;
        private eAusrichtung _ausrichtungExcel;
        private eSonderfunktion _sonderfunktion;
        private bool _isBruttoUngekuerzt;
        private string _formel = "";
        private string _propertyNameMitarbeiterliste = "";
        private bool _isInUebersichtAnzeigen;
        private int _reihenfolgeUebersicht;
        private int _feldBreiteUebersichtScreen;
        private int _feldBreiteUebersichtExcel;
        private eUebersichtSummenzeileArt _uebersichtSummenzeileArt;
        private string _uebersichtSummenzeileFormel = "";
        private string _zielfeldExcel = "";

        #endregion
    }
}
