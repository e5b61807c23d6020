/*
 * Holds a flat set of values for one item (the _am fields) and one of its transactions (the _amt
 * fields), on top of the fields inherited from DataLohnAuswertungFelderMitarbeiterBase. Every
 * property stores into a private backing field through the inherited SetProperty, and most
 * properties carry a DataLohnAuswertungAttributeAuswertung naming a column, its header and tooltip
 * keys and a display format. Clear resets the inherited part first and then every own property to
 * the same empty values the field initializers use, and the constructor runs it once. The CopyFrom
 * overloads fill an instance from another instance or from the first element of a list, copying
 * the inherited part before the own fields whenever own fields are copied. Each enum property is
 * paired with a separate text property, and nothing here keeps the two in step.
 */
using privoRo.Global;
using privoRo.Lohn.Arbeitsmittel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// An instance carries both the item's own values and the values of one transaction, so a
    /// consumer reading one instance sees at most one transaction; nothing in this class chooses
    /// which transaction that is, it only stores what it is given.
    /// </summary>
    public class DataLohnAuswertungFelderArbeitsmittel : DataLohnAuswertungFelderMitarbeiterBase
    {
        #region Felddeklaration

        /// <summary>
        /// Text fields start as empty strings rather than null, matching what Clear assigns, so a
        /// new instance and a cleared one hold the same values. Any change to a default here has to
        /// be mirrored in Clear, and a new field also needs a line in Clear and in the typed
        /// CopyFrom or it will keep stale values.
        /// </summary>
        private string _amAutor = "";
        private string _amBemerkung = "";
        private string _amBeschreibung = "";
        private string _amFahrzeugkennzeichen = "";
        private string _amHersteller = "";
        private string _amInventarnummer = "";
        private string _amIsbn = "";
        private string _amKleidungsgroesse = "";
        private string _amKuendigungsfrist = "";
        private string _amKostenstelle = "";
        private string _amModell = "";
        private string _amSeriennummer = "";
        private string _amSchuhgroesse = "";
        private string _amVertragspartnerVersicherung = "";
        private string _amVertragspartnerLeasing = "";
        private string _amVertragspartnerWartung = "";
        /// <summary>
        /// The five numbered extra text fields are kept, cleared and copied like the others, but
        /// their properties carry no column attribute, unlike the named text fields above them.
        /// </summary>
        private string _amZusatzfeld01 = "";
        private string _amZusatzfeld02 = "";
        private string _amZusatzfeld03 = "";
        private string _amZusatzfeld04 = "";
        private string _amZusatzfeld05 = "";

        /// <summary>
        /// Flags default to false both here and in Clear.
        /// </summary>
        private bool _amIsArbeitsmittelAusleihbar = false;
        private bool _amIsPrivatfahrten = false;
        private bool _amIsFahrtenErsteTaetigkeitsstaette = false;


        /// <summary>
        /// Dates use DateTime.MinValue instead of a nullable type as their empty value, so code
        /// reading them has to treat MinValue as not set rather than as a real date.
        /// </summary>
        private DateTime _amNutzungsendeUnternehmen = DateTime.MinValue;
        private DateTime _amNutzungsbeginnUnternehmen = DateTime.MinValue;
        private DateTime _amNutzungsbeginnMitarbeiter = DateTime.MinValue;
        private DateTime _amNutzungsendeMitarbeiter = DateTime.MinValue;

        /// <summary>
        /// Amounts and the distance are decimals defaulting to 0, so a cleared value cannot be told
        /// apart from a real zero.
        /// </summary>
        private decimal _amBruttolistenpreisErtragsteuer = 0;
        private decimal _amBruttolistenpreisUmsatzsteuer = 0;
        private decimal _amAnschaffungskosten = 0;
        private decimal _amGehaltsumwandlungMonatlich = 0;
        private decimal _amEntfernungskilometer = 0;


        /// <summary>
        /// The status and taxation enums start at their Unbekannt member. Each has a separate text
        /// field below, and nothing in this class derives the text from the enum value, so whoever
        /// sets one has to set the other.
        /// </summary>
        private DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel _amStatusArbeitsmittel = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Unbekannt;
        private DataArbeitsmittelStammArbeitsmittel.eVersteuerungFahrzeug _amVersteuerungFahrzeug = DataArbeitsmittelStammArbeitsmittel.eVersteuerungFahrzeug.Unbekannt;
        /// <summary>
        /// These two strings start empty even though their enums start at Unbekannt, so a fresh
        /// instance has an enum value but no text for it.
        /// </summary>
        private string _amVersteuerungFahrzeugBezeichnung = "";
        private string _amStatusArbeitsmittelBezeichnung = "";

        /// <summary>
        /// Integer keys and the item number default to 0, which is also what Clear restores.
        /// </summary>
        private int _amArbeitsmittelStammArbeitsmittelLfdNr = 0;
        private int _amFkArbeitsmittelStammKategorieLfdNr = 0;
        private int _amNummer = 0;

        /// <summary>
        /// The _amt fields hold one transaction's values and are reset and copied together with the
        /// item fields, so after Clear or a typed CopyFrom an instance keeps no transaction values
        /// from a previous fill.
        /// </summary>
        private int _amtArbeitsmittelTransaktionLfdNr                   = 0;
        private int _amtFkArbeitsmittelStammStandortLfdNr               = 0;
        /// <summary>
        /// The transaction date and the expected return date are separate values; both use
        /// DateTime.MinValue when empty.
        /// </summary>
        private DateTime _amtDatum                                      = DateTime.MinValue;
        private DateTime _amtDatumVoraussichtlicheRueckgabe             = DateTime.MinValue;
        private DataArbeitsmittelTransaktion.eArtTransaktion _amtArtTransaktion = DataArbeitsmittelTransaktion.eArtTransaktion.Unbekannt;
        /// <summary>
        /// The transaction status reuses the item status enum type, so both statuses draw on the
        /// same set of members and both start at Unbekannt.
        /// </summary>
        private DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel _amtStatusTransaktion = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Unbekannt;
        /// <summary>
        /// Like the item enums, the transaction enums get text fields that start empty and are
        /// handled apart from the enum values.
        /// </summary>
        private string _amtArtTransaktionBezeichnung                    = "";
        private string _amtBemerkung                                    = "";
        private string _amtStatusTransaktionBezeichnung                 = "";

        #endregion


        #region Constructor

        /// <summary>
        /// Runs Clear after the field initializers. This leaves every own field at the value it
        /// already had, but it also resets the inherited part through base.Clear and routes each
        /// own value through its setter.
        /// </summary>
        public DataLohnAuswertungFelderArbeitsmittel()
        {
            Clear();
        }

        #endregion


        #region Begin public methods

        /// <summary>
        /// Einzelne Werte zurücksetzen
        /// </summary>
        public override void Clear()
        {
            // Resets the inherited part before this class's own values. The typed CopyFrom relies
            // on this method for a null source, so a null there resets both parts.
            base.Clear();

            // Each reset goes through the property setter, and so through SetProperty, the same
            // path as an ordinary assignment, instead of writing the backing fields directly.
            AmArbeitsmittelStammArbeitsmittelLfdNr      = 0;
            AmFkArbeitsmittelStammKategorieLfdNr        = 0;
            AmAnschaffungskosten                        = 0;
            AmAutor                                     = "";
            AmBemerkung                                 = "";
            AmBeschreibung                              = "";
            AmBruttolistenpreisErtragsteuer             = 0;
            AmBruttolistenpreisUmsatzsteuer             = 0;
            AmEntfernungskilometer                      = 0;
            AmFahrzeugkennzeichen                       = "";
            AmGehaltsumwandlungMonatlich                = 0;
            AmHersteller                                = "";
            AmInventarnummer                            = "";
            AmIsArbeitsmittelAusleihbar                 = false;
            AmIsbn                                      = "";
            AmIsFahrtenErsteTaetigkeitsstaette          = false;
            AmIsPrivatfahrten                           = false;
            AmKleidungsgroesse                          = "";
            AmKostenstelle                              = "";
            AmKuendigungsfrist                          = "";
            AmModell                                    = "";
            AmNummer                                    = 0;
            AmNutzungsbeginnMitarbeiter                 = DateTime.MinValue;
            AmNutzungsbeginnUnternehmen                 = DateTime.MinValue;
            AmNutzungsendeMitarbeiter                   = DateTime.MinValue;
            AmNutzungsendeUnternehmen                   = DateTime.MinValue;
            AmSchuhgroesse                              = "";
            AmSeriennummer                              = "";
            // Enums return to Unbekannt, the same member the field initializers use.
            AmStatusArbeitsmittel                       = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Unbekannt;
            AmVersteuerungFahrzeug                      = DataArbeitsmittelStammArbeitsmittel.eVersteuerungFahrzeug.Unbekannt;
            AmVertragspartnerLeasing                    = "";
            AmVertragspartnerVersicherung               = "";
            AmVertragspartnerWartung                    = "";
            AmZusatzfeld01                              = "";
            AmZusatzfeld02                              = "";
            AmZusatzfeld03                              = "";
            AmZusatzfeld04                              = "";
            AmZusatzfeld05                              = "";
            // The text forms of the status and taxation enums are reset in the same pass, so
            // neither an enum nor its text keeps an old value after Clear.
            AmVersteuerungFahrzeugBezeichnung           = "";
            AmStatusArbeitsmittelBezeichnung            = "";

            // The transaction values are reset in the same call, so a cleared instance holds no
            // transaction at all, not only an empty item.
            AmtArtTransaktionBezeichnung                = "";
            AmtArbeitsmittelTransaktionLfdNr            = 0;
            AmtFkArbeitsmittelStammStandortLfdNr        = 0;
            // Both transaction dates fall back to DateTime.MinValue.
            AmtDatum                                    = DateTime.MinValue;
            AmtDatumVoraussichtlicheRueckgabe           = DateTime.MinValue;
            AmtArtTransaktion                           = DataArbeitsmittelTransaktion.eArtTransaktion.Unbekannt;
            AmtStatusTransaktion                        = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Unbekannt;
            AmtBemerkung                                = "";
            AmtStatusTransaktionBezeichnung             = "";
        }

        /// <summary>
        /// Dispatches on the runtime type of the source. An instance of this class takes the typed
        /// overload, which copies every own field. An instance of any other type derived from the
        /// base copies only the inherited part and leaves this object's own values as they were. A
        /// null source also ends up in the second branch.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            // The as cast yields null both for a null source and for a source of another type, so
            // the test below cannot tell these two cases apart.
            DataLohnAuswertungFelderArbeitsmittel arb = source as DataLohnAuswertungFelderArbeitsmittel;
            if (arb != null)
            {
                // Overload resolution picks the typed CopyFrom here, because arb is declared as
                // this class and that overload is not an override, so this is not a recursive call
                // to the same method.
                CopyFrom(arb);
            }
            else
            {
                // Only the inherited fields are copied in this branch. For example, copying from a
                // plain base instance keeps AmNummer at whatever it held before; it is not reset
                // to 0.
                base.CopyFrom(source);
            }
        }

        /// <summary>
        /// Copies an instance of the same class field by field, and treats a null source as an
        /// empty one, clearing this object instead of throwing. Strings are immutable, so sharing
        /// them with the source is harmless, and the enums, dates, decimals, ints and bools are
        /// value types copied by value.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderArbeitsmittel source)
        {
            // For a null source the result equals a freshly constructed instance, because Clear is
            // the same reset the constructor runs.
            if (source == null) 
            { 
                Clear(); 
                return; 
            }

            // The inherited part is copied before the own fields, so the own assignments below
            // come last and take precedence over anything set earlier in this call.
            base.CopyFrom(source);

            // Every own property is assigned through its setter, covering the same set of
            // properties Clear handles. A property added to the class but missing here would keep
            // its old value after a copy.
            AmArbeitsmittelStammArbeitsmittelLfdNr      = source.AmArbeitsmittelStammArbeitsmittelLfdNr;
            AmFkArbeitsmittelStammKategorieLfdNr        = source.AmFkArbeitsmittelStammKategorieLfdNr;
            AmAnschaffungskosten                        = source.AmAnschaffungskosten;
            AmAutor                                     = source.AmAutor;
            AmBemerkung                                 = source.AmBemerkung;
            AmBeschreibung                              = source.AmBeschreibung;
            AmBruttolistenpreisErtragsteuer             = source.AmBruttolistenpreisErtragsteuer;
            AmBruttolistenpreisUmsatzsteuer             = source.AmBruttolistenpreisUmsatzsteuer;
            AmEntfernungskilometer                      = source.AmEntfernungskilometer;
            AmFahrzeugkennzeichen                       = source.AmFahrzeugkennzeichen;
            AmGehaltsumwandlungMonatlich                = source.AmGehaltsumwandlungMonatlich;
            AmHersteller                                = source.AmHersteller;
            AmInventarnummer                            = source.AmInventarnummer;
            AmIsArbeitsmittelAusleihbar                 = source.AmIsArbeitsmittelAusleihbar;
            AmIsbn                                      = source.AmIsbn;
            AmIsFahrtenErsteTaetigkeitsstaette          = source.AmIsFahrtenErsteTaetigkeitsstaette;
            AmIsPrivatfahrten                           = source.AmIsPrivatfahrten;
            AmKleidungsgroesse                          = source.AmKleidungsgroesse;
            AmKostenstelle                              = source.AmKostenstelle;
            AmKuendigungsfrist                          = source.AmKuendigungsfrist;
            AmModell                                    = source.AmModell;
            AmNummer                                    = source.AmNummer;
            AmNutzungsbeginnMitarbeiter                 = source.AmNutzungsbeginnMitarbeiter;
            AmNutzungsbeginnUnternehmen                 = source.AmNutzungsbeginnUnternehmen;
            AmNutzungsendeMitarbeiter                   = source.AmNutzungsendeMitarbeiter;
            AmNutzungsendeUnternehmen                   = source.AmNutzungsendeUnternehmen;
            AmSchuhgroesse                              = source.AmSchuhgroesse;
            AmSeriennummer                              = source.AmSeriennummer;
            // Enum values are copied here and their text forms further down. Source and target
            // therefore end up with the same pairing of enum and text, whatever that pairing is in
            // the source.
            AmStatusArbeitsmittel                       = source.AmStatusArbeitsmittel;
            AmVersteuerungFahrzeug                      = source.AmVersteuerungFahrzeug;
            AmVertragspartnerLeasing                    = source.AmVertragspartnerLeasing;
            AmVertragspartnerVersicherung               = source.AmVertragspartnerVersicherung;
            AmVertragspartnerWartung                    = source.AmVertragspartnerWartung;
            AmZusatzfeld01                              = source.AmZusatzfeld01;
            AmZusatzfeld02                              = source.AmZusatzfeld02;
            AmZusatzfeld03                              = source.AmZusatzfeld03;
            AmZusatzfeld04                              = source.AmZusatzfeld04;
            AmZusatzfeld05                              = source.AmZusatzfeld05;
            AmVersteuerungFahrzeugBezeichnung           = source.AmVersteuerungFahrzeugBezeichnung;
            AmStatusArbeitsmittelBezeichnung            = source.AmStatusArbeitsmittelBezeichnung;

            // The transaction values are copied with the item values, so the target takes over the
            // source's transaction as a whole, including default values if the source's
            // transaction fields were never filled.
            AmtArbeitsmittelTransaktionLfdNr            = source.AmtArbeitsmittelTransaktionLfdNr;
            AmtFkArbeitsmittelStammStandortLfdNr        = source.AmtFkArbeitsmittelStammStandortLfdNr;
            AmtDatum                                    = source.AmtDatum;
            AmtDatumVoraussichtlicheRueckgabe           = source.AmtDatumVoraussichtlicheRueckgabe;
            AmtArtTransaktion                           = source.AmtArtTransaktion;
            AmtStatusTransaktion                        = source.AmtStatusTransaktion;
            AmtBemerkung                                = source.AmtBemerkung;
            AmtArtTransaktionBezeichnung                = source.AmtArtTransaktionBezeichnung;
            AmtStatusTransaktionBezeichnung             = source.AmtStatusTransaktionBezeichnung;
        }

        /// <summary>
        /// Kopiere alle Werte einer bestimmten Objekt-Liste in dieses Objekt.
        /// </summary>
        /// <param name="liste">Die zu kopierende Liste mit Objekten</param>
        public void CopyFrom(List<DataLohnAuswertungFelderArbeitsmittel> liste)
        {
            // A null or empty list clears this object, so an empty result leaves no values from an
            // earlier fill behind.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only the first element is used. For a list of three entries, the second and third
            // are ignored. If the first element is null, the typed CopyFrom receives null and
            // clears this object.
            this.CopyFrom(liste[0]);
        }

        #endregion


        #region Begin public properties

        /// <summary>
        /// The item key and the category key carry no column attribute, unlike most properties of
        /// this class, but they are still cleared and copied like the others.
        /// </summary>
        public int AmArbeitsmittelStammArbeitsmittelLfdNr
        {
            get { return _amArbeitsmittelStammArbeitsmittelLfdNr; }
            // All setters pass the backing field by ref to the inherited SetProperty, so any
            // update of the field is left to that method rather than done in this class.
            set { SetProperty(ref _amArbeitsmittelStammArbeitsmittelLfdNr, value); }
        }

        public int AmFkArbeitsmittelStammKategorieLfdNr
        {
            get { return _amFkArbeitsmittelStammKategorieLfdNr; }
            set { SetProperty(ref _amFkArbeitsmittelStammKategorieLfdNr, value); }
        }


        /// <summary>
        /// The attribute's first argument repeats the property name, and the next two are header
        /// and tooltip keys built from it with fixed prefixes. Nothing ties these strings to the
        /// property name, so a renamed property needs all three changed by hand. The remaining
        /// arguments set the format (Text here), the category and further options, all passed as
        /// given.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmFahrzeugkennzeichen", "GlobalHeader-AmFahrzeugkennzeichen", "Tooltip-AmFahrzeugkennzeichen", 100, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmFahrzeugkennzeichen { get { return _amFahrzeugkennzeichen; } set { SetProperty(ref _amFahrzeugkennzeichen, value); } }

        /// <summary>
        /// Like the other text properties, this one pairs DefaultValue("") with
        /// DefaultValueHandling.Include. Newtonsoft.Json therefore writes the property even when it
        /// holds the empty string instead of omitting it. The Include setting has no effect when
        /// reading JSON.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmBeschreibung", "GlobalHeader-AmBeschreibung", "Tooltip-AmBeschreibung", 300, 9000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmBeschreibung { get { return _amBeschreibung; } set { SetProperty(ref _amBeschreibung, value); } }

        /// <summary>
        /// Text columns differ only in their numeric arguments, which the attribute receives as
        /// they stand. This one uses 200 and 6000, where the description above uses 300 and 9000.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmSeriennummer", "GlobalHeader-AmSeriennummer", "Tooltip-AmSeriennummer", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmSeriennummer { get { return _amSeriennummer; } set { SetProperty(ref _amSeriennummer, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmModell", "GlobalHeader-AmModell", "Tooltip-AmModell", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmModell { get { return _amModell; } set { SetProperty(ref _amModell, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmHersteller", "GlobalHeader-AmHersteller", "Tooltip-AmHersteller", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmHersteller { get { return _amHersteller; } set { SetProperty(ref _amHersteller, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmBemerkung", "GlobalHeader-AmBemerkung", "Tooltip-AmBemerkung", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmBemerkung { get { return _amBemerkung; } set { SetProperty(ref _amBemerkung, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmVertragspartnerVersicherung", "GlobalHeader-AmVertragspartnerVersicherung", "Tooltip-AmVertragspartnerVersicherung", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmVertragspartnerVersicherung { get { return _amVertragspartnerVersicherung; } set { SetProperty(ref _amVertragspartnerVersicherung, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmIsbn", "GlobalHeader-AmIsbn", "Tooltip-AmIsbn", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmIsbn { get { return _amIsbn; } set { SetProperty(ref _amIsbn, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmAutor", "GlobalHeader-AmAutor", "Tooltip-AmAutor", 250, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmAutor { get { return _amAutor; } set { SetProperty(ref _amAutor, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmInventarnummer", "GlobalHeader-AmInventarnummer", "Tooltip-AmInventarnummer", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmInventarnummer { get { return _amInventarnummer; } set { SetProperty(ref _amInventarnummer, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmSchuhgroesse", "GlobalHeader-AmSchuhgroesse", "Tooltip-AmSchuhgroesse", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmSchuhgroesse { get { return _amSchuhgroesse; } set { SetProperty(ref _amSchuhgroesse, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmKleidungsgroesse", "GlobalHeader-AmKleidungsgroesse", "Tooltip-AmKleidungsgroesse", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmKleidungsgroesse { get { return _amKleidungsgroesse; } set { SetProperty(ref _amKleidungsgroesse, value); } }

        /// <summary>
        /// The notice period is kept as free text, not as a number or a date, so it is stored and
        /// copied exactly as set, with no parsing or checking.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmKuendigungsfrist", "GlobalHeader-AmKuendigungsfrist", "Tooltip-AmKuendigungsfrist", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmKuendigungsfrist { get { return _amKuendigungsfrist; } set { SetProperty(ref _amKuendigungsfrist, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmVertragspartnerWartung", "GlobalHeader-AmVertragspartnerWartung", "Tooltip-AmVertragspartnerWartung", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmVertragspartnerWartung { get { return _amVertragspartnerWartung; } set { SetProperty(ref _amVertragspartnerWartung, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmVertragspartnerLeasing", "GlobalHeader-AmVertragspartnerLeasing", "Tooltip-AmVertragspartnerLeasing", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmVertragspartnerLeasing { get { return _amVertragspartnerLeasing; } set { SetProperty(ref _amVertragspartnerLeasing, value); } }

        [DataLohnAuswertungAttributeAuswertung("AmKostenstelle", "GlobalHeader-AmKostenstelle", "Tooltip-AmKostenstelle", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmKostenstelle { get { return _amKostenstelle; } set { SetProperty(ref _amKostenstelle, value); } }

        /// <summary>
        /// AmAnschaffungskosten uses the Betrag format. Unlike the text properties it has no
        /// DefaultValue or JsonProperty attribute, so whether a zero value is written to JSON
        /// follows the serializer settings in use.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmAnschaffungskosten", "GlobalHeader-AmAnschaffungskosten", "Tooltip-AmAnschaffungskosten", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal AmAnschaffungskosten { get { return _amAnschaffungskosten; } set { SetProperty(ref _amAnschaffungskosten, value); } }

        /// <summary>
        /// The five Zusatzfeld properties carry only the JSON attributes and no
        /// DataLohnAuswertungAttributeAuswertung. They are written to JSON even when empty but have
        /// no column declared for them here.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmZusatzfeld01 { get { return _amZusatzfeld01; } set { SetProperty(ref _amZusatzfeld01, value); } }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmZusatzfeld02 { get { return _amZusatzfeld02; } set { SetProperty(ref _amZusatzfeld02, value); } }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmZusatzfeld03 { get { return _amZusatzfeld03; } set { SetProperty(ref _amZusatzfeld03, value); } }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmZusatzfeld04 { get { return _amZusatzfeld04; } set { SetProperty(ref _amZusatzfeld04, value); } }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmZusatzfeld05 { get { return _amZusatzfeld05; } set { SetProperty(ref _amZusatzfeld05, value); } }

        /// <summary>
        /// AmNummer is formatted as Integer. 0 is both its initial value and the value Clear
        /// restores, so an unnumbered item cannot be told apart from one numbered 0.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmNummer", "GlobalHeader-AmNummer", "Tooltip-AmNummer", 100, 2000, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public int AmNummer
        {
            get { return _amNummer; }
            set { SetProperty(ref _amNummer, value); }
        }

        /// <summary>
        /// Flag columns use the JaNein format; false is the empty value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmIsArbeitsmittelAusleihbar", "GlobalHeader-AmIsArbeitsmittelAusleihbar", "Tooltip-AmIsArbeitsmittelAusleihbar", 100, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool AmIsArbeitsmittelAusleihbar
        {
            get { return _amIsArbeitsmittelAusleihbar; }
            set { SetProperty(ref _amIsArbeitsmittelAusleihbar, value); }
        }

        /// <summary>
        /// The four usage dates share the Datum format and the same numeric arguments. An unset
        /// date still holds DateTime.MinValue, and nothing here turns that into an empty value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmNutzungsbeginnMitarbeiter", "GlobalHeader-AmNutzungsbeginnMitarbeiter", "Tooltip-AmNutzungsbeginnMitarbeiter", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmNutzungsbeginnMitarbeiter
        {
            get { return _amNutzungsbeginnMitarbeiter; }
            set { SetProperty(ref _amNutzungsbeginnMitarbeiter, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("AmNutzungsendeMitarbeiter", "GlobalHeader-AmNutzungsendeMitarbeiter", "Tooltip-AmNutzungsendeMitarbeiter", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmNutzungsendeMitarbeiter
        {
            get { return _amNutzungsendeMitarbeiter; }
            set { SetProperty(ref _amNutzungsendeMitarbeiter, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("AmNutzungsbeginnUnternehmen", "GlobalHeader-AmNutzungsbeginnUnternehmen", "Tooltip-AmNutzungsbeginnUnternehmen", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmNutzungsbeginnUnternehmen
        {
            get { return _amNutzungsbeginnUnternehmen; }
            set { SetProperty(ref _amNutzungsbeginnUnternehmen, value); }
        }
        
        [DataLohnAuswertungAttributeAuswertung("AmNutzungsendeUnternehmen", "GlobalHeader-AmNutzungsendeUnternehmen", "Tooltip-AmNutzungsendeUnternehmen", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmNutzungsendeUnternehmen
        {
            get { return _amNutzungsendeUnternehmen; }
            set { SetProperty(ref _amNutzungsendeUnternehmen, value); }
        }

        /// <summary>
        /// Amount columns use the Betrag format with 0 as the empty value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmGehaltsumwandlungMonatlich", "GlobalHeader-AmGehaltsumwandlungMonatlich", "Tooltip-AmGehaltsumwandlungMonatlich", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal AmGehaltsumwandlungMonatlich
        {
            get { return _amGehaltsumwandlungMonatlich; }
            set { SetProperty(ref _amGehaltsumwandlungMonatlich, value); }
        }

        /// <summary>
        /// The two list-price amounts are separate properties with identical attribute settings
        /// apart from their name keys, and nothing in this class relates one to the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmBruttolistenpreisUmsatzsteuer", "GlobalHeader-AmBruttolistenpreisUmsatzsteuer", "Tooltip-AmBruttolistenpreisUmsatzsteuer", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal AmBruttolistenpreisUmsatzsteuer
        {
            get { return _amBruttolistenpreisUmsatzsteuer; }
            set { SetProperty(ref _amBruttolistenpreisUmsatzsteuer, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("AmBruttolistenpreisErtragsteuer", "GlobalHeader-AmBruttolistenpreisErtragsteuer", "Tooltip-AmBruttolistenpreisErtragsteuer", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal AmBruttolistenpreisErtragsteuer
        {
            get { return _amBruttolistenpreisErtragsteuer; }
            set { SetProperty(ref _amBruttolistenpreisErtragsteuer, value); }
        }

        /// <summary>
        /// AmEntfernungskilometer is a decimal formatted with Kilometer, the only property here
        /// that uses that format.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmEntfernungskilometer", "GlobalHeader-AmEntfernungskilometer", "Tooltip-AmEntfernungskilometer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Kilometer, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal AmEntfernungskilometer
        {
            get { return _amEntfernungskilometer; }
            set { SetProperty(ref _amEntfernungskilometer, value); }
        }

        /// <summary>
        /// The status enum has no column attribute; its column is the text property below. Setting
        /// this value does not touch that text, so the text has to be filled separately.
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel AmStatusArbeitsmittel
        {
            get { return _amStatusArbeitsmittel; }
            set { SetProperty(ref _amStatusArbeitsmittel, value); }
        }

        /// <summary>
        /// The text form, not the enum, carries the column attribute for the item status.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmStatusArbeitsmittelBezeichnung", "GlobalHeader-AmStatusArbeitsmittelBezeichnung", "Tooltip-AmStatusArbeitsmittelBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmStatusArbeitsmittelBezeichnung
        {
            get { return _amStatusArbeitsmittelBezeichnung; }
            set { SetProperty(ref _amStatusArbeitsmittelBezeichnung, value); }
        }

        /// <summary>
        /// As with the status, the taxation enum has no column attribute, and setting it leaves
        /// AmVersteuerungFahrzeugBezeichnung untouched.
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittel.eVersteuerungFahrzeug AmVersteuerungFahrzeug 
        {
            get { return _amVersteuerungFahrzeug; }
            set { SetProperty(ref _amVersteuerungFahrzeug, value); }
        }

        /// <summary>
        /// Column for the taxation text; it starts empty while the enum starts at Unbekannt.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmVersteuerungFahrzeugBezeichnung", "GlobalHeader-AmVersteuerungFahrzeugBezeichnung", "Tooltip-AmVersteuerungFahrzeugBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmVersteuerungFahrzeugBezeichnung
        {
            get { return _amVersteuerungFahrzeugBezeichnung; }
            set { SetProperty(ref _amVersteuerungFahrzeugBezeichnung, value); }
        }

        /// <summary>
        /// AmIsPrivatfahrten and AmIsFahrtenErsteTaetigkeitsstaette are independent flags. Nothing
        /// in this class makes one depend on the other or on AmVersteuerungFahrzeug.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmIsPrivatfahrten", "GlobalHeader-AmIsPrivatfahrten", "Tooltip-AmIsPrivatfahrten", 150, 4000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool AmIsPrivatfahrten
        {
            get { return _amIsPrivatfahrten; }
            set { SetProperty(ref _amIsPrivatfahrten, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("AmIsFahrtenErsteTaetigkeitsstaette", "GlobalHeader-AmIsFahrtenErsteTaetigkeitsstaette", "Tooltip-AmIsFahrtenErsteTaetigkeitsstaette", 150, 4000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool AmIsFahrtenErsteTaetigkeitsstaette
        {
            get { return _amIsFahrtenErsteTaetigkeitsstaette; }
            set { SetProperty(ref _amIsFahrtenErsteTaetigkeitsstaette, value); }
        }

        /// <summary>
        /// The transaction key and the location key carry no column attribute, like the item keys,
        /// and default to 0.
        /// </summary>
        public int AmtArbeitsmittelTransaktionLfdNr
        {
            get { return _amtArbeitsmittelTransaktionLfdNr; }
            set { SetProperty(ref _amtArbeitsmittelTransaktionLfdNr, value); }
        }

        public int AmtFkArbeitsmittelStammStandortLfdNr
        {
            get { return _amtFkArbeitsmittelStammStandortLfdNr; }
            set { SetProperty(ref _amtFkArbeitsmittelStammStandortLfdNr, value); }
        }

        /// <summary>
        /// AmtDatum is the only column here formatted as DatumZeit rather than Datum. The
        /// transaction columns are filed under the ArbeitsmittelStamm category, like the item
        /// columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmtDatum", "GlobalHeader-AmtDatum", "Tooltip-AmtDatum", 160, 4000, MyGlobalEnums.eSpalteFormatierung.DatumZeit, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmtDatum
        {
            get { return _amtDatum; }
            set { SetProperty(ref _amtDatum, value); }
        }

        /// <summary>
        /// The expected return date uses the Datum format and holds DateTime.MinValue when unset.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmtDatumVoraussichtlicheRueckgabe", "GlobalHeader-AmtDatumVoraussichtlicheRueckgabe", "Tooltip-AmtDatumVoraussichtlicheRueckgabe", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime AmtDatumVoraussichtlicheRueckgabe
        {
            get { return _amtDatumVoraussichtlicheRueckgabe; }
            set { SetProperty(ref _amtDatumVoraussichtlicheRueckgabe, value); }
        }

        /// <summary>
        /// The transaction kind enum has no column attribute. AmtArtTransaktionBezeichnung below is
        /// its text column and is set independently.
        /// </summary>
        public DataArbeitsmittelTransaktion.eArtTransaktion AmtArtTransaktion
        {
            get { return _amtArtTransaktion; }
            set { SetProperty(ref _amtArtTransaktion, value); }
        }

        /// <summary>
        /// Text column for the transaction kind, copied and cleared alongside the enum but never
        /// computed from it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmtArtTransaktionBezeichnung", "GlobalHeader-AmtArtTransaktionBezeichnung", "Tooltip-AmtArtTransaktionBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmtArtTransaktionBezeichnung
        {
            get { return _amtArtTransaktionBezeichnung; }
            set { SetProperty(ref _amtArtTransaktionBezeichnung, value); }
        }

        /// <summary>
        /// The transaction status uses the same enum type as AmStatusArbeitsmittel but is a
        /// separate value, so an item's status and the status held for its transaction can differ.
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel AmtStatusTransaktion
        {
            get { return _amtStatusTransaktion; }
            set { SetProperty(ref _amtStatusTransaktion, value); }
        }

        /// <summary>
        /// Text column for the transaction status, set and copied independently of the enum above.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmtStatusTransaktionBezeichnung", "GlobalHeader-AmtStatusTransaktionBezeichnung", "Tooltip-AmtStatusTransaktionBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmtStatusTransaktionBezeichnung
        {
            get { return _amtStatusTransaktionBezeichnung; }
            set { SetProperty(ref _amtStatusTransaktionBezeichnung, value); }
        }

        /// <summary>
        /// AmtBemerkung is kept apart from AmBemerkung, so a remark on the transaction never
        /// overwrites the item's remark, and both are copied and cleared separately.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("AmtBemerkung", "GlobalHeader-AmtBemerkung", "Tooltip-AmtBemerkung", 250, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ArbeitsmittelStamm, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string AmtBemerkung { get { return _amtBemerkung; } set { SetProperty(ref _amtBemerkung, value); } }

        #endregion
    }
}
