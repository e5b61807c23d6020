/*
 * Holds one ticket record as a bindable object: integer references, two texts, three enum values,
 * six dates, a critical flag and three approval objects. Every setter hands its value to
 * SetProperty from the base class. The constructor creates the three approval objects and then
 * calls Clear. Clear resets the record and CopyFrom overwrites it from another ticket or from the
 * first entry of a list; both work on the approval objects in place and never replace them.
 * CopyFrom falls back to Clear whenever there is nothing to copy.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Lohn.Admin.DataBridalorAdminChecklisteBereichStamm;

namespace privoRo.Lohn.Tickets
{
    /// <summary>
    /// A new instance is already in the cleared state, because the constructor ends with Clear, so
    /// callers can fill it directly or overwrite it with CopyFrom.
    /// </summary>
    public class DataBridalorTicket : Global.BindableBase
    {
        /// <summary>
        /// Unbekannt is listed first, so it is value 0 and is what default(eArtTicket) yields.
        /// ArtTicket is written to JSON by name through StringEnumConverter, so renaming a member
        /// changes stored JSON while reordering members does not.
        /// </summary>
        public enum eArtTicket
        {
            Unbekannt,
            BescheinigungArbeitsamt,
            BescheinigungWohngeld,
            BescheinigungSonstiges,
            BescheinigungKrankengeld,
            MonatserfassungIntern,
            OptimierungIntern,
            SonstigesIntern,
            AuswertungUrlaubsrueckstellung,
            ProbeabrechnungAbruf1,
            ProbeabrechnungAbruf2,
            ProbeabrechnungEinzeln,
            Pfaendung,
            Kuenstlersozialversicherung,
            Schwerbehindertenabgabe,
            DringendesDokument,
            QsQuartalsaufgabeKanzlei,
            QsQuartalsaufgabeMitarbeiter,
            QsAusserordentlicheAufgabeKanzlei,
            Sonstiges,
            BridalorAnpassungKonfiguration,
            BridalorFehler
        }

        /// <summary>
        /// Member values follow declaration order with Unbekannt at 0, so inserting a member in the
        /// middle shifts the number of every member after it.
        /// </summary>
        public enum eBereichTicket
        {
            Unbekannt,
            Bescheinigungen,
            Probeabrechnung,
            Pfaendung,
            Sonstiges,
            Intern,
            Kuenstlersozialversicherung,
            Schwerbehindertenabgabe,
            Auswertung,
            Bridalor
        }

        /// <summary>
        /// StatusTicket carries no StringEnumConverter, so by Newtonsoft's default it is written as
        /// a number. Inserting a member after Unbekannt would shift every later value, for example
        /// InBearbeitung from 3 to 4, and change what stored numbers mean.
        /// </summary>
        public enum eStatusTicket
        {
            Unbekannt,
            OffenMitarbeiter,
            OffenMandant,
            InBearbeitung,
            Geschlossen,
            BereitFuerPrescreening
        }

        /// <summary>
        /// Each integer reference starts at 0, the same value Clear writes back, so a new or
        /// cleared ticket reports 0 for all of them.
        /// </summary>
        private int _bridalorTicketLfdNr = 0;
        private int _fkBridalorFunktionsmatrixGruppeLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private int _fkBridalorMandantGruppeLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterErstelltLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterGeschlossenLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterPrescreeningLfdNr = 0;
        private int _fkFunktionsmatrixTeamLfdNr = 0;
        private int _fkLohnMonatsdatenVorerfassungMainLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = 0;
        private int _fkAblageFileReferenzLfdNr = 0;
        private int _fkBridalorTicketVorgaengerLfdNr = 0;
        /// <summary>
        /// The texts start as empty strings, not null, which matches what Clear writes and what the
        /// DefaultValue attributes declare.
        /// </summary>
        private string _thema = "";
        private string _beschreibung = "";
        private eArtTicket _artTicket = eArtTicket.Unbekannt;
        /// <summary>
        /// default(System.DateTime) equals DateTime.MinValue, so a new or cleared ticket holds
        /// MinValue in each of these dates.
        /// </summary>
        private System.DateTime _datumErstellt = default(System.DateTime);
        private System.DateTime _datumGeschlossen = default(System.DateTime);
        private System.DateTime _datumPrescreening = default(System.DateTime);
        private System.DateTime _frist = default(System.DateTime);
        private System.DateTime _datumModifiedKanzlei = default(System.DateTime);
        private System.DateTime _datumModifiedMandant = default(System.DateTime);
        private bool _isKritisch = false;
        private eStatusTicket _statusTicket = eStatusTicket.Unbekannt;
        /// <summary>
        /// eBereich comes from the static import of DataBridalorAdminChecklisteBereichStamm, not
        /// from eBereichTicket declared above.
        /// </summary>
        private eBereich _bereich = eBereich.Unbekannt;
        /// <summary>
        /// The ticket owns its three approval objects. Clear and CopyFrom only call Clear or
        /// CopyFrom on them, so a reference to one of them taken elsewhere keeps seeing this
        /// ticket's current data.
        /// </summary>
        private WorkflowsShared.DataWorkflowGenehmigung _genehmigung1;
        private WorkflowsShared.DataWorkflowGenehmigung _genehmigung2;
        private WorkflowsShared.DataWorkflowGenehmigung _genehmigung3;

        public DataBridalorTicket()
        {
            // These three must be assigned before Clear runs, because Clear calls
            // Genehmigung1.Clear() and the others, which would throw NullReferenceException on
            // null fields.
            Genehmigung1 = new WorkflowsShared.DataWorkflowGenehmigung();
            Genehmigung2 = new WorkflowsShared.DataWorkflowGenehmigung();
            Genehmigung3 = new WorkflowsShared.DataWorkflowGenehmigung();
            Clear();
        }

        /// <summary>
        /// Resets every scalar member to its initial value and empties the approval objects in
        /// place rather than creating new ones. Example: after Clear, StatusTicket is Unbekannt,
        /// Thema is empty and every Fk...LfdNr property is 0.
        /// </summary>
        public void Clear()
        {
            BridalorTicketLfdNr = 0;
            FkFunktionsmatrixTeamLfdNr = 0;
            FkInternetMandantLohnMitarbeiterErstelltLfdNr = 0;
            FkInternetMandantLohnMitarbeiterGeschlossenLfdNr = 0;
            FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = 0;
            FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkInternetMandantLohnMitarbeiterPrescreeningLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkAblageFileReferenzLfdNr = 0;
            FkBridalorTicketVorgaengerLfdNr = 0;
            FkMandantLfdNr = 0;
            ArtTicket = eArtTicket.Unbekannt;
            Bereich = eBereich.Unbekannt;
            DatumErstellt = default(System.DateTime);
            DatumGeschlossen = default(System.DateTime);
            DatumModifiedKanzlei = default(System.DateTime);
            DatumModifiedMandant = default(System.DateTime);
            DatumPrescreening = default(System.DateTime);
            Frist = default(System.DateTime);
            IsKritisch = false;
            StatusTicket = eStatusTicket.Unbekannt;
            Thema = string.Empty;
            Beschreibung = string.Empty;

            // These objects are cleared, not replaced, so the instances themselves survive a
            // Clear.
            Genehmigung1.Clear();
            Genehmigung2.Clear();
            Genehmigung3.Clear();
        }

        /// <summary>
        /// Overwrites this ticket with the values of source, member by member. A null source leaves
        /// a cleared ticket instead of throwing.
        /// </summary>
        public void CopyFrom(DataBridalorTicket source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Any member added to the class needs a line here and in Clear. A member left out of
            // either list keeps its old value after CopyFrom or Clear.
            BridalorTicketLfdNr = source.BridalorTicketLfdNr;
            FkFunktionsmatrixTeamLfdNr = source.FkFunktionsmatrixTeamLfdNr;
            FkInternetMandantLohnMitarbeiterErstelltLfdNr = source.FkInternetMandantLohnMitarbeiterErstelltLfdNr;
            FkInternetMandantLohnMitarbeiterGeschlossenLfdNr = source.FkInternetMandantLohnMitarbeiterGeschlossenLfdNr;
            FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = source.FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr;
            FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = source.FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkInternetMandantLohnMitarbeiterPrescreeningLfdNr = source.FkInternetMandantLohnMitarbeiterPrescreeningLfdNr;
            FkBridalorFunktionsmatrixGruppeLfdNr = source.FkBridalorFunktionsmatrixGruppeLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
            FkAblageFileReferenzLfdNr = source.FkAblageFileReferenzLfdNr;
            FkBridalorTicketVorgaengerLfdNr = source.FkBridalorTicketVorgaengerLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            ArtTicket = source.ArtTicket;
            Bereich = source.Bereich;
            DatumErstellt = source.DatumErstellt;
            DatumGeschlossen = source.DatumGeschlossen;
            DatumModifiedKanzlei = source.DatumModifiedKanzlei;
            DatumModifiedMandant = source.DatumModifiedMandant;
            DatumPrescreening = source.DatumPrescreening;
            Frist = source.Frist;
            IsKritisch = source.IsKritisch;
            StatusTicket = source.StatusTicket;
            Thema = source.Thema;
            Beschreibung = source.Beschreibung;

            // The source's approval objects are passed to this ticket's own objects' CopyFrom.
            // This ticket keeps its three instances and only their contents change, so it never
            // shares an approval object with source.
            Genehmigung1.CopyFrom(source.Genehmigung1);
            Genehmigung2.CopyFrom(source.Genehmigung2);
            Genehmigung3.CopyFrom(source.Genehmigung3);
        }

        /// <summary>
        /// Uses only the first entry of the list, and a null or empty list clears the ticket.
        /// Example: for a list of three tickets, liste[0] is copied and the other two are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicket> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Delegates to the single-ticket overload, so the approval objects are filled in place
            // there as well.
            CopyFrom(liste[0]);
        }

        #region *** properties ***
        /// <summary>
        /// Every property in this region follows one pattern: the getter returns the backing field,
        /// and the setter passes that field by ref to SetProperty, which puts the new value there
        /// through the base class.
        /// </summary>
        public int BridalorTicketLfdNr
        {
            get { return _bridalorTicketLfdNr; }
            set { SetProperty(ref _bridalorTicketLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterErstelltLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterErstelltLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterErstelltLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterGeschlossenLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterGeschlossenLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterGeschlossenLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterPrescreeningLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterPrescreeningLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterPrescreeningLfdNr, value); }
        }

        public int FkBridalorFunktionsmatrixGruppeLfdNr
        {
            get { return _fkBridalorFunktionsmatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorFunktionsmatrixGruppeLfdNr, value); }
        }

        public int FkLohnMonatsdatenVorerfassungMainLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMainLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value); }
        }

        public int FkFunktionsmatrixTeamLfdNr
        {
            get { return _fkFunktionsmatrixTeamLfdNr; }
            set { SetProperty(ref _fkFunktionsmatrixTeamLfdNr, value); }
        }

        public int FkAblageFileReferenzLfdNr
        {
            get { return _fkAblageFileReferenzLfdNr; }
            set { SetProperty(ref _fkAblageFileReferenzLfdNr, value); }
        }

        public int FkBridalorTicketVorgaengerLfdNr
        {
            get { return _fkBridalorTicketVorgaengerLfdNr; }
            set { SetProperty(ref _fkBridalorTicketVorgaengerLfdNr, value); }
        }

        public System.DateTime DatumErstellt
        {
            get { return _datumErstellt; }
            set { SetProperty(ref _datumErstellt, value); }
        }

        public System.DateTime DatumGeschlossen
        {
            get { return _datumGeschlossen; }
            set { SetProperty(ref _datumGeschlossen, value); }
        }

        public System.DateTime DatumPrescreening
        {
            get { return _datumPrescreening; }
            set { SetProperty(ref _datumPrescreening, value); }
        }

        public System.DateTime DatumModifiedKanzlei
        {
            get { return _datumModifiedKanzlei; }
            set { SetProperty(ref _datumModifiedKanzlei, value); }
        }

        public System.DateTime DatumModifiedMandant
        {
            get { return _datumModifiedMandant; }
            set { SetProperty(ref _datumModifiedMandant, value); }
        }

        public System.DateTime Frist
        {
            get { return _frist; }
            set { SetProperty(ref _frist, value); }
        }

        /// <summary>
        /// DefaultValue("") only affects code that reads the attribute, such as a serializer set to
        /// ignore default values. The real starting value comes from the field initializer and from
        /// Clear.
        /// </summary>
        [DefaultValue("")]
        public string Thema
        {
            get { return _thema; }
            set { SetProperty(ref _thema, value); }
        }

        [DefaultValue("")]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

        /// <summary>
        /// Written as the member name, for example "Pfaendung", rather than its number 12.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtTicket ArtTicket
        {
            get { return _artTicket; }
            set { SetProperty(ref _artTicket, value); }
        }

        /// <summary>
        /// Unlike ArtTicket and Bereich, this property has no StringEnumConverter attribute, so
        /// JSON holds it in the serializer's default enum form.
        /// </summary>
        public eStatusTicket StatusTicket
        {
            get { return _statusTicket; }
            set { SetProperty(ref _statusTicket, value); }
        }

        /// <summary>
        /// Also written as a member name through StringEnumConverter, like ArtTicket.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eBereich Bereich
        {
            get { return _bereich; }
            set { SetProperty(ref _bereich, value); }
        }

        public bool IsKritisch
        {
            get { return _isKritisch; }
            set { SetProperty(ref _isKritisch, value); }
        }

        /// <summary>
        /// The setter accepts any instance and replaces the one built in the constructor. Clear and
        /// CopyFrom then act on whatever instance is set here.
        /// </summary>
        public WorkflowsShared.DataWorkflowGenehmigung Genehmigung1
        {
            get { return _genehmigung1; }
            set { SetProperty(ref _genehmigung1, value); }
        }

        public WorkflowsShared.DataWorkflowGenehmigung Genehmigung2
        {
            get { return _genehmigung2; }
            set { SetProperty(ref _genehmigung2, value); }
        }

        public WorkflowsShared.DataWorkflowGenehmigung Genehmigung3
        {
            get { return _genehmigung3; }
            set { SetProperty(ref _genehmigung3, value); }
        }

        #endregion  
    }
}
