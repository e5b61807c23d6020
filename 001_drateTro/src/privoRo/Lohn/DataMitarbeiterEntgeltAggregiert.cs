/*
 * Holds aggregated pay figures as a table: Spalten lists the value columns, each described by a
 * Kategorie and a Gruppe, and Monatswerte lists row objects that carry an employee number, an
 * assignment date, master data, leave and working-time figures and a Betrag array of amounts. The
 * outer class only holds the two lists. Nothing here fills them or checks that a row's Betrag
 * length matches Spalten.Count, so the code that builds the rows decides that pairing. Every
 * property of the nested column and row classes writes through SetProperty of the shared
 * BindableBase.
 */
namespace privoRo.Lohn {
    public class DataMitarbeiterEntgeltAggregiert : privoRo.Global.BindableBase {

        /// <summary>
        /// Both lists start empty rather than null, so callers can Add at once. Their public
        /// auto-property setters bypass SetProperty and can still replace either list, including
        /// with null.
        /// </summary>
        public DataMitarbeiterEntgeltAggregiert() {
            Monatswerte = new System.Collections.Generic.List<DataMonatswerte>();
            Spalten = new System.Collections.Generic.List<DataSpalte>();
        }

        public System.Collections.Generic.List<DataMonatswerte> Monatswerte { get; set; }
        public System.Collections.Generic.List<DataSpalte> Spalten { get; set; }


        #region Klassen

        /// <summary>
        /// Column descriptor whose only state is Kategorie and Gruppe.
        /// </summary>
        public class DataSpalte : privoRo.Global.BindableBase {

            /// <summary>
            /// Starts with a fresh DataLohnAggregationKategorie and an empty Gruppe, so neither is
            /// null after construction. The setters still accept null.
            /// </summary>
            public DataSpalte() {
                Kategorie = new DataLohnAggregationKategorie();
                Gruppe = "";
            }




            #region Variablen

            private DataLohnAggregationKategorie kategorie;
            private string gruppe;

            #endregion


            #region Properties

            public DataLohnAggregationKategorie Kategorie { get => kategorie; set => SetProperty(ref kategorie, value); }
            public string Gruppe { get => gruppe; set => SetProperty(ref gruppe, value); }


            #endregion




        }

        /// <summary>
        /// Row of figures for one employee. There is no parameterless constructor, so every place
        /// that creates a row must supply the column count.
        /// </summary>
        public class DataMonatswerte : privoRo.Global.BindableBase {
            /// <summary>
            /// Gives every string an empty value and every number zero, so a fresh row has no null
            /// text fields. Only the size of Betrag depends on the argument.
            /// </summary>
            public DataMonatswerte(int spalten) {
                Zuordnungsdatum = System.DateTime.MinValue;
                Mitarbeiternummer = 0;
                Familienname = "";
                Vorname = "";
                BetrieblichePersonalnummer = "";
                Abteilung = "";
                Abteilungsnummer = "";
                Mitarbeitergruppe = "";
                Mitarbeitergruppennnummer = 0;
                Kostenstelle = "";


                // Betrag gets one zeroed slot per requested column. For example, spalten = 5 gives
                // indices 0 to 4, 0 gives an empty array, and a negative count throws
                // OverflowException.
                Betrag = new decimal[spalten];

                UrlaubsanspruchLaufendesJahr = 0m;
                UrlaubsanspruchVorjahr = 0m;
                UrlaubstageGenommenMonat = 0m;
                UrlaubstageGenommenJahr = 0m;
                UrlaubstageRest = 0m;
                Arbeitszeit1 = 0m;
                Arbeitszeit2 = 0m;
                SollStunden = 0m;
                SollTage = 0m;
                Ausfallstunden = 0;
                Ausfalltage = 0;
                Vollzeitaequivalent = 0;

                Effektivkosten = 0;

                // Stundenlohn starts with ten zeroed slots whatever spalten is. Reading index 10
                // or higher throws IndexOutOfRangeException unless a larger array is assigned
                // later.
                Stundenlohn = new decimal[10];
                Alter = 0;

                Betriebszugehoerigkeit = 0;

                GruppennummerFibu = 0;
                Geschlecht = "";
                Berufsbezeichnung = "";
                ArbeitszeitWoche = 0;
                Personengruppenschluessel = "";

                StundenlohnBerechnet = 0;
                StundenlohnBerechnetFaktor = 0;
            }



            #region Variablen

            private System.DateTime _zuordnungsdatum;
            private int _mitarbeiternummer;
            private string _familienname;
            private string _vorname;
            private string _abteilungsnummer;
            private string _abteilung;
            private string _berufsbezeichnung;
            private int _mitarbeitergruppennnummer;
            private int _gruppennummerFibu;
            private string _mitarbeitergruppe;
            private string _kostenstelle;
            private decimal _vollzeitaequivalent;

            private string betrieblichePersonalnummer;
            private decimal urlaubsanspruchLaufendesJahr;
            private decimal urlaubsanspruchVorjahr;
            private decimal urlaubstageGenommenMonat;
            private decimal urlaubstageGenommenJahr;
            private decimal urlaubstageRest;
            /// <summary>
            /// This field backs the property ArbeitszeitWoche, even though the names differ.
            /// </summary>
            private decimal wochenArbeitszeit;
            private decimal stundenlohnBerechnet;
            private decimal stundenlohnBerechnetFaktor;

            private decimal arbeitszeit1;
            private decimal arbeitszeit2;
            private decimal ausfallstunden;
            private decimal ausfalltage;
            private decimal sollStunden;
            private decimal sollTage;
            private decimal alter;
            private string geschlecht;
            private string personengruppenschluessel;
            private decimal betriebszugehoerigkeit;

