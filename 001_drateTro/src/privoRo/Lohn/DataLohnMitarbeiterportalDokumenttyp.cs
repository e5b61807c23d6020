using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    /// <summary>
    /// Frei konfigurierbare Dokumententypen fï¿½r das Mitarbeiterportal
    /// </summary>
    public class DataLohnMitarbeiterportalDokumenttyp : BindableBase
    {
        private int lohnMitarbeiterportalDokumenttypLfdNr;
        /// <summary>
        /// Laufende Nummer des Dokumententyps
        /// </summary>
        public int LohnMitarbeiterportalDokumenttypLfdNr
        {
            get { return lohnMitarbeiterportalDokumenttypLfdNr; }
            set { SetProperty(ref lohnMitarbeiterportalDokumenttypLfdNr, value); }
        }

        private int fkLohnPersonalakteStichwortPostartLfdNr;
        /// <summary>
        /// In Abhï¿½ngigkeit zum Feld 'ArtZuordnung'.
        /// 
        /// Wenn 'ArtZuordnung==Stichwort', dann wird der Dokumententyp (= Dokumentenklasse) anhand der hier ï¿½bergebenen 
        /// Stichwort-laufende-Nummer generiert.
        /// 
        /// In diesem Fall muss im Feld 'FkPostartLfdNr' der Wert '0' stehen.
        /// </summary>
        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }

        private int fkPostartLfdNr;
        /// <summary>
        /// In Abhï¿½ngigkeit zum Feld 'ArtZuordnung'. 
        /// 
        /// Wenn 'ArtZuordnung==Postart', dann wird der Dokumententyp (= Dokumentenklasse) anhand der hier ï¿½bergebenen 
        /// Postart-laufende-Nummer generiert.
        /// 
        /// In diesem Fall muss im Feld 'FkLohnPersonalakteStichwortPostartLfdNr' der Wert '0' stehen.
        /// </summary>
        public int FkPostartLfdNr
        {
            get { return fkPostartLfdNr; }
            set { SetProperty(ref fkPostartLfdNr, value); }
        }

        private string zusatzinformationLohnauswertungstyp;
        /// <summary>
        /// Enthï¿½lt die Lohnauswertungstypen (identisch zum Lohnauswertungstypen in der Tabelle 'Lohnauswertungstemplate'
        /// </summary>
        public string ZusatzinformationLohnauswertungstyp
        {
            get { return zusatzinformationLohnauswertungstyp; }
            set { SetProperty(ref zusatzinformationLohnauswertungstyp, value); }
        }

        /// <summary>
        /// ArtZuordnung decides which of the two foreign keys below carries the document type. The
        /// other key is expected to stay 0.
        /// </summary>
        private eArtZuordnung artZuordnung;
        /// <summary>
        /// Art der Zuordnung des Dokumententyps
        /// <list type="table">
        ///    <listheader>
        ///        <term>Wert</term>
        ///        <description>Beschreibung</description>
        ///    </listheader>
        ///    <item>
        ///        <term>Unbekannt</term>
        ///        <description>Unbekannte Zuordnung (Artzuordnung nicht festgelegt)</description>
        ///    </item>
        ///    <item>
        ///        <term>Postart</term>
        ///        <description>Der Dokumententyp wird über die Postart definiert</description>
        ///    </item>
        ///    <item>
        ///        <term>Stichwort</term>
        ///        <description>Der Dokumententyp wird über das Stichwort definiert</description>
        ///    </item>
        /// </list>
        /// </summary>
        public enum eArtZuordnung
        {
            /// <summary>
            /// The values are explicit, so renaming or reordering members does not change their
            /// numbers. 0 is also the default of an unassigned enum field, so an unset value reads
            /// as Unbekannt.
            /// </summary>
            Unbekannt = 0,
            Postart = 1,
            Stichwort = 2,
        }

        public eArtZuordnung ArtZuordnung
        {
            get { return artZuordnung; }
            set { SetProperty(ref artZuordnung, value); }
        }

        /// <summary>
        /// Unlike the group class, this is a plain stored value. It is not derived from the current
        /// language at read time.
        /// </summary>
        private string bezeichnungGlobal;
        /// <summary>
        /// Ï¿½bergabe der Bezeichnung durch die Stichwort- oder Postartdefinition.
        /// 
        /// Die Bezeichnung in der Stichwort- oder Postartdefinition wird Sprachabhï¿½ngig anhand des Sprachcodes verwendet (z.B. Deutsch, Englisch).
        /// </summary>
        public string BezeichnungGlobal
        {
            get { return bezeichnungGlobal; }
            set { SetProperty(ref bezeichnungGlobal, value); }
        }


        private bool isMitarbeiterportalDauerakte;
        /// <summary>
        /// Gibt an, ob die Stichwörter aus dieser Kategorie in der persönlichen Akte in der Dauerakte abgelegt werden sollen
        /// </summary>
        public bool IsMitarbeiterportalDauerakte
        {
            get { return isMitarbeiterportalDauerakte; }
            set { SetProperty(ref isMitarbeiterportalDauerakte, value); }
        }

        /// <summary>
        /// The strings start as "" rather than null. Both foreign keys start at 0 and ArtZuordnung
        /// at Unbekannt, so a new instance references neither a mail category nor a keyword until
        /// one is assigned.
        /// </summary>
        public DataLohnMitarbeiterportalDokumenttyp()
        {
            LohnMitarbeiterportalDokumenttypLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            FkPostartLfdNr = 0;
            ZusatzinformationLohnauswertungstyp = "";
            ArtZuordnung = eArtZuordnung.Unbekannt;
            BezeichnungGlobal = "";
            IsMitarbeiterportalDauerakte = false;
        }
    }
}
