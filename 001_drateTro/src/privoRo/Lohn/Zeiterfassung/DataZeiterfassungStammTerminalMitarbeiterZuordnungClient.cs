/*
 * Holds one bindable row of LfdNr key values, two flags and a Bezeichnung text. The constructor
 * runs Clear, so every key starts at 0 and the text starts empty. CopyFrom takes all values from
 * another instance, or clears when given null. TextBrush is computed from IsZugriffWrite and
 * FkInternetMandantLohnMitarbeiterLfdNr, and it is left out of JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammTerminalMitarbeiterZuordnungClient : BindableBase
    {
        public DataZeiterfassungStammTerminalMitarbeiterZuordnungClient()
        {
            Clear();
        }

        /// <summary>
        /// Resets every key to 0, both flags to false and Bezeichnung to an empty string. CopyFrom
        /// also lands here for a null source, so copying null leaves a blank entry instead of old
        /// values.
        /// </summary>
        public void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkZeiterfassungStammNfcTokenLfdNr = 0;
            FkZeiterfassungStammTerminalLfdNr = 0;
            FkMandantLfdNr = 0;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = 0;
            IsZugriffWrite = false;
            IsGruppenzuordnung = false;

            Bezeichnung = "";
        }

        /// <summary>
        /// Assigns value by value through the setters, so the instance stays the same and only its
        /// values change.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammTerminalMitarbeiterZuordnungClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkZeiterfassungStammNfcTokenLfdNr = source.FkZeiterfassungStammNfcTokenLfdNr;
            FkZeiterfassungStammTerminalLfdNr = source.FkZeiterfassungStammTerminalLfdNr;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = source.FkZeiterfassungStammTerminalkonfigurationLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsZugriffWrite = source.IsZugriffWrite;
            IsGruppenzuordnung = source.IsGruppenzuordnung;

            Bezeichnung = source.Bezeichnung;
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkZeiterfassungStammNfcTokenLfdNr;
        private int _fkZeiterfassungStammTerminalkonfigurationLfdNr;
        private int _fkZeiterfassungStammTerminalLfdNr;
        private bool _isZugriffWrite;
        private bool _isGruppenzuordnung;

        private string _bezeichnung = "";

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            // Passes nameof(TextBrush) along with the value because TextBrush is computed from
            // this key and has no setter that could report its own change.
            set => SetPropertyEx(ref _fkInternetMandantLohnMitarbeiterLfdNr, value,
                nameof(TextBrush));
        }


        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkZeiterfassungStammTerminalLfdNr
        {
            get => _fkZeiterfassungStammTerminalLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammTerminalLfdNr, value);
        }

        public int FkZeiterfassungStammNfcTokenLfdNr
        {
            get => _fkZeiterfassungStammNfcTokenLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammNfcTokenLfdNr, value);
        }
        public int FkZeiterfassungStammTerminalkonfigurationLfdNr
        {
            get => _fkZeiterfassungStammTerminalkonfigurationLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammTerminalkonfigurationLfdNr, value);
        }

        public bool IsZugriffWrite
        {
            get => _isZugriffWrite;
            // IsZugriffWrite is TextBrush's other input, so it passes the same name; the other
            // setters use plain SetProperty because TextBrush does not read them.
            set => SetPropertyEx(ref _isZugriffWrite, value,
                nameof(TextBrush));
        }

        public bool IsGruppenzuordnung
        {
            get => _isGruppenzuordnung;
            set => SetProperty(ref _isGruppenzuordnung, value);
        }

        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }



        /// <summary>
        /// JsonIgnore keeps this derived value out of JSON, since it stores nothing of its own.
        /// </summary>
        [JsonIgnore]
        public string TextBrush
        {
            get
            {
                // Write flag with key 5 gives Black, write with key 0 gives Blue, no write with
                // key 0 gives LightSteelBlue, and no write with key 5 gives Gray. A negative key
                // fails both the >0 and ==0 tests and ends at Gray.
                if (IsZugriffWrite && FkInternetMandantLohnMitarbeiterLfdNr > 0) return "Black";
                else if (IsZugriffWrite && FkInternetMandantLohnMitarbeiterLfdNr == 0) return "Blue";
                else if (FkInternetMandantLohnMitarbeiterLfdNr == 0) return "LightSteelBlue";
                else return "Gray";
            }
        }
    }
}