            private decimal effektivkosten;
            private decimal[] betrag;
            private decimal[] stundenlohn;

            #endregion




            #region Properties


            /// <summary>
            /// Jahr is computed from Zuordnungsdatum on every read and has no setter of its own.
            /// JsonIgnore keeps it out of Json.NET output, since it can be rebuilt from the date.
            /// On a fresh row, where the date is DateTime.MinValue, it reads 1.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public int Jahr { get { return Zuordnungsdatum.Year; } }
            /// <summary>
            /// Changing Zuordnungsdatum also changes what Jahr returns, but only the date's field
            /// is passed to SetProperty. Jahr gets no call of its own.
            /// </summary>
            public System.DateTime Zuordnungsdatum { get { return _zuordnungsdatum; } set => SetProperty(ref _zuordnungsdatum, value); }
            public int Mitarbeiternummer { get => _mitarbeiternummer; set => SetProperty(ref _mitarbeiternummer, value); }
            public string Familienname { get => _familienname; set => SetProperty(ref _familienname, value); }
            public string Vorname { get => _vorname; set => SetProperty(ref _vorname, value); }
            public string Abteilungsnummer { get => _abteilungsnummer; set => SetProperty(ref _abteilungsnummer, value); }
            public string Abteilung { get => _abteilung; set => SetProperty(ref _abteilung, value); }
            public string Berufsbezeichnung { get => _berufsbezeichnung; set => SetProperty(ref _berufsbezeichnung, value); }
            /// <summary>
            /// Mitarbeitergruppennnummer and GruppennummerFibu are ints starting at 0, while
            /// Abteilungsnummer is text starting empty.
            /// </summary>
            public int Mitarbeitergruppennnummer { get => _mitarbeitergruppennnummer; set => SetProperty(ref _mitarbeitergruppennnummer, value); }
            public int GruppennummerFibu { get => _gruppennummerFibu; set => SetProperty(ref _gruppennummerFibu, value); }
            public string Mitarbeitergruppe { get => _mitarbeitergruppe; set => SetProperty(ref _mitarbeitergruppe, value); }
            public string Kostenstelle { get => _kostenstelle; set => SetProperty(ref _kostenstelle, value); }

            public string BetrieblichePersonalnummer { get => betrieblichePersonalnummer; set => SetProperty(ref betrieblichePersonalnummer, value); }
            public decimal UrlaubsanspruchLaufendesJahr { get => urlaubsanspruchLaufendesJahr; set => SetProperty(ref urlaubsanspruchLaufendesJahr, value); }
            public decimal UrlaubsanspruchVorjahr { get => urlaubsanspruchVorjahr; set => SetProperty(ref urlaubsanspruchVorjahr, value); }
            public decimal UrlaubstageGenommenMonat { get => urlaubstageGenommenMonat; set => SetProperty(ref urlaubstageGenommenMonat, value); }
            public decimal UrlaubstageGenommenJahr { get => urlaubstageGenommenJahr; set => SetProperty(ref urlaubstageGenommenJahr, value); }
            public decimal UrlaubstageRest { get => urlaubstageRest; set => SetProperty(ref urlaubstageRest, value); }
            public decimal ArbeitszeitWoche { get => wochenArbeitszeit; set => SetProperty(ref wochenArbeitszeit, value); }

            public decimal StundenlohnBerechnet { get => stundenlohnBerechnet; set => SetProperty(ref stundenlohnBerechnet, value); }
            public decimal StundenlohnBerechnetFaktor { get => stundenlohnBerechnetFaktor; set => SetProperty(ref stundenlohnBerechnetFaktor, value); }

            public decimal Arbeitszeit1 { get => arbeitszeit1; set => SetProperty(ref arbeitszeit1, value); }
            public decimal Arbeitszeit2 { get => arbeitszeit2; set => SetProperty(ref arbeitszeit2, value); }
            public decimal Ausfallstunden { get => ausfallstunden; set => SetProperty(ref ausfallstunden, value); }
            public decimal Ausfalltage { get => ausfalltage; set => SetProperty(ref ausfalltage, value); }
            public decimal SollStunden { get => sollStunden; set => SetProperty(ref sollStunden, value); }
            public decimal SollTage { get => sollTage; set => SetProperty(ref sollTage, value); }
            public decimal Alter { get => alter; set => SetProperty(ref alter, value); }
            public string Geschlecht { get => geschlecht; set => SetProperty(ref geschlecht, value); }
            public string Personengruppenschluessel { get => personengruppenschluessel; set => SetProperty(ref personengruppenschluessel, value); }
            public decimal Betriebszugehoerigkeit { get => betriebszugehoerigkeit; set => SetProperty(ref betriebszugehoerigkeit, value); }

            public decimal Vollzeitaequivalent { get => _vollzeitaequivalent; set => SetProperty(ref _vollzeitaequivalent, value); }

            public decimal Effektivkosten { get => effektivkosten; set => SetProperty(ref effektivkosten, value); }
            /// <summary>
            /// SetProperty only sees a replacement of the whole array. Writing Betrag[i] changes
            /// the element in place and never reaches this setter.
            /// </summary>
            public decimal[] Betrag { get => betrag; set => SetProperty(ref betrag, value); }


            /// <summary>
            /// As with Betrag, element writes such as Stundenlohn[3] bypass the setter, and only
            /// assigning a new array goes through SetProperty.
            /// </summary>
            public decimal[] Stundenlohn { get => stundenlohn; set => SetProperty(ref stundenlohn, value); }



            #endregion


        }

        #endregion

    }
}
