/*
 * Holds the settings of one time-recording setup as a bindable data object: integer keys, four
 * text settings, a code, four transfer flags and a list of grouping entries. The constructor calls
 * Clear to set the defaults, and CopyFrom overwrites every field from another instance or from the
 * head of a list, so one object can be reused across loads instead of being replaced. Every setter
 * passes through the inherited SetProperty, and ClearBezeichnung and base.CopyFrom handle the
 * inherited description part.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammModell: BindableBaseBezeichnung
	{
        /// <summary>
        /// Ten grouping slots whose underlying values run from 0 to 9, one less than the two-digit
        /// number in each name, so Gruppierung01 is 0 and Gruppierung10 is 9; it types the entries
        /// of TableGruppierungen.
        /// </summary>
        public enum eBeschriftungGruppierung : int
        {
            Gruppierung01 = 0,
            Gruppierung02 = 1,
            Gruppierung03 = 2,
            Gruppierung04 = 3,
            Gruppierung05 = 4,
            Gruppierung06 = 5,
            Gruppierung07 = 6,
            Gruppierung08 = 7,
            Gruppierung09 = 8,
            Gruppierung10 = 9,
        }

        private int _zeiterfassungStammModellLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _code;

        /// <summary>
        /// These four text settings start as empty strings and Clear sets them to empty strings
        /// again, so after construction none of them is null until something assigns null.
        /// </summary>
        private string _namespaceZeiterfassungsserver = "";
        private string _exportverzeichnis = "";
        private string _ipZeiterfassungsserver = "";
        private string _prefixDatenklassen = "";

        private bool _isPersonengruppeUebergeben;
        private bool _isAbteilungUebergeben;
        private bool _isKostenstelleUebergeben;
        private bool _isEntlohnungUebergeben;

        public DataZeiterfassungStammModell()
        {
            // The list must exist before Clear runs, because Clear empties it and would throw a
            // NullReferenceException on a null list.
            TableGruppierungen = new List<DataCombobox<eBeschriftungGruppierung>>();
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            ZeiterfassungStammModellLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            NamespaceZeiterfassungsserver = "";
            Exportverzeichnis = "";
            IpZeiterfassungsserver = "";
            PrefixDatenklassen = "";
            Code = "";
            IsPersonengruppeUebergeben = false;
            IsAbteilungUebergeben = false;
            IsKostenstelleUebergeben = false;
            IsEntlohnungUebergeben = false;
            TableGruppierungen.Clear();
        }

        /// <summary>
        /// Copies field by field; a null source does not throw but resets this instance through
        /// Clear.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammModell source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            ZeiterfassungStammModellLfdNr = source.ZeiterfassungStammModellLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            NamespaceZeiterfassungsserver = source.NamespaceZeiterfassungsserver;
            Exportverzeichnis = source.Exportverzeichnis;
            IpZeiterfassungsserver = source.IpZeiterfassungsserver;
            Code = source.Code;
            PrefixDatenklassen = source.PrefixDatenklassen;
            IsPersonengruppeUebergeben = source.IsPersonengruppeUebergeben;
            IsAbteilungUebergeben = source.IsAbteilungUebergeben;
            IsKostenstelleUebergeben = source.IsKostenstelleUebergeben;
            IsEntlohnungUebergeben = source.IsEntlohnungUebergeben;
            // The own list is emptied and refilled with the source's elements, so both lists then
            // hold the same entries but stay separate list objects, and adding to one later does
            // not change the other.
            TableGruppierungen.Clear();
            TableGruppierungen.AddRange(source.TableGruppierungen);
        }

        /// <summary>
        /// Uses only the first element, so a list of three records copies liste[0] and ignores the
        /// rest; a null or empty list clears this instance by default, while isClearOnEmpty false
        /// leaves the current values untouched.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungStammModell> liste, bool isClearOnEmpty = true)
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

        public int ZeiterfassungStammModellLfdNr
        {
            get => _zeiterfassungStammModellLfdNr;

            set => SetProperty(ref _zeiterfassungStammModellLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;

            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public string NamespaceZeiterfassungsserver
        {
            get => _namespaceZeiterfassungsserver;

            set => SetProperty(ref _namespaceZeiterfassungsserver, value);
        }

        public string Exportverzeichnis
        {
            get => _exportverzeichnis;

            set => SetProperty(ref _exportverzeichnis, value);
        }

        public string IpZeiterfassungsserver
        {
            get => _ipZeiterfassungsserver;

            set => SetProperty(ref _ipZeiterfassungsserver, value);
        }

        public string PrefixDatenklassen
        {
            get => _prefixDatenklassen;

            set => SetProperty(ref _prefixDatenklassen, value);
        }

        public string Code
        {
            get => _code;

            set => SetProperty(ref _code, value);
        }

        public bool IsPersonengruppeUebergeben
        {
            get => _isPersonengruppeUebergeben;

            set => SetProperty(ref _isPersonengruppeUebergeben, value);
        }

        public bool IsAbteilungUebergeben
        {
            get => _isAbteilungUebergeben;

            set => SetProperty(ref _isAbteilungUebergeben, value);
        }

        public bool IsKostenstelleUebergeben
        {
            get => _isKostenstelleUebergeben;

            set => SetProperty(ref _isKostenstelleUebergeben, value);
        }

        public bool IsEntlohnungUebergeben
        {
            get => _isEntlohnungUebergeben;

            set => SetProperty(ref _isEntlohnungUebergeben, value);
        }

        /// <summary>
        /// Auto-property with a public setter; Clear and CopyFrom call methods on it, so it has to
        /// stay non-null.
        /// </summary>
        public List<DataCombobox<eBeschriftungGruppierung>> TableGruppierungen { get; set; }

    }
}
