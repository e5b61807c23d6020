/*
 * Holds one day-tag record on top of BindableBaseBezeichnung: a code, a description, two colour
 * strings, four selectability flags and a special-function enum. The constructor runs Clear.
 * CopyFrom copies the base part and then every field declared here, while a null source or a null
 * or empty list falls back to Clear. A static table turns the two eSonderfunktion members into
 * combobox entries.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Arbeitszeit
{
    /// <summary>
    /// Day tag record for working-time planning, bound to a client group by
    /// FkBridalorMandantGruppeLfdNr. Every setter goes through SetProperty, so changes raise
    /// notifications for bound views.
    /// </summary>
    public class DataArbeitszeitStammTags : BindableBaseBezeichnung
    {
        /// <summary>
        /// Starting from Clear leaves Sonderfunktion at Keine and all four flags false, the same
        /// state that a later Clear produces.
        /// </summary>
        public DataArbeitszeitStammTags()
        {
            Clear();
        }

        #region Variablen der Klasse DataArbeitszeitStammTags

        private int _arbeitszeitStammTagsLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _farbe = "";
        private string _farbeDark = "";
        private string _beschreibung = "";
        private string _schluessel = "";        
        private bool _isMitarbeiterSelfService;
        private bool _isInOrganisationseinheitAnwaehlbar;
        private bool _isInSchichtplanungAnwaehlbar;
        private bool _isInMitarbeiterkalendarAnwaehlbar;
        private eSonderfunktion _sonderfunktion;

        #endregion

        #region Methoden 

        /// <summary>
        /// Resets the base part through ClearBezeichnung, then each of the eleven fields declared
        /// here; a new field needs a line here and one in CopyFrom, or it survives resets and
        /// copies unchanged.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            ArbeitszeitStammTagsLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Beschreibung = "";
            Code = "";
            Farbe = "";
            FarbeDark = "";
            IsInMitarbeiterkalendarAnwaehlbar = false;
            IsInOrganisationseinheitAnwaehlbar = false;
            IsInSchichtplanungAnwaehlbar = false;
            IsMitarbeiterSelfService = false;
            Sonderfunktion = eSonderfunktion.Keine;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing; otherwise the base part is
        /// copied first, then every field of this class, so both parts match the same source.
        /// </summary>
        public void CopyFrom(DataArbeitszeitStammTags? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            ArbeitszeitStammTagsLfdNr = source.ArbeitszeitStammTagsLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Beschreibung = source.Beschreibung;
            Code = source.Code;
            Farbe = source.Farbe;
            FarbeDark = source.FarbeDark;
            IsInMitarbeiterkalendarAnwaehlbar = source.IsInMitarbeiterkalendarAnwaehlbar;
            IsInOrganisationseinheitAnwaehlbar = source.IsInOrganisationseinheitAnwaehlbar;
            IsInSchichtplanungAnwaehlbar = source.IsInSchichtplanungAnwaehlbar;
            IsMitarbeiterSelfService = source.IsMitarbeiterSelfService;
            Sonderfunktion = source.Sonderfunktion;
        }


        /// <summary>
        /// Only liste[0] is used: for a list of two tags the second is ignored. A null or empty
        /// list clears this instance, and a null first element clears it through the other
        /// overload.
        /// </summary>
        public void CopyFrom(List<DataArbeitszeitStammTags> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region Eigenschaften der Klasse DataArbeitszeitStammTags

        public int ArbeitszeitStammTagsLfdNr
        {
            set => SetProperty(ref _arbeitszeitStammTagsLfdNr, value);
            get => _arbeitszeitStammTagsLfdNr;
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            get => _fkBridalorMandantGruppeLfdNr;
        }

        /// <summary>
        /// Backed by the field _schluessel, so the property name and the field name differ when
        /// searching for either.
        /// </summary>
        public string Code
        {
            set => SetProperty(ref _schluessel, value);
            get => _schluessel;
        }

        public string Beschreibung
        {
            set => SetProperty(ref _beschreibung, value);
            get => _beschreibung;
        }

        /// <summary>
        /// Farbe and FarbeDark take any string; their setters check no format.
        /// </summary>
        public string Farbe
        {
            set => SetProperty(ref _farbe, value);
            get => _farbe;
        }

        public string FarbeDark
        {
            set => SetProperty(ref _farbeDark, value);
            get => _farbeDark;
        }

        public eSonderfunktion Sonderfunktion
        {
            set => SetProperty(ref _sonderfunktion, value);
            get => _sonderfunktion;
        }

        public bool IsMitarbeiterSelfService
        {
            set => SetProperty(ref _isMitarbeiterSelfService, value);
            get => _isMitarbeiterSelfService;
        }

        public bool IsInSchichtplanungAnwaehlbar
        {
            set => SetProperty(ref _isInSchichtplanungAnwaehlbar, value);
            get => _isInSchichtplanungAnwaehlbar;
        }

        public bool IsInOrganisationseinheitAnwaehlbar
        {
            set => SetProperty(ref _isInOrganisationseinheitAnwaehlbar, value);
            get => _isInOrganisationseinheitAnwaehlbar;
        }

        public bool IsInMitarbeiterkalendarAnwaehlbar
        {
            set => SetProperty(ref _isInMitarbeiterkalendarAnwaehlbar, value);
            get => _isInMitarbeiterkalendarAnwaehlbar;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Keine is 0, the enum default, and Kaffeedienst follows as 1.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine = 0,
            Kaffeedienst,
        }

        /// <summary>
        /// Lists eSonderfunktion entries, one per member in enum order, and builds a new list on
        /// every read, so callers may change the result freely.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSonderfunktion>> TableFuehrendesSystem => new()
        {
            new DataCombobox<eSonderfunktion>() {Wert = eSonderfunktion.Keine, BezeichnungKey ="Combobox-Keine"},
            new DataCombobox<eSonderfunktion>() {Wert = eSonderfunktion.Kaffeedienst, BezeichnungKey ="Combobox-Kaffeedienst"},
        };

        #endregion

    }
}
