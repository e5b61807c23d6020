/*
 * Describes one function-matrix group record: keys to a team, a Mandant and a Mandant group, a
 * number, an assignment kind, a special-function setting, and selection and delete-icon state for
 * the UI. Inherited Bezeichnung data is reset through ClearBezeichnung and copied through the base
 * CopyFrom, while this class handles its own fields. The constructor runs Clear, so a new instance
 * starts with zero keys, Teams, Keine, false flags and the "blank16" icon name. The list overload
 * of CopyFrom reduces to the single-item overload or to Clear.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixGruppe : BindableBaseBezeichnung, IImageDelete
    {
        private string _imageDelete = "blank16";
        /// <summary>
        /// DefaultValue together with DefaultValueHandling.Include makes Newtonsoft.Json write
        /// ImageDelete even when it equals "blank16", so the value appears in the JSON instead of
        /// being omitted as a default.
        /// </summary>
        [System.ComponentModel.DefaultValue("blank16")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }

        /// <summary>
        /// The members are pinned to 0 and 1, so their numeric form stays the same if they are
        /// reordered; Teams (0) is also what an unset field and Clear produce.
        /// </summary>
        public enum eArtZuordnung
        {
            Teams = 0,
            EinTeam = 1
        }

        private eArtZuordnung _artZuordnung;
        public eArtZuordnung ArtZuordnung
        {
            get
            {
                return _artZuordnung;
            }
            set
            {
                SetProperty(ref _artZuordnung, value);
            }
        }

        public enum eSonderfunktion
        {
            Keine,
            Vorgesetzter
        }
        public enum eSonderfunktionGruppenzuordnung
        {
            EigenerMitarbeiter,
            AlleMitarbeiter,
            FunktionsmatrixGruppe
        }
        private eSonderfunktion _sonderfunktion;
        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { SetProperty(ref _sonderfunktion, value); }
        }
        /// <summary>
        /// Builds a new two-entry list on every read, pairing each eSonderfunktion value with a
        /// text key for a combo box. Because each read returns a fresh list, a caller may change it
        /// without affecting later reads.
        /// </summary>
        [JsonIgnore]
        static public List<DataCombobox<eSonderfunktion>> TableSonderfunktion
        {
            get
            {
                var list = new List<DataCombobox<eSonderfunktion>>
                {
                    new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.Vorgesetzter, BezeichnungKey = "Combobox-Vorgesetzter" }
                };
                return list;
            }
        }
        private int _bridalorFunktionsmatrixGruppeLfdNr;
        public int BridalorFunktionsmatrixGruppeLfdNr
        {
            get { return _bridalorFunktionsmatrixGruppeLfdNr; }
            set
            {
                SetProperty(ref _bridalorFunktionsmatrixGruppeLfdNr, value);
            }
        }

        private int _fkBridalorFunktionsmatrixTeamGlobalLfdNr;
        public int FkBridalorFunktionsmatrixTeamGlobalLfdNr
        {
            get { return _fkBridalorFunktionsmatrixTeamGlobalLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixTeamGlobalLfdNr, value);
            }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }
        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            }
        }

        private int _nummer;
        public int Nummer
        {
            get { return _nummer; }
            set
            {
                SetProperty(ref _nummer, value);
            }
        }

        private bool _isGueltigFuerMandantengruppe = false;
        public bool IsGueltigFuerMandantengruppe
        {
            get { return _isGueltigFuerMandantengruppe; }
            set
            {
                SetProperty(ref _isGueltigFuerMandantengruppe, value);
            }
        }
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }
        public DataLohnBridalorFunktionsmatrixGruppe()
        {
            Clear();
        }

        /// <summary>
        /// Calls ClearBezeichnung first so the inherited part is reset together with these fields.
        /// The resulting values match the field initializers; for example, ImageDelete returns to
        /// "blank16" rather than to an empty string.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            BridalorFunktionsmatrixGruppeLfdNr = 0;
            FkBridalorFunktionsmatrixTeamGlobalLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ImageDelete = "blank16";
            Nummer = 0;
            ArtZuordnung = eArtZuordnung.Teams;
            Sonderfunktion = eSonderfunktion.Keine;
            IsGueltigFuerMandantengruppe = false;
            IsSelected = false;
        }
        /// <summary>
        /// A null source clears this instance instead of throwing. Otherwise base.CopyFrom copies
        /// the inherited part first, and then each own field is copied, including UI state such as
        /// IsSelected and ImageDelete.
        /// </summary>
        public void CopyFrom(DataLohnBridalorFunktionsmatrixGruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            BridalorFunktionsmatrixGruppeLfdNr = source.BridalorFunktionsmatrixGruppeLfdNr;
            FkBridalorFunktionsmatrixTeamGlobalLfdNr = source.FkBridalorFunktionsmatrixTeamGlobalLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ImageDelete = source.ImageDelete;
            Nummer = source.Nummer;
            ArtZuordnung = source.ArtZuordnung;
            Sonderfunktion = source.Sonderfunktion;
            IsGueltigFuerMandantengruppe = source.IsGueltigFuerMandantengruppe;
            IsSelected = source.IsSelected;
        }

        /// <summary>
        /// Copies only liste[0]; a null or empty list clears this instance.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixGruppe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
    }
}
