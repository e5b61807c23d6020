/*
 * Describes one row of a filter table for picking employees: an assignment kind from
 * eArtZuordnung, a label, a string and an int value, and two lists of numbers. The scalar members
 * are properties written through SetProperty, while the two lists are public fields the
 * constructor creates empty. TableFilterAlleMitarbeiter supplies a starting table with only the
 * catch-all row.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    /// Tabellenzeile für Filter-Möglichkeiten bei der Auswahl von Mitarbeiter- Lastschriftwerten im LOHN
    /// </summary>
    public class DataLohnMitarbeiterFilterZeile : BindableBase
    {
        public enum eArtZuordnung
        {
            /// <summary>
            /// Alle is 0, the enum's default value, so a new row starts in the catch-all kind.
            /// </summary>
            Alle = 0,
            DatevMitarbeitergruppe = 1,
            DatevAbteilung = 2,
            DatevGruppe1 = 3,
            DatevGruppe2 = 4,
            Mitarbeiter = 5,
        }

        private eArtZuordnung artZuordnung;
        private string bezeichnung;
        private string wertString;
        private int wertInt;

        public List<int> Mitarbeiternummer;
        public List<int> InternetMandantMitarbeiterLfdNr;

        public DataLohnMitarbeiterFilterZeile()
        {
            ArtZuordnung = eArtZuordnung.Alle;
            Bezeichnung = "";
            WertInt = 0;
            WertString = "";

            Mitarbeiternummer = new List<int>();
            InternetMandantMitarbeiterLfdNr = new List<int>();
        }


        public eArtZuordnung ArtZuordnung
        {
            get { return artZuordnung; }
            set { SetProperty(ref artZuordnung, value); }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { SetProperty(ref bezeichnung, value); }
        }
        public string WertString
        {
            get { return wertString; }
            set { SetProperty(ref wertString, value); }
        }
        public int WertInt
        {
            get { return wertInt; }
            set { SetProperty(ref wertInt, value); }
        }

        public static List<DataLohnMitarbeiterFilterZeile> TableFilterAlleMitarbeiter
        {
            get
            {
                // A new list and row are built on each read, so adding rows to the result does not
                // change what the next read returns.
                return new List<DataLohnMitarbeiterFilterZeile> {
                        new DataLohnMitarbeiterFilterZeile { ArtZuordnung = eArtZuordnung.Alle, Bezeichnung = "alle Mitarbeiter" },
                    };
            }
        }
    }
}
