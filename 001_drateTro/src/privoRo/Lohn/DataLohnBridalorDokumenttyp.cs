/*
 * Describes a document type as a bindable record: its own number, links to a post type by number
 * and by Guid, texts, a kind of assignment and two flags. The constructor alone sets the starting
 * state, because the class has no Clear or CopyFrom. A reset therefore means creating a new
 * object. IsZugriffSteuerberater starts as true, while all other values start empty, zero or
 * false.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;

namespace privoRo.Lohn
{
    public class DataLohnBridalorDokumenttyp: BindableBase
    {
        #region Constructors
        /// <summary>
        /// Tells how the document type is assigned. Unbekannt is 0, so it is also what a default
        /// enum value holds before the constructor sets it.
        /// </summary>
        public enum eArtZuordnung
        {
            Unbekannt=0,
            Postart=1,
            Stichwort=2
        }

        /// <summary>
        /// Sets every property through its setter rather than through field initializers. The
        /// string fields already start as "", so their assignments here only repeat that value.
        /// </summary>
        public DataLohnBridalorDokumenttyp()
        {
            #region Initializing data for in memory things
            this.BridalorDokumenttypLfdNr = 0;
            this.FkLohnPersonalakteStichwortPostartLfdNr = 0;
            this.FkPostartLfdNr = 0;
            // Guid.Empty is the all-zero Guid, set as the start value before a real post type id
            // is assigned.
            this.PostartId = Guid.Empty;
            this.ZusatzinformationLohnauswertungstyp = "";
            this.ArtZuordnung = eArtZuordnung.Unbekannt;
            this.BezeichnungGlobal = "";
            this.IsMitMitarbeiternummer = false;
            // This flag is the one value that starts as true; other records in this namespace
            // reset their own IsZugriffSteuerberater to false.
            this.IsZugriffSteuerberater = true;           
            #endregion
        }
        #endregion
        #region Properties
        int _bridalorDokumenttypLfdNr;
        public int BridalorDokumenttypLfdNr
        {
            get { return _bridalorDokumenttypLfdNr; }
            set { SetProperty(ref _bridalorDokumenttypLfdNr, value); }
        }

        int _fkLohnPersonalakteStichwortPostartLfdNr;
        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return _fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }

        int _fkPostartLfdNr;
        public int FkPostartLfdNr
        {
            get { return _fkPostartLfdNr; }
            set { SetProperty(ref _fkPostartLfdNr, value); }
        }

        Guid _postartId;
        public Guid PostartId
        {
            get { return _postartId; }
            set { SetProperty(ref _postartId, value); }
        }

        string _zusatzinformationLohnauswertungstyp = "";
        public string ZusatzinformationLohnauswertungstyp
        {
            get { return _zusatzinformationLohnauswertungstyp; }
            set { SetProperty(ref _zusatzinformationLohnauswertungstyp, value); }
        }
        eArtZuordnung _artZuordnung;
        public eArtZuordnung ArtZuordnung
        {
            get { return _artZuordnung; }
            set { SetProperty(ref _artZuordnung, value); }
        }

        string _bezeichnungGlobal = "";
        public string BezeichnungGlobal
        {
            get { return _bezeichnungGlobal; }
            set { SetProperty(ref _bezeichnungGlobal, value); }
        }

        bool _isMitMitarbeiternummer;
        public bool IsMitMitarbeiternummer
        {
            get { return _isMitMitarbeiternummer; }
            set { SetProperty(ref _isMitMitarbeiternummer, value); }
        }

        bool _isZugriffSteuerberater;
        public bool IsZugriffSteuerberater
        {
            get { return _isZugriffSteuerberater; }
            set { SetProperty(ref _isZugriffSteuerberater, value); }
        }
        #endregion
    }
}
