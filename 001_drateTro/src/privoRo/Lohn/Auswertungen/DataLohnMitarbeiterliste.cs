/*
 * Plain data holders for an employee-list evaluation. DataLohnMitarbeiterlisteFehlzeiten is one
 * row naming an employee and an absence with its date range.
 * DataLohnMitarbeiterlisteLohnabweichung groups a Kategorie string array with a list of rows, and
 * each row carries employee identity plus decimal arrays for previous months, the month and the
 * deviation.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnMitarbeiterlisteFehlzeiten
    {
        /// <summary>
        /// Sets every string to "" and every date to DateTime.MinValue, so no property is null
        /// after construction and unset dates compare equal to DateTime.MinValue.
        /// </summary>
        public DataLohnMitarbeiterlisteFehlzeiten()
        {
            Mitarbeiternummer = 0;
            BetrieblichePersonalnummer = "";
            Familienname = "";
            Vorname = "";
            Geburtsdatum = DateTime.MinValue;
            GeburtsdatumKind = DateTime.MinValue;
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            BezeichnungFehlzeit = "";
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            InternetMandantLohnMitarbeiterLfdNr = 0;
        }

        #region Daten
        public string Vorname { get; set; }
        public string Familienname { get; set; }
        public int Mitarbeiternummer { get; set; }
        public string BetrieblichePersonalnummer { get; set; }
        public DateTime Eintritt { get; set; }
        public DateTime Austritt { get; set; }
        public DateTime Geburtsdatum { get; set; }
        public DateTime GeburtsdatumKind { get; set; }
        public string BezeichnungFehlzeit { get; set; }
        public DateTime DatumVon { get; set; }
        public DateTime DatumBis { get; set; }
        public int InternetMandantLohnMitarbeiterLfdNr { get; set; }
        #endregion
    }

    public class DataLohnMitarbeiterlisteLohnabweichung
    {
        public DataLohnMitarbeiterlisteLohnabweichung()
        {
            // Only Zeilen is created here, as an empty list; Kategorie stays null until assigned,
            // so readers must check it before indexing.
            Zeilen = new List<DataLohnMitarbeiterlisteLohnabweichungZeile>();
        }

        #region Daten
        public string[] Kategorie { get; set; }
        public List<DataLohnMitarbeiterlisteLohnabweichungZeile> Zeilen { get; set; }

        public class DataLohnMitarbeiterlisteLohnabweichungZeile
        { 
            /// <summary>
            /// The constructor fills identity fields only. BetragVormonate, BetragMonat, Abweichung
            /// and ImageAbweichung are not allocated and stay null until a caller assigns arrays.
            /// </summary>
            public DataLohnMitarbeiterlisteLohnabweichungZeile()
            {
                InternetMandantLohnMitarbeiterLfdNr = 0;
                Mitarbeiternummer = 0;
                BetrieblichePersonalnummer = "";
                Familienname = "";
                Vorname = "";
                Abteilung = "";
            }

            public int InternetMandantLohnMitarbeiterLfdNr { get; set; }
            public string Vorname { get; set; }
            public string Familienname { get; set; }
            public string Abteilung { get; set; }
            public int Mitarbeiternummer { get; set; }
            public string BetrieblichePersonalnummer { get; set; }
            public decimal[] BetragVormonate { get; set; }
            public decimal[] BetragMonat { get; set; }
            public decimal[] Abweichung { get; set; }
            public string[] ImageAbweichung { get; set; }
        }

        #endregion
    }
}
