/*
 * Holds a list of employees for a calendar view, each with name data, two numeric identifiers and
 * a fixed array of 366 DataFehlzeitenKalenderTag day entries. The outer CopyFrom shares its
 * source's employee objects, while the employee-level CopyFrom copies day by day into day objects
 * this instance already owns. Kurzname builds a display string from the name fields and number and
 * is excluded from JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
    {
    /// <summary>
    /// Mitarbeiter mit Fehlzeiten als Kalender
    /// </summary>
    public class DataFehlzeitenKalenderMitarbeiter : BindableBase
        {
        public DataFehlzeitenKalenderMitarbeiter()
            {
            Mitarbeiter = new List<DataFehlzeitenMitarbeiter>();

            this.Clear();
            }

        public void Clear()
            {
            this.Mitarbeiter.Clear();
            }

        public void CopyFrom(DataFehlzeitenKalenderMitarbeiter source)
            {
            if (source == null)
                {
                Clear();
                return;
                }

            Mitarbeiter.Clear();
            // Adds the same DataFehlzeitenMitarbeiter references that source holds, so the two
            // calendar objects share employee entries instead of holding copies.
            Mitarbeiter.AddRange(source.Mitarbeiter);
            }

        public List<DataFehlzeitenMitarbeiter> Mitarbeiter { get; set; }

        public class DataFehlzeitenMitarbeiter : BindableBase
            {
            public DataFehlzeitenMitarbeiter()
                {
                // Every employee gets 366 day objects up front, and the array is filled before
                // Clear runs because Clear calls Clear on each element.
                Tage = new DataFehlzeitenKalenderTag[366];
                for (int i = 0; i < Tage.Length; i++)
                    {
                    Tage[i] = new DataFehlzeitenKalenderTag();
                    }

                this.Clear();
                }

            public void Clear()
                {
                Familienname = "";
                Vorname = "";
                InternetMandantLohnMitarbeiterLfdNr = 0;
                Mitarbeiternummer = 0;

                foreach (var tag in Tage)
                    {
                    tag.Clear();
                    }
                }

            public void CopyFrom(DataFehlzeitenMitarbeiter source)
                {
                if (source == null)
                    {
                    Clear();
                    return;
                    }

                Familienname = source.Familienname;
                Vorname = source.Vorname;
                InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;
                Mitarbeiternummer = source.Mitarbeiternummer;

                // The loop is fixed at 366 rather than Tage.Length, so both this array and
                // source.Tage need at least 366 entries; each target day keeps its identity and
                // takes the source day's values through its own CopyFrom.
                for (int i = 0; i < 366; i++)
                    {
                    this.Tage[i].CopyFrom(source.Tage[i]);
                    }
                }

            public int InternetMandantLohnMitarbeiterLfdNr
                {
                get { return _internetMandantLohnMitarbeiterLfdNr; }
                set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value); }
                }
            int _internetMandantLohnMitarbeiterLfdNr;

            public string Familienname
                {
                get { return _familienname; }
                // Familienname, Vorname and Mitarbeiternummer each pass Kurzname to SetPropertyEx
                // because the computed name reads all three.
                set { SetPropertyEx(ref _familienname, value, nameof(Kurzname)); }
                }
            string _familienname = "";

            public string Vorname
                {
                get { return _vorname; }
                set { SetPropertyEx(ref _vorname, value, nameof(Kurzname)); }
                }
            string _vorname = "";

            public int Mitarbeiternummer
                {
                get { return _mitarbeiternummer; }
                set { SetPropertyEx(ref _mitarbeiternummer, value, nameof(Kurzname)); }
                }
            int _mitarbeiternummer;

            /// <summary>
            /// Left out of Newtonsoft.Json serialization because it has no setter and is rebuilt
            /// from other properties.
            /// </summary>
            [JsonIgnore]
            public string Kurzname
                {
                // Both name parts are trimmed and must not be null: Familienname " Muster ",
                // Vorname "Eva" and Mitarbeiternummer 42 give "Muster, Eva (42)".
                get { return this.Familienname.Trim() + ", " + this.Vorname.Trim() + " (" + Mitarbeiternummer.ToString() + ")"; }
                }

            public DataFehlzeitenKalenderTag[] Tage { get; set; }
            }
        }
    }
