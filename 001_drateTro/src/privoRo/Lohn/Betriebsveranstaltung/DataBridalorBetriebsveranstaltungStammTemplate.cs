/*
 * Describes a template for company events. It holds a validity range, a link to a client group and
 * a tax treatment chosen from eArtVersteuerung. It also holds boolean flags for how participants
 * are picked or entered, for partners, receipts with sales tax, departments, a registration list
 * and use across several clients. It extends BindableBaseBezeichnung: Clear and CopyFrom first
 * hand the inherited Bezeichnung part to the base class, then handle the fields declared here. The
 * constructor runs Clear, CopyFrom accepts a single instance or the first list element, and null
 * or empty input falls back to Clear. TableArtVersteuerung supplies value and key pairs for a
 * combo box over the tax treatments.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace privoRo.Lohn.Betriebsveranstaltung
{
    public class DataBridalorBetriebsveranstaltungStammTemplate : BindableBaseBezeichnung
    {

        #region Constructor
        /// <summary>
        /// Running Clear here gives a new object the same state as a cleared one, including the
        /// inherited Bezeichnung part.
        /// </summary>
        public DataBridalorBetriebsveranstaltungStammTemplate()
        {
            Clear();
        }

        /// <summary>
        /// Resets the inherited part through ClearBezeichnung, then every field of this class. Each
        /// flag goes back to false.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();  // Basisklasse : Bezeichnung

            BridalorBetriebsveranstaltungStammTemplateLfdNr = 0;  // PK
            FkBridalorMandantGruppeLfdNr = 0;

            // The same range appears in the field initializers and DefaultValue attributes of
            // GueltigVon and GueltigBis. These are kept in step by hand.
            GueltigVon = new DateTime(2020, 01, 01);
            GueltigBis = new DateTime(2099, 12, 31);

            IsMehrtaegig = false;  // True, wenn die Veranstaltung mehrtägig ist
            // Unbekannt is the enum's first member, so its value is 0, the same as
            // default(eArtVersteuerung).
            ArtVersteuerung = eArtVersteuerung.Unbekannt;  // s.u.
            IsInterneMitarbeiterAuswaehlbar = false; // Interne MA sind aus einer Mitarbeiterliste auszuwählen
            IsInterneMitarbeiterErfassen = false; // Interne MA können auch manuell erfasst werden
            IsExternePersonenErfassen = false;

            IsInterneMitarbeiterMitPartner = false; // MA + Partner
            IsExternePersonenAuswaehlbar = false;
            IsBelegeMitUmsatzsteuerErfassen = false;

            IsVeranstaltungAbteilungsweise = false;
            IsAnmeldungVerwalten = false;  // Soll eine Anmeldeliste verwaltet werden
            IsBetriebsveranstaltungMandantenuebergreifend = false;
            IsKeinHinweisVorsteuer = false;
        }

        public void CopyFrom(DataBridalorBetriebsveranstaltungStammTemplate source)
        {
            // Null clears both the inherited and the own part, because Clear itself calls
            // ClearBezeichnung.
            if (source == null) { Clear(); return; }

            // The base class copies its Bezeichnung part from the same source before the fields
            // declared in this class are copied below.
            base.CopyFrom(source);

            // Every own field is copied, the primary key included, so both objects end up with the
            // same key.
            BridalorBetriebsveranstaltungStammTemplateLfdNr = source.BridalorBetriebsveranstaltungStammTemplateLfdNr;  // PK
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            GueltigVon = source.GueltigVon;
            GueltigBis = source.GueltigBis;

            IsMehrtaegig = source.IsMehrtaegig;
            ArtVersteuerung = source.ArtVersteuerung;
            IsInterneMitarbeiterAuswaehlbar = source.IsInterneMitarbeiterAuswaehlbar;
            IsInterneMitarbeiterErfassen = source.IsInterneMitarbeiterErfassen;
            IsInterneMitarbeiterMitPartner = source.IsInterneMitarbeiterMitPartner;
            IsExternePersonenAuswaehlbar = source.IsExternePersonenAuswaehlbar;
            IsExternePersonenErfassen = source.IsExternePersonenErfassen;
            IsBelegeMitUmsatzsteuerErfassen = source.IsBelegeMitUmsatzsteuerErfassen;

            IsVeranstaltungAbteilungsweise = source.IsVeranstaltungAbteilungsweise;
            IsAnmeldungVerwalten = source.IsAnmeldungVerwalten;
            IsBetriebsveranstaltungMandantenuebergreifend = source.IsBetriebsveranstaltungMandantenuebergreifend;
            IsKeinHinweisVorsteuer = source.IsKeinHinweisVorsteuer;
        }

        /// <summary>
        /// Uses liste[0] only. For example, a list of two templates copies the first and drops the
        /// second. An empty or null list clears the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorBetriebsveranstaltungStammTemplate> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }
        #endregion

        #region properties
        private int _bridalorBetriebsveranstaltungStammTemplateLfdNr = 0;
        public int BridalorBetriebsveranstaltungStammTemplateLfdNr
        {
            get { return _bridalorBetriebsveranstaltungStammTemplateLfdNr; }
            set { SetProperty(ref _bridalorBetriebsveranstaltungStammTemplateLfdNr, value); }
        }

        private int _fkBridalorMandantGruppeLfdNr = 0;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        private bool _isMehrtaegig = false;
        public bool IsMehrtaegig
        {
            get { return _isMehrtaegig; }
            set { SetProperty(ref _isMehrtaegig, value); }
        }

        /// <summary>
        /// Starts at Unbekannt, matching Clear.
        /// </summary>
        private eArtVersteuerung _artVersteuerung = eArtVersteuerung.Unbekannt;
        public eArtVersteuerung ArtVersteuerung
        {
            get { return _artVersteuerung; }
            set { SetProperty(ref _artVersteuerung, value); }
        }



        /// <summary>
        /// The DefaultValue string is turned into a DateTime by the DateTime type converter.
        /// DefaultValueHandling.Include makes Newtonsoft.Json write and read the value even when it
        /// equals that default.
        /// </summary>
        private DateTime _gueltigVon = new DateTime(2020, 01, 01);
        [System.ComponentModel.DefaultValue(typeof(DateTime), "2020-01-01")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public DateTime GueltigVon
        {
            get { return _gueltigVon; }
            set { SetProperty(ref _gueltigVon, value); }
        }

        /// <summary>
        /// Same handling as GueltigVon, for the end of the validity range.
        /// </summary>
        private DateTime _gueltigBis = new DateTime(2099, 12, 31);
        [System.ComponentModel.DefaultValue(typeof(DateTime), "2099-12-31")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public DateTime GueltigBis
        {
            get { return _gueltigBis; }
            set { SetProperty(ref _gueltigBis, value); }
        }

        /// <summary>
        /// This flag and IsInterneMitarbeiterErfassen are independent booleans, so both can be true
        /// at once.
        /// </summary>
        private bool _isInterneMitarbeiterAuswaehlbar = false;
        public bool IsInterneMitarbeiterAuswaehlbar
        {
            get { return _isInterneMitarbeiterAuswaehlbar; }
            set { SetProperty(ref _isInterneMitarbeiterAuswaehlbar, value); }
        }
        private bool _isInterneMitarbeiterErfassen = false;
        public bool IsInterneMitarbeiterErfassen
        {
            get { return _isInterneMitarbeiterErfassen; }
            set { SetProperty(ref _isInterneMitarbeiterErfassen, value); }
        }

        private bool _isInterneMitarbeiterMitPartner = false;
        public bool IsInterneMitarbeiterMitPartner
        {
            get { return _isInterneMitarbeiterMitPartner; }
            set { SetProperty(ref _isInterneMitarbeiterMitPartner, value); }
        }

        private bool _isExternePersonenAuswaehlbar = false;
        public bool IsExternePersonenAuswaehlbar
        {
            get { return _isExternePersonenAuswaehlbar; }
            set { SetProperty(ref _isExternePersonenAuswaehlbar, value); }
        }

        private bool _isExternePersonenErfassen = false;
        public bool IsExternePersonenErfassen
        {
            get { return _isExternePersonenErfassen; }
            set { SetProperty(ref _isExternePersonenErfassen, value); }
        }
        private bool _isBelegeMitUmsatzsteuerErfassen = false;
        public bool IsBelegeMitUmsatzsteuerErfassen
        {
            get { return _isBelegeMitUmsatzsteuerErfassen; }
            set { SetProperty(ref _isBelegeMitUmsatzsteuerErfassen, value); }
        }

        private bool _isVeranstaltungAbteilungsweise = false;
        public bool IsVeranstaltungAbteilungsweise
        {
            get { return _isVeranstaltungAbteilungsweise; }
            set { SetProperty(ref _isVeranstaltungAbteilungsweise, value); }
        }
        private bool _isAnmeldungVerwalten = false;
        public bool IsAnmeldungVerwalten
        {
            get { return _isAnmeldungVerwalten; }
            set { SetProperty(ref _isAnmeldungVerwalten, value); }
        }

        private bool _isBetriebsveranstaltungMandantenuebergreifend = false;
        public bool IsBetriebsveranstaltungMandantenuebergreifend
        {
            get { return _isBetriebsveranstaltungMandantenuebergreifend; }
            set { SetProperty(ref _isBetriebsveranstaltungMandantenuebergreifend, value); }
        }

        private bool _isKeinHinweisVorsteuer = false;
        public bool IsKeinHinweisVorsteuer
        {
            get { return _isKeinHinweisVorsteuer; }
            set { SetProperty(ref _isKeinHinweisVorsteuer, value); }
        }

        /// <summary>
        /// Builds a fresh list on each read, so a caller may sort or change it without affecting
        /// other callers. It has one entry per eArtVersteuerung member in declaration order, nine
        /// in all. Each BezeichnungKey is "Combobox-" followed by the member name. A new enum
        /// member only appears in the combo box once an entry is added here.
        /// </summary>
        public static List<DataCombobox<eArtVersteuerung>> TableArtVersteuerung
        {
            get
            {
                List<DataCombobox<eArtVersteuerung>> table = new()
                {
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.BetriebsveranstaltungMitFreibetrag, BezeichnungKey = "Combobox-BetriebsveranstaltungMitFreibetrag" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.BetriebsveranstaltungOhneFreibetrag, BezeichnungKey = "Combobox-BetriebsveranstaltungOhneFreibetrag" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.BetriebsveranstaltungMitFreibetragMitExternen, BezeichnungKey = "Combobox-BetriebsveranstaltungMitFreibetragMitExternen" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.BetriebsveranstaltungOhneFreibetragMitExternen, BezeichnungKey = "Combobox-BetriebsveranstaltungOhneFreibetragMitExternen" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.InterneIncentive, BezeichnungKey = "Combobox-InterneIncentive" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.ExterneIncentiveInterneIncentive, BezeichnungKey = "Combobox-ExterneIncentiveInterneIncentive" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.ExterneIncentiveInterneKeineVersteuerung, BezeichnungKey = "Combobox-ExterneIncentiveInterneKeineVersteuerung" },
                    new DataCombobox<eArtVersteuerung>() { Wert = eArtVersteuerung.Arbeitsessen, BezeichnungKey = "Combobox-Arbeitsessen" }
                };

                return table;
            }
        }

        #endregion

        #region Enum
        /// <summary>
        /// Members take implicit values 0 to 8 in this order. Inserting or reordering members
        /// changes the number of every later member, which matters wherever the numeric value is
        /// stored.
        /// </summary>
        public enum eArtVersteuerung
        {
            Unbekannt,
            BetriebsveranstaltungMitFreibetrag,
            BetriebsveranstaltungOhneFreibetrag,
            BetriebsveranstaltungMitFreibetragMitExternen,
            BetriebsveranstaltungOhneFreibetragMitExternen,
            InterneIncentive,
            ExterneIncentiveInterneIncentive,
            ExterneIncentiveInterneKeineVersteuerung,
            Arbeitsessen
        }
        #endregion
    }
}
