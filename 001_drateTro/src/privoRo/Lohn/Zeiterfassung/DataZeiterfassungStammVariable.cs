/*
 * Holds one variable definition on top of BindableBaseBezeichnung. It has keys, enum settings, an
 * order number, a name, a comment and a list of combobox values. The constructor creates
 * WerteCombobox before Clear runs, and Clear and CopyFrom then reuse that same list. CopyFrom
 * copies either from one instance or from the first item of a list. Its enum properties serialize
 * to JSON as names. Two static properties build the combobox tables for VariableBereich and
 * VariableSonderfunktion.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammVariable : BindableBaseBezeichnung
    {
        public DataZeiterfassungStammVariable() 
        {
            // The list has to exist before Clear, because Clear calls WerteCombobox.Clear() and
            // would hit a null reference otherwise.
            WerteCombobox = new List<DataCombobox<int>>();
            Clear();
        }

        /// <summary>
        /// The new keyword hides the base type's Clear, so a call made through a
        /// BindableBaseBezeichnung reference runs the base version, not this one. ClearBezeichnung
        /// resets the inherited part before the own fields return to their defaults.
        /// </summary>
        new public void Clear()
        {
            ClearBezeichnung();
            ZeiterfassungStammVariableLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkZeiterfassungStammModellLfdNr = 0;
            Variable = eZeiterfassungVariable.Unbekannt;
            VariableBereich = eZeiterfassungVariableBereich.StammdatenMandant;
            VariableSonderfunktion = eVariableSonderfunktion.Keine;
            BeschriftungGruppierung = DataZeiterfassungStammModell.eBeschriftungGruppierung.Gruppierung01;
            SpalteFormatierung = eSpalteFormatierung.Keine;
            Reihenfolge = 0;
            Variablenname = "";
            Kommentar = "";
            WerteCombobox.Clear();
        }

        public void CopyFrom(DataZeiterfassungStammVariable source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Passes the same source to the base type's CopyFrom for the inherited part before the
            // own fields are copied.
            base.CopyFrom(source);

            ZeiterfassungStammVariableLfdNr = source.ZeiterfassungStammVariableLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkZeiterfassungStammModellLfdNr = source.FkZeiterfassungStammModellLfdNr;
            Variable = source.Variable;
            VariableBereich = source.VariableBereich;
            VariableSonderfunktion = source.VariableSonderfunktion;
            BeschriftungGruppierung = source.BeschriftungGruppierung;
            SpalteFormatierung = source.SpalteFormatierung;
            Reihenfolge = source.Reihenfolge;
            Variablenname = source.Variablenname;
            Kommentar = source.Kommentar;

            // Keeps this object's own list instance and refills it with the entries of the
            // source's list, so anything holding a reference to WerteCombobox sees the new
            // entries.
            WerteCombobox.Clear();
            WerteCombobox.AddRange(source.WerteCombobox);
        }

        /// <summary>
        /// Only the first element counts: for a list of three, liste[0] is copied and the other two
        /// are ignored. A null or empty list clears when isClearOnEmpty is true, the default, and
        /// leaves every value unchanged when it is false.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungStammVariable> liste, bool isClearOnEmpty = true)
        {
            if(liste == null || liste.Count < 1)
            {
                if(isClearOnEmpty)
                    Clear();
            }
            else
                CopyFrom(liste[0]);
        }

        /// <summary>
        /// The numbers 0 to 4 are set explicitly, so a stored number keeps its member even if the
        /// declaration order changes.
        /// </summary>
        public enum eVariableSonderfunktion
        {
            Keine = 0, Gleitzeitkonto = 1, Saldo2 = 2, Saldo3 = 3, Saldo4 = 4
        }

        private int _zeiterfassungStammVariableLfdNr;
        private int _fkZeiterfassungStammModellLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private eZeiterfassungVariable _variable;
        private eZeiterfassungVariableBereich _variableBereich;
        private DataZeiterfassungStammModell.eBeschriftungGruppierung _beschriftungGruppierung;
        private eVariableSonderfunktion _variableSonderfunktion;
        private eSpalteFormatierung _spalteFormatierung;
        private int _reihenfolge;
        private string _variablenname = "";
        private string _kommentar = "";

        public int ZeiterfassungStammVariableLfdNr
        {
            get => _zeiterfassungStammVariableLfdNr;
            set => SetProperty(ref _zeiterfassungStammVariableLfdNr, value);
        }

        public int FkZeiterfassungStammModellLfdNr
        {
            get => _fkZeiterfassungStammModellLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammModellLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// StringEnumConverter writes and reads the value by member name rather than by number.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public eZeiterfassungVariable Variable
        {
            get => _variable;
            set => SetProperty(ref _variable, value);
        }
        /// <summary>
        /// The attribute still binds to the next property below despite the blank line, as do those
        /// above BeschriftungGruppierung and VariableSonderfunktion.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]

        public eZeiterfassungVariableBereich VariableBereich
        {
            get => _variableBereich;
            set => SetProperty(ref _variableBereich, value);
        }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]

        public DataZeiterfassungStammModell.eBeschriftungGruppierung BeschriftungGruppierung
        {
            get => _beschriftungGruppierung;
            set => SetProperty(ref _beschriftungGruppierung, value);
        }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]

        public eVariableSonderfunktion VariableSonderfunktion
        {
            get => _variableSonderfunktion;
            set => SetProperty(ref _variableSonderfunktion, value);
        }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public eSpalteFormatierung SpalteFormatierung
        {
            get => _spalteFormatierung;
            set => SetProperty(ref _spalteFormatierung, value);
        }

        public int Reihenfolge
        {
            get => _reihenfolge;
            set => SetProperty(ref _reihenfolge, value);
        }

        public string Variablenname
        {
            get => _variablenname;
            set => SetProperty(ref _variablenname, value);
        }

        public string Kommentar
        {
            get => _kommentar;
            set => SetProperty(ref _kommentar, value);
        }

        /// <summary>
        /// Clear and CopyFrom both call Clear on this list, so it must not be null when they run.
        /// </summary>
        public List<DataCombobox<int>> WerteCombobox { get; set; }

        /// <summary>
        /// Builds a new list of five entries on every read, so one caller can change the returned
        /// list without affecting the next. Each entry pairs an enum value with a BezeichnungKey
        /// text key.
        /// </summary>
        public static List<DataCombobox<eZeiterfassungVariableBereich>> TableVariableBereich 
        { 
            get 
            {
                var table = new List<DataCombobox<eZeiterfassungVariableBereich>>
                {
                    new DataCombobox<eZeiterfassungVariableBereich>() { Wert = eZeiterfassungVariableBereich.StammdatenMandant,   BezeichnungKey = "Combobox-StammdatenMandant" },
                    new DataCombobox<eZeiterfassungVariableBereich>() { Wert = eZeiterfassungVariableBereich.StammdatenMitarbeiter,BezeichnungKey = "Combobox-StammdatenMitarbeiter" },
                    new DataCombobox<eZeiterfassungVariableBereich>() { Wert = eZeiterfassungVariableBereich.WerteTag,              BezeichnungKey = "Combobox-WerteTag" },
                    new DataCombobox<eZeiterfassungVariableBereich>() { Wert = eZeiterfassungVariableBereich.WerteWoche,            BezeichnungKey = "Combobox-WerteWoche" },
                    new DataCombobox<eZeiterfassungVariableBereich>() { Wert = eZeiterfassungVariableBereich.WerteMonat,            BezeichnungKey = "Combobox-WerteMonat" }
                };

                return table;
            } 
        }

        


        /// <summary>
        /// Same pattern for VariableSonderfunktion: five entries in enum order, from Keine to
        /// Saldo4, rebuilt on each access.
        /// </summary>
        public static List<DataCombobox<eVariableSonderfunktion>> TableVariableSonderfunktion
        {
            get
            {
                var table = new List<DataCombobox<eVariableSonderfunktion>>
                {
                    new DataCombobox<eVariableSonderfunktion>() { Wert = eVariableSonderfunktion.Keine,          BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eVariableSonderfunktion>() { Wert = eVariableSonderfunktion.Gleitzeitkonto, BezeichnungKey = "Combobox-Gleitzeitkonto" },
                    new DataCombobox<eVariableSonderfunktion>() { Wert = eVariableSonderfunktion.Saldo2,         BezeichnungKey = "Combobox-Saldo2" },
                    new DataCombobox<eVariableSonderfunktion>() { Wert = eVariableSonderfunktion.Saldo3,         BezeichnungKey = "Combobox-Saldo3" },
                    new DataCombobox<eVariableSonderfunktion>() { Wert = eVariableSonderfunktion.Saldo4,         BezeichnungKey = "Combobox-Saldo4" }
                };

                return table;
            }
        }
    }
}
