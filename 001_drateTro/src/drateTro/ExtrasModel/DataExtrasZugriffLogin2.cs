using privoRo.Global;

namespace drateTro.ExtrasModel
{
    /// <summary>Klasse zur Darstellung der Zugriffslogins</summary>
    public class DataExtrasZugriffLogin2 : IGridViewRowColor
    {
        /// <summary>Konstruktor</summary>
        public DataExtrasZugriffLogin2()
        {
            // Vorbelegung der Properties
            this.InternetMandantMitarbeiterLfdNr = 0;
            // Strings start empty instead of null so the Excel export and display never meet null
            // values.
            this.MitarbeiterKurzname = "";
            this.Mitarbeiternummer = 0;
            this.ExcelNachname = "";
            this.ExcelVorname = "";
            this.ExcelFunktelefon = "";
            this.ExcelEmail = "";
        }

        /// <summary>Property stellt einen Integer dar</summary>
        public int InternetMandantMitarbeiterLfdNr { get; set; }

        /// <summary>Property stellt einen String dar</summary>
        public string MitarbeiterKurzname { get; set; }

        /// <summary>Property stellt einen Integer dar</summary>
        public int Mitarbeiternummer { get; set; }

        /// <summary>Property stellt einen String dar</summary>
        public string ExcelNachname { get; set; }

        /// <summary>Property stellt einen String dar</summary>
        public string ExcelVorname { get; set; }

        /// <summary>Property stellt einen String dar</summary>
        public string ExcelFunktelefon { get; set; }

        public string ExcelEmail { get; set; }

        /// <summary>Property stellt die Hintergrundfarbe zum Darstellen bei Textfarbe schwarz</summary>
        public MyGlobalEnums.eColor RowBackground { get; set; }
    }
}
