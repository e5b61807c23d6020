/*
 * Exposes slots 23 through 49 of the shared decimal array _calcWertDecimal as the public
 * properties CalcWerteDecimal24 to CalcWerteDecimal50, one property per computed value. Each
 * getter reads its slot directly. Each setter writes through SetProperty from BindableBase,
 * passing the array element by reference so the value lands in the array itself. The
 * DataLohnAuswertungAttributeAuswertung on each property carries its column settings, and the
 * attributes here differ only in the name string and the named IndividuellesFeld value. Every
 * property depends on the array holding at least 50 elements.
 */
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// The first string repeats the property name, and the named IndividuellesFeld repeats its
        /// number. Renaming or renumbering a property therefore means changing both of these
        /// together, plus the array index in the accessors below.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal24", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal24, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal24
        {
            // Property numbers are one-based and array slots are zero-based, so CalcWerteDecimal24
            // reads _calcWertDecimal[23]. Every property below keeps that N to N-1 offset.
            get { return _calcWertDecimal[23]; }
            // Passing ref _calcWertDecimal[23] hands SetProperty the array element itself.
            // Whatever SetProperty assigns goes straight into the shared array, not into a local
            // copy.
            set { SetProperty(ref _calcWertDecimal[23], value); }
        }
        /// <summary>
        /// IndividuellesFeld appears twice: as the positional Unbekannt and as a named argument.
        /// Named arguments are applied after the attribute constructor runs, so the attribute
        /// instance ends up with CalcWertDecimal25 in that property, whatever the constructor did
        /// with the positional value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal25", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal25, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal25
        {
            // Because decimal is a value type, the getter returns a copy of slot 24. Changing the
            // returned value leaves the array untouched.
            get { return _calcWertDecimal[24]; }
            // Slot 24 follows slot 23 with no gap. If two properties pointed at the same index,
            // their values would overwrite each other.
            set { SetProperty(ref _calcWertDecimal[24], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal26", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal26, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal26
        {
            // Any code that assigns _calcWertDecimal[25] directly skips this setter, so
            // SetProperty is not called for CalcWerteDecimal26 in that case.
            get { return _calcWertDecimal[25]; }
            // Slot 25 is written only through this setter within this file.
            set { SetProperty(ref _calcWertDecimal[25], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal27", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal27, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal27
        {
            // Reading does not change any state. A slot that was never written holds whatever the
            // array already contained; in a freshly allocated decimal array, that is 0m.
            get { return _calcWertDecimal[26]; }
            set { SetProperty(ref _calcWertDecimal[26], value); }
        }
        /// <summary>
        /// All properties here share the Betrag formatting and the ErrechneteWerte category. Only
        /// the name and IndividuellesFeld change from block to block.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal28", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal28, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal28
        {
            // The pattern continues: CalcWerteDecimal28 reads index 28 - 1 = 27.
            get { return _calcWertDecimal[27]; }
            // The ref argument stays valid for the whole SetProperty call, because array elements
            // can be referenced directly.
            set { SetProperty(ref _calcWertDecimal[27], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal29", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal29, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal29
        {
            // CalcWerteDecimal29 maps to slot 28. Off-by-one mistakes in these hand-written
            // indices would shift a value into a neighbouring column.
            get { return _calcWertDecimal[28]; }
            set { SetProperty(ref _calcWertDecimal[28], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal30", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal30, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal30
        {
            // Slot 29 backs CalcWerteDecimal30, the midpoint of the properties in this file.
            get { return _calcWertDecimal[29]; }
            set { SetProperty(ref _calcWertDecimal[29], value); }
        }
        /// <summary>
        /// The second positional argument is an empty string for every property in this file.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal31", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal31, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal31
        {
            // CalcWerteDecimal31 reads index 30.
            get { return _calcWertDecimal[30]; }
            set { SetProperty(ref _calcWertDecimal[30], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal32", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal32, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal32
        {
            // CalcWerteDecimal32 reads index 31.
            get { return _calcWertDecimal[31]; }
            set { SetProperty(ref _calcWertDecimal[31], value); }
        }
        /// <summary>
        /// To add another property of this kind, copy one block and change the name string, the
        /// IndividuellesFeld value and both array indices together.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal33", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal33, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal33
        {
            // CalcWerteDecimal33 reads index 32.
            get { return _calcWertDecimal[32]; }
            set { SetProperty(ref _calcWertDecimal[32], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal34", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal34, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal34
        {
            // CalcWerteDecimal34 reads index 33.
            get { return _calcWertDecimal[33]; }
            set { SetProperty(ref _calcWertDecimal[33], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal35", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal35, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal35
        {
            // CalcWerteDecimal35 reads index 34.
            get { return _calcWertDecimal[34]; }
            set { SetProperty(ref _calcWertDecimal[34], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal36", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal36, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal36
        {
            // CalcWerteDecimal36 reads index 35.
            get { return _calcWertDecimal[35]; }
            set { SetProperty(ref _calcWertDecimal[35], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal37", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal37, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal37
        {
            // CalcWerteDecimal37 reads index 36.
            get { return _calcWertDecimal[36]; }
            set { SetProperty(ref _calcWertDecimal[36], value); }
        }
        /// <summary>
        /// EinstellungenAnzeigen is set to Alle on every attribute in this file, so these
        /// properties do not differ in that setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal38", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal38, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal38
        {
            // CalcWerteDecimal38 reads index 37.
            get { return _calcWertDecimal[37]; }
            set { SetProperty(ref _calcWertDecimal[37], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal39", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal39, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal39
        {
            // CalcWerteDecimal39 reads index 38.
            get { return _calcWertDecimal[38]; }
            set { SetProperty(ref _calcWertDecimal[38], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal40", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal40, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal40
        {
            // CalcWerteDecimal40 reads index 39.
            get { return _calcWertDecimal[39]; }
            set { SetProperty(ref _calcWertDecimal[39], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal41", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal41, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal41
        {
            // CalcWerteDecimal41 reads index 40.
            get { return _calcWertDecimal[40]; }
            set { SetProperty(ref _calcWertDecimal[40], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal42", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal42, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal42
        {
            // CalcWerteDecimal42 reads index 41.
            get { return _calcWertDecimal[41]; }
            set { SetProperty(ref _calcWertDecimal[41], value); }
        }
        /// <summary>
        /// The IndividuellesFeld member name here is CalcWertDecimal43, without the e that the
        /// property name has. The two spellings must be kept as they are when either one is edited.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal43", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal43, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal43
        {
            // CalcWerteDecimal43 reads index 42.
            get { return _calcWertDecimal[42]; }
            set { SetProperty(ref _calcWertDecimal[42], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal44", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal44, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal44
        {
            // CalcWerteDecimal44 reads index 43.
            get { return _calcWertDecimal[43]; }
            set { SetProperty(ref _calcWertDecimal[43], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal45", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal45, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal45
        {
            // CalcWerteDecimal45 reads index 44.
            get { return _calcWertDecimal[44]; }
            set { SetProperty(ref _calcWertDecimal[44], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal46", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal46, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal46
        {
            // CalcWerteDecimal46 reads index 45.
            get { return _calcWertDecimal[45]; }
            set { SetProperty(ref _calcWertDecimal[45], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal47", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal47, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal47
        {
            // CalcWerteDecimal47 reads index 46.
            get { return _calcWertDecimal[46]; }
            set { SetProperty(ref _calcWertDecimal[46], value); }
        }
        /// <summary>
        /// This attribute follows the same shape as all the others; only the number 48 changes in
        /// the name string and in IndividuellesFeld.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal48", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal48, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal48
        {
            // CalcWerteDecimal48 reads index 47.
            get { return _calcWertDecimal[47]; }
            set { SetProperty(ref _calcWertDecimal[47], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal49", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal49, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal49
        {
            // CalcWerteDecimal49 reads index 48.
            get { return _calcWertDecimal[48]; }
            set { SetProperty(ref _calcWertDecimal[48], value); }
        }
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal50", "", 120,
            MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal50, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal50
        {
            // CalcWerteDecimal50 reads index 49, the highest slot used here. If the array has
            // fewer than 50 elements, this getter throws IndexOutOfRangeException.
            get { return _calcWertDecimal[49]; }
            // The same bound applies to the setter. With fewer than 50 elements, the array
            // indexing throws before SetProperty is ever called.
            set { SetProperty(ref _calcWertDecimal[49], value); }
        }
    }
}
