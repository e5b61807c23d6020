/*
 * Holds the settings of one terminal configuration: keys, a terminal kind, a personal-token flag,
 * six location-token flags and a GPS fencing flag. The constructor relies on Clear, which leaves
 * every flag false, the kind Unbekannt and every key 0. CopyFrom copies each field from another
 * instance or from the first element of a list, and TableTerminalart supplies the selectable
 * kinds.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammTerminalkonfiguration: BindableBaseBezeichnung
	{
        /// <summary>
        /// Terminal kinds; Unbekannt is 0, which is the value Clear sets.
        /// </summary>
        public enum eTerminalart : int
        {
            Unbekannt = 0,
            Handy = 1,
            Tablet = 2,
        }

        private int _zeiterfassungStammTerminalkonfigurationLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorIntegrationGfosEinstellungenLfdNr;

        /// <summary>
        /// Clear sets this and every other flag to false, so a fresh configuration has all
        /// requirement flags off.
        /// </summary>
        private bool _isPersoenlichesTokenErforderlich;
        /// <summary>
        /// One location-token flag per event named Kommen, Gehen, BeginnPause, EndePause,
        /// BeginnDienstgang and EndeDienstgang; each is stored and copied on its own, so setting
        /// the BeginnPause flag leaves EndePause unchanged.
        /// </summary>
        private bool _isOrtstokenErforderlichKommen;
        private bool _isOrtstokenErforderlichGehen;
        private bool _isOrtstokenErforderlichBeginnPause;
        private bool _isOrtstokenErforderlichEndePause;
        private bool _isOrtstokenErforderlichBeginnDienstgang;
        private bool _isOrtstokenErforderlichEndeDienstgang;
        private eTerminalart _terminalart;
        private bool _isGpsFencing;

        public DataZeiterfassungStammTerminalkonfiguration()
        {
            Clear();
        }

        public void Clear()
        {
            // ClearBezeichnung resets the inherited description part before the own fields are
            // reset.
            ClearBezeichnung();
            ZeiterfassungStammTerminalkonfigurationLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorIntegrationGfosEinstellungenLfdNr = 0;
            Terminalart = eTerminalart.Unbekannt;
            IsPersoenlichesTokenErforderlich = false;
            IsOrtstokenErforderlichKommen= false;
            IsOrtstokenErforderlichGehen = false;
            IsOrtstokenErforderlichBeginnPause = false;
            IsOrtstokenErforderlichEndePause = false;
            IsOrtstokenErforderlichBeginnDienstgang = false;
            IsOrtstokenErforderlichEndeDienstgang = false;
            IsGpsFencing = false;
        }

        /// <summary>
        /// A null source resets this instance rather than throwing; otherwise base.CopyFrom handles
        /// the inherited part first and every own field follows, including all eight flags.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammTerminalkonfiguration source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            ZeiterfassungStammTerminalkonfigurationLfdNr = source.ZeiterfassungStammTerminalkonfigurationLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorIntegrationGfosEinstellungenLfdNr = source.FkBridalorIntegrationGfosEinstellungenLfdNr;
            Terminalart = source.Terminalart;
            IsPersoenlichesTokenErforderlich = source.IsPersoenlichesTokenErforderlich;
            IsOrtstokenErforderlichKommen = source.IsOrtstokenErforderlichKommen;
            IsOrtstokenErforderlichGehen = source.IsOrtstokenErforderlichGehen;
            IsOrtstokenErforderlichBeginnPause = source.IsOrtstokenErforderlichBeginnPause;
            IsOrtstokenErforderlichEndePause = source.IsOrtstokenErforderlichEndePause;
            IsOrtstokenErforderlichBeginnDienstgang = source.IsOrtstokenErforderlichBeginnDienstgang;
            IsOrtstokenErforderlichEndeDienstgang = source.IsOrtstokenErforderlichEndeDienstgang;
            IsGpsFencing = source.IsGpsFencing;
        }

        /// <summary>
        /// Copies only liste[0], for example the first of two records; a null or empty list clears
        /// by default, and isClearOnEmpty false keeps the current values.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungStammTerminalkonfiguration> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                    Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        public int ZeiterfassungStammTerminalkonfigurationLfdNr
        {
            get => _zeiterfassungStammTerminalkonfigurationLfdNr;

            set => SetProperty(ref _zeiterfassungStammTerminalkonfigurationLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;

            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkBridalorIntegrationGfosEinstellungenLfdNr
        {
            get => _fkBridalorIntegrationGfosEinstellungenLfdNr;

            set => SetProperty(ref _fkBridalorIntegrationGfosEinstellungenLfdNr, value);
        }

        public bool IsPersoenlichesTokenErforderlich
        {
            get => _isPersoenlichesTokenErforderlich;

            set => SetProperty(ref _isPersoenlichesTokenErforderlich, value);
        }

        public bool IsOrtstokenErforderlichKommen
        {
            get => _isOrtstokenErforderlichKommen;

            set => SetProperty(ref _isOrtstokenErforderlichKommen, value);
        }

        public bool IsOrtstokenErforderlichGehen
        {
            get => _isOrtstokenErforderlichGehen;

            set => SetProperty(ref _isOrtstokenErforderlichGehen, value);
        }

        public bool IsOrtstokenErforderlichBeginnPause
        {
            get => _isOrtstokenErforderlichBeginnPause;

            set => SetProperty(ref _isOrtstokenErforderlichBeginnPause, value);
        }

        public bool IsOrtstokenErforderlichEndePause
        {
            get => _isOrtstokenErforderlichEndePause;

            set => SetProperty(ref _isOrtstokenErforderlichEndePause, value);
        }

        public bool IsOrtstokenErforderlichBeginnDienstgang
        {
            get => _isOrtstokenErforderlichBeginnDienstgang;

            set => SetProperty(ref _isOrtstokenErforderlichBeginnDienstgang, value);
        }

        public bool IsOrtstokenErforderlichEndeDienstgang
        {
            get => _isOrtstokenErforderlichEndeDienstgang;

            set => SetProperty(ref _isOrtstokenErforderlichEndeDienstgang, value);
        }

        /// <summary>
        /// IsGpsFencing is cleared and copied like the token flags and also defaults to false.
        /// </summary>
        public bool IsGpsFencing
        {
            get => _isGpsFencing;

            set => SetProperty(ref _isGpsFencing, value);
        }
        
        /// <summary>
        /// Newtonsoft's StringEnumConverter writes the kind to JSON by name, so Tablet appears as
        /// Tablet instead of 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eTerminalart Terminalart
        {
            get => _terminalart;

            set => SetProperty(ref _terminalart, value);
        }

        /// <summary>
        /// Each access builds a new list of three entries in enum order, each pairing a value with
        /// a text key, so changes to a returned list do not carry over to the next read.
        /// </summary>
        public static List<DataCombobox<eTerminalart>> TableTerminalart
        {
            get => new List<DataCombobox<eTerminalart>>()
            {
                new DataCombobox<eTerminalart>() { Wert = eTerminalart.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new DataCombobox<eTerminalart>() { Wert = eTerminalart.Handy, BezeichnungKey = "Combobox-Handy" },
                new DataCombobox<eTerminalart>() { Wert = eTerminalart.Tablet, BezeichnungKey = "Combobox-Tablet" }
                };
        }

    }
}
