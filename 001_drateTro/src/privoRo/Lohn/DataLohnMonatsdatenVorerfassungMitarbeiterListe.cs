/*
 * One row of the employee grid. An employee contributes several rows (see ArtZeile), and only the
 * row flagged IsFirstEntryEmployee shows the name and number through ColumnMitarbeitername and
 * ColumnMitarbeiternummer. Every other row of that employee returns "" there. Setters of the
 * inputs to those computed columns raise change notifications for them, but only when SetProperty
 * reports an actual change. Reihenfolge, Bezeichnung, WertFormatiert and the status image describe
 * the row's own content.
 */
using System;
using privoRo.Global;

namespace privoRo.Lohn
{
    // Daten, die in einer Zeile des Grids für die Mitarbeiter dargestellt werden
    public class DataLohnMonatsdatenVorerfassungMitarbeiterListe : BindableBase
    {
        /// <summary>
        /// Names start as "" so ColumnMitarbeitername can call Trim on Familienname. IsRowVisible
        /// starts false, so a new row is hidden until it is switched on.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterListe()
        {
            InternetMandantMitarbeiterLfdNr = 0;
            Id = Guid.Empty;
            Mitarbeiternummer = "";
            Familienname = "";
            Vorname = "";
            IsRowVisible = false;
            IsFirstEntryEmployee = false;
            Bezeichnung = "";
            WertFormatiert = "";
            Reihenfolge = 0;
            ImageNameFeldStatus = "";
            IsWertFormatiertAlignRight = false;
            ArtZeile = eArtZeile.Unbekannt;
        }

        #region Properties
        int internetMandantMitarbeiterLfdNr;
        bool isFirstEntryEmployee;
        string mitarbeiternummer;
        string familienname;
        string vorname;
        bool isRowVisible;
        Guid id;
        string bezeichnung;
        bool isWertFormatiertAlignRight;
        string imageNameFeldStatus;
        int reihenfolge;
        string wertFormatiert;
        eArtZeile artZeile;
        public int InternetMandantMitarbeiterLfdNr { get { return internetMandantMitarbeiterLfdNr; } set { SetProperty(ref internetMandantMitarbeiterLfdNr, value); } }
                        
        public bool IsFirstEntryEmployee
        {
            get { return isFirstEntryEmployee; }
            set 
            { 
                // SetProperty's bool result gates the extra notifications, so setting the same
                // value again raises nothing. Both computed columns depend on this flag, so both
                // are announced.
                if (SetProperty(ref isFirstEntryEmployee, value))
                {
                    OnPropertyChanged(nameof(ColumnMitarbeitername));
                    OnPropertyChanged(nameof(ColumnMitarbeiternummer));
                }
            }
        }     // Im Prinzip nur ein Konstrukt, damit nur beim ersten Eintrag Informationen für den jeweiligen Mitarbeiter getriggert werden
        public string Mitarbeiternummer
        {
            get { return mitarbeiternummer; }
            set
            {
                // Only the number column depends on Mitarbeiternummer, so only that column is
                // announced.
                if (SetProperty(ref mitarbeiternummer, value))
                {
                    OnPropertyChanged(nameof(ColumnMitarbeiternummer));
                }
            }
        }    // Im Prinzip kann die Personalnummer hier zugewiesen werden oder in eigener Spalte. Vorgabe Mitarbeiternummer, Umstieg Betrieblichepersonalnummer zunächst NICHT in Dialog möglich
        public string Familienname
        {
            get { return familienname; }
            set
            {
                // Familienname and Vorname both feed ColumnMitarbeitername, so each announces only
                // that column.
                if (SetProperty(ref familienname, value))
                {
                    OnPropertyChanged(nameof(ColumnMitarbeitername));
                }
            }
        }
        public string Vorname
        {
            get { return vorname; }
            set
            {
                if (SetProperty(ref vorname, value))
                {
                    OnPropertyChanged(nameof(ColumnMitarbeitername));
                }
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public string ColumnMitarbeitername { get { return IsFirstEntryEmployee ? $"{Familienname.Trim()}, {Vorname}" : ""; } set { } }
        [Newtonsoft.Json.JsonIgnore]
        public string ColumnMitarbeiternummer { get { return IsFirstEntryEmployee ? Mitarbeiternummer : ""; } set {  } }
        public bool IsRowVisible { get { return isRowVisible; } set { SetProperty(ref isRowVisible, value); } }       // Im Grid werden alle Einträge je Mitarbeiter hinzugefügt.

        /// <summary>
        /// Guid.Empty means no Id has been assigned yet.
        /// </summary>
        public Guid Id { get { return id; } set { SetProperty(ref id, value); } }
        public string Bezeichnung { get { return bezeichnung; } set { SetProperty(ref bezeichnung, value); } }                                      
        public bool IsWertFormatiertAlignRight { get { return isWertFormatiertAlignRight; } set { SetProperty(ref isWertFormatiertAlignRight, value); } }
        public string ImageNameFeldStatus { get { return imageNameFeldStatus; } set { SetProperty(ref imageNameFeldStatus, value); } }
        /// <summary>
        /// Reihenfolge holds an int order value for the row, starting at 0.
        /// </summary>
        public int Reihenfolge { get { return reihenfolge; } set { SetProperty(ref reihenfolge, value); } }
        public string WertFormatiert { get { return wertFormatiert; } set { SetProperty(ref wertFormatiert, value); } }
        public eArtZeile ArtZeile { get { return artZeile; } set { SetProperty(ref artZeile, value); } }
        #endregion

        /// <summary>
        /// This enum identifies the kind of row. Unbekannt is the value the constructor sets.
        /// </summary>
        public enum eArtZeile
        {
            Unbekannt,
            Mitarbeiter,
            Monatsdaten,
            Hinweis,
            Datei
        }
    }
}
