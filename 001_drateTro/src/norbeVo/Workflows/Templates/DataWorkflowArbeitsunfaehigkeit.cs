/*
 * Holds the settings of one Arbeitsunfaehigkeit workflow template as bindable properties. These
 * are day thresholds, function-matrix group references for approval, escalation, four leadership
 * levels, members and accident notification, and per-recipient flags for push messages, remarks,
 * period-change messages and automatic deletion. The constructor fixes the category and then calls
 * Clear, which runs ClearWorkflow and then gives every field declared here its default. CopyFrom
 * copies a whole template onto this one after the inherited part. CopyWorkflow builds a copy for
 * another Mandant by handing CopyFrom and a group-remapping step to CreateCopyForMandant. Only the
 * eight group references are translated through the mapping tuples; all other settings reach the
 * copy as they are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using privoRo.WorkflowsShared.Templates;

namespace norbeVo.Workflows.Templates
{
    /// <summary>
    /// Adds this template type's own settings on top of DataWorkflow. All of this class's own state
    /// sits in the private fields below, and Clear and CopyFrom each list every one of them. A
    /// field added later has to be added to both methods, or new templates will not get its default
    /// and copies will silently drop it.
    /// </summary>
    public class DataWorkflowArbeitsunfaehigkeit : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate, privoRo.Global.IBaseBezeichnung, privoRo.WorkflowsShared.Templates.IWorkflowDataExchange
    {
        /// <summary>
        /// Group index constants run from 1 to 8, one per role slot: four leadership levels, the
        /// employee group, approval, accident notification and escalation. They are public so other
        /// code can address a slot by name instead of by number. Changing a value changes which
        /// slot such callers address.
        /// </summary>
        public const int WorkflowFunktionsmatrixGruppeIndexTeamleitung1 = 1;
        public const int WorkflowFunktionsmatrixGruppeIndexTeamleitung2 = 2;
        public const int WorkflowFunktionsmatrixGruppeIndexTeamleitung3 = 3;
        public const int WorkflowFunktionsmatrixGruppeIndexTeamleitung4 = 4;
        public const int WorkflowFunktionsmatrixGruppeIndexMitarbeitergruppe = 5;
        public const int WorkflowFunktionsmatrixGruppeIndexAuGenehmigen = 6;
        public const int WorkflowFunktionsmatrixGruppeIndexBenachrichtigungUnfall = 7;
        public const int WorkflowFunktionsmatrixGruppeIndexEskalation = 8;

        /// <summary>
        /// Sets the category first and then calls Clear on this type. Because Clear is declared
        /// with new, this call reaches this class's Clear and not the base one. A freshly built
        /// template therefore already holds the defaults listed there, for example 3 for
        /// ArbeitsunfaehigkeitErforderlichTage and 7 for ArbeitsunfaehigkeitUeberfaelligTage.
        /// </summary>
        public DataWorkflowArbeitsunfaehigkeit()
        {
            Category = eWorkflowCategory.Arbeitsunfaehigkeit;
            Clear();
        }

        #region Vars + Properties

        #region Noch nichts gefunden ...

		/// <summary>
		/// Backing fields for the properties below. Each is written only inside its own property
		/// setter, so every change passes through SetProperty. Clear assigns each of them a default
		/// and CopyFrom copies each of them.
		/// </summary>
		private bool _noDataExchange;
		private int _abrufVorerkrankungNachTagen;
		private int _arbeitsunfaehigkeitErforderlichTage;
		private int _arbeitsunfaehigkeitUeberfaelligTage;
		private int _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage;
		private int _elektronischeArbeitsunfaehigsbescheinigungNachTage;
		private int _eskalationNachTagen;
		/// <summary>
		/// The Fk...LfdNr fields hold integer numbers of function-matrix groups. Clear sets all of
		/// them to 0, and CopyWorkflow translates all eight of them when a template is copied for
		/// another Mandant.
		/// </summary>
		private int _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr;
		private int _fkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr;
		private int _fkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr;
		private int _fkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr;
		private int _fkZustaendigEskalationFunktionMatrixGruppeLfdNr;
		private int _fkZustaendigGenehmigungFunktionMatrixGruppeLfdNr;
		private int _stellvertreterNachTagen;
		/// <summary>
		/// The only reference-typed setting. Clear and CopyFrom both replace it with a new
		/// instance, so two templates do not end up sharing one label object through those methods.
		/// </summary>
		private BindableBaseBezeichnung _bezeichnungGenehmiger1;
		private bool _isEskalationWennKrankmeldungNichtAbgeschlossen;
		private bool _isGenehmigung1Erforderlich;
		private bool _isPushNachrichtAnGenehmigung;
		private bool _isPushNachrichtAnLeitung1;
		private bool _isPushNachrichtAnLeitung2;
		private bool _isPushNachrichtAnMitglieder;
		private bool _isPushNachrichtAnVertretungZuBeginn;
		private bool _isPushNachrichtMitarbeiterWennEauErhalten;
		private bool _isVertretungMussZustimmen;
		private bool _isGenehmigung1OhneEmployeeSelfService;
		private bool _isBenachrichtigungLeitung1OhneEmployeeSelfService;
		private bool _isBenachrichtigungLeitung2OhneEmployeeSelfService;
		private bool _isBenachrichtigungLeitung3OhneEmployeeSelfService;
		private bool _isBenachrichtigungLeitung4OhneEmployeeSelfService;
		private bool _isBenachrichtigungLeitungUnfallOhneEmployeeSelfService;
		private bool _isBenachrichtigungAlleMitgliederOhneEmployeeSelfService;
		private bool _isEskalationOhneEmployeeSelfService;

        #endregion Noch nichts gefunden ...

		private int _fkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr;
		private bool _isPushNachrichtAnLeitung3;
		private bool _isMitarbeitergruppeBenachrichtigen;
		private int _fkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr;
		private bool _isPushNachrichtAnLeitung4;
		private bool _isBenachrichtigungInZukunftLeitung1;
		private bool _isBenachrichtigungInZukunftLeitung2;
		private bool _isBenachrichtigungInZukunftLeitung3;
		private bool _isBenachrichtigungInZukunftLeitung4;
		/// <summary>
		/// The fields from here on follow the same pattern as those above: each is reset in Clear
		/// and copied in CopyFrom.
		/// </summary>
		private bool _isNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen;
		private bool _isBemerkungAnLeitung1;
		private bool _isBemerkungAnLeitung2;
		private bool _isBemerkungAnLeitung3;
		private bool _isBemerkungAnLeitung4;
		private bool _isBemerkungAnMitglieder;
		private bool _isNachrichtBeiZeitraumaenderungAnLeitung1;
		private bool _isNachrichtBeiZeitraumaenderungAnLeitung2;
		private bool _isNachrichtBeiZeitraumaenderungAnLeitung3;
		private bool _isNachrichtBeiZeitraumaenderungAnLeitung4;
		private bool _isNachrichtBeiZeitraumaenderungAnMitglieder;
		private bool _isNachrichtAnJedesMitgliedTeamleitung1;
		private bool _isNachrichtAnJedesMitgliedTeamleitung2;
		private bool _isNachrichtAnJedesMitgliedTeamleitung3;
		private bool _isNachrichtAnJedesMitgliedTeamleitung4;
		private bool _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen;
		private bool _isNachrichtAnLeitung2AutomatischNachAblaufLoeschen;
		private bool _isNachrichtAnLeitung3AutomatischNachAblaufLoeschen;
		private bool _isNachrichtAnLeitung4AutomatischNachAblaufLoeschen;
		private bool _isNachrichtAnMitgliederAutomatischNachAblaufLoeschen;
		private bool _isGenehmigung1EauRueckmeldung;
		private bool _isGenehmigung1EauAngefordert;
		private bool _isKeineMeldungKindKrankOhneBescheinigung;
		private bool _isAuswahlKindBeiKindKrankErforderlich;
		/// <summary>
		/// Clear sets it to Manuell, which is also the enum's zero value.
		/// </summary>
		private eGesundmeldung _gesundmeldung;
		private bool _isNurFuerEAUAbfrage;
		private bool _isDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen;

		/// <summary>
		/// Builds a new list on every read, so a caller may sort or change the returned list
		/// without affecting any other caller. It holds exactly one entry per eGesundmeldung
		/// member, in the enum's declaration order, and each entry pairs the value with a label
		/// key. A member added to the enum needs an entry here before it can appear in the list.
		/// </summary>
		public static List<DataCombobox<eGesundmeldung>> TableGesundmeldung
		{
			get
			{
				return new List<DataCombobox<eGesundmeldung>> {
					new DataCombobox<eGesundmeldung> { Wert = eGesundmeldung.Manuell, BezeichnungKey="Combobox-Manuell"},
					new DataCombobox<eGesundmeldung> { Wert = eGesundmeldung.Automatisch, BezeichnungKey="Combobox-Automatisch"},
					new DataCombobox<eGesundmeldung> { Wert = eGesundmeldung.DurchZeiterfassung, BezeichnungKey="Combobox-DurchZeiterfassung"}
				};
			}
		}

		/// <summary>
		/// The members carry explicit integer values 0 to 2, so their numbers stay the same if the
		/// members are reordered. Because Manuell is 0, an eGesundmeldung field that was never
		/// assigned reads as Manuell.
		/// </summary>
		public enum eGesundmeldung
		{
			Manuell = 0,
			Automatisch = 1,
			DurchZeiterfassung = 2
		}

		public bool NoDataExchange
		{
			get { return _noDataExchange; }
			// Like every setter in this class, it passes the backing field to SetProperty by ref,
			// so the base class does the assignment and can react to the change in one place.
			set { SetProperty(ref _noDataExchange, value); }
		}

		/// <summary>
		/// Das Ereignis "AbrufVorerkrankungNachTagen" ist erst ab Version SOLRATIA 12 möglich
		/// </summary>
		public int AbrufVorerkrankungNachTagen
		{
			// Clear sets this to 30. CopyFrom and CopyWorkflow carry it over unchanged.
			get { return _abrufVorerkrankungNachTagen; }
			set { SetProperty(ref _abrufVorerkrankungNachTagen, value); }
		}

		public int ArbeitsunfaehigkeitErforderlichTage
		{
			// Clear sets this to 3 and ArbeitsunfaehigkeitUeberfaelligTage to 7, so by default the
			// overdue value is 4 days larger. No check in this class keeps the two in that order
			// when they are set separately.
			get { return _arbeitsunfaehigkeitErforderlichTage; }
			set { SetProperty(ref _arbeitsunfaehigkeitErforderlichTage, value); }
		}

		public int ArbeitsunfaehigkeitUeberfaelligTage
		{
			get { return _arbeitsunfaehigkeitUeberfaelligTage; }
			set { SetProperty(ref _arbeitsunfaehigkeitUeberfaelligTage, value); }
		}

		/// <summary>
		/// Das Ereignis zum Abrufen der eAU ist erst ab Version SOLRATIA 14 möglich
		/// </summary>
		public int ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage
		{
			// Clear sets this to 5, two more than the default of 3 for
			// ElektronischeArbeitsunfaehigsbescheinigungNachTage. The two values are stored and
			// copied independently of each other.
			get { return _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage; }
			set { SetProperty(ref _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage, value); }
		}


        /// <summary>
        /// Marked Obsolete for callers, yet Clear still assigns it 3 and CopyFrom still copies it,
        /// so a stored value survives a copy of the template.
        /// </summary>
        [Obsolete]
		public int ElektronischeArbeitsunfaehigsbescheinigungNachTage
		{
			get { return _elektronischeArbeitsunfaehigsbescheinigungNachTage; }
			set { SetProperty(ref _elektronischeArbeitsunfaehigsbescheinigungNachTage, value); }
		}

		public int EskalationNachTagen
		{
			// Clear sets this to 0. It resets it in the same block as
			// FkZustaendigEskalationFunktionMatrixGruppeLfdNr, also 0, and
			// IsEskalationWennKrankmeldungNichtAbgeschlossen, which becomes false.
			get { return _eskalationNachTagen; }
			set { SetProperty(ref _eskalationNachTagen, value); }
		}

		public int StellvertreterNachTagen
		{
			// Clear sets this to 99, far above every other day default in this class, which range
			// from 0 to 30.
			get { return _stellvertreterNachTagen; }
			set { SetProperty(ref _stellvertreterNachTagen, value); }
		}

		public int FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr
		{
			// Each of Leitung1 to Leitung4 has the same set of settings: a group reference plus
			// push, future-notification, without-self-service, remark, period-change, each-member
			// and auto-delete flags. Clear resets the four blocks with identical defaults.
			get { return _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr, value); }
		}

		public int FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr
		{
			get { return _fkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr, value); }
		}

		public int FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr
		{
			get { return _fkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr, value); }
		}

		public int FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr
		{
			get { return _fkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr, value); }
		}

		public int FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr
		{
			// Clear sets this to 0, in the same block as IsMitarbeitergruppeBenachrichtigen, which
			// becomes false.
			get { return _fkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr, value); }
		}

		public int FkZustaendigEskalationFunktionMatrixGruppeLfdNr
		{
			// CopyWorkflow maps this reference just like the notification groups, even though it
			// lies outside the numbered leadership blocks.
			get { return _fkZustaendigEskalationFunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkZustaendigEskalationFunktionMatrixGruppeLfdNr, value); }
		}

		public int FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr
		{
			// The accident recipient has only this group reference and a without-self-service
			// flag. It has no push, remark, period-change or auto-delete counterparts.
			get { return _fkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr, value); }
		}
		
		public int FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr
		{
			// Clear resets this together with IsGenehmigung1Erforderlich, to 0 and false.
			get { return _fkZustaendigGenehmigungFunktionMatrixGruppeLfdNr; }
			set { SetProperty(ref _fkZustaendigGenehmigungFunktionMatrixGruppeLfdNr, value); }
		}

		/// <summary>
		/// Clear always gives this property a new instance. CopyFrom gives it a new instance holding
		/// the source's label.
		/// </summary>
		public BindableBaseBezeichnung BezeichnungGenehmiger1
		{
			// Because CopyFrom builds its own instance, a copied template never shares this object
			// with its source. The exception is a caller that assigns the same instance to both
			// templates through this setter.
			get { return _bezeichnungGenehmiger1; }
			set { SetProperty(ref _bezeichnungGenehmiger1, value); }
		}

		public bool IsEskalationWennKrankmeldungNichtAbgeschlossen
		{
			// Clear sets this to false; CopyFrom copies it like every other setting.
			get { return _isEskalationWennKrankmeldungNichtAbgeschlossen; }
			set { SetProperty(ref _isEskalationWennKrankmeldungNichtAbgeschlossen, value); }
		}

		/// <summary>
		/// Legt fest ob zunächst eine Genehmigung erforderlich ist.
		/// Erst dann erfolgt die Krankmeldung (Zeiterfassung) und die anschließende Benachrichtigung der Leitung/Mitglieder.
		/// </summary>
		public bool IsGenehmigung1Erforderlich
		{
			// Clear switches this off together with the rest of the approval block. The group
			// becomes 0; the push, without-self-service and both eAU flags become false; and the
			// approver label becomes a new empty instance.
			get { return _isGenehmigung1Erforderlich; }
			set { SetProperty(ref _isGenehmigung1Erforderlich, value); }
		}

		/// <summary>
		/// Genehmigung ist nur nötig, wenn für die Nachricht zur Genehmigung der eAU von der Krankenkasse angefordert wurde
		/// </summary>
		public bool IsGenehmigung1EauAngefordert
		{
			// Clear sets this to false. Nothing in this class links it to
			// IsGenehmigung1Erforderlich or IsGenehmigung1EauRueckmeldung, so any combination of
			// the three can be stored.
			get { return _isGenehmigung1EauAngefordert; }
			set { SetProperty(ref _isGenehmigung1EauAngefordert, value); }
		}

		

		/// <summary>
		/// Antwort muss von der Krankenkasse  abgerufen werden
		/// </summary>
		public bool IsGenehmigung1EauRueckmeldung
		{
			// Clear sets this to false, in the same approval block as
			// IsGenehmigung1EauAngefordert.
			get { return _isGenehmigung1EauRueckmeldung; }
			set { SetProperty(ref _isGenehmigung1EauRueckmeldung, value); }
		}

		

		public bool IsPushNachrichtAnGenehmigung
		{
			// Clear sets this to false, in the approval block.
			get { return _isPushNachrichtAnGenehmigung; }
			set { SetProperty(ref _isPushNachrichtAnGenehmigung, value); }
		}

		/// <summary>
		/// Legt fest ob in der Desktop/Mobile App eine Pushnotification an die Leitung/Mitglied versendet werden soll
		/// </summary>
		public bool IsPushNachrichtAnLeitung1
		{
			// Clear sets every push flag in this class to false: approval, the four leadership
			// levels, members, substitute and employee.
			get { return _isPushNachrichtAnLeitung1; }
			set { SetProperty(ref _isPushNachrichtAnLeitung1, value); }
		}

		public bool IsPushNachrichtAnLeitung2
		{
			get { return _isPushNachrichtAnLeitung2; }
			set { SetProperty(ref _isPushNachrichtAnLeitung2, value); }
		}

		public bool IsPushNachrichtAnLeitung3
		{
			get { return _isPushNachrichtAnLeitung3; }
			set { SetProperty(ref _isPushNachrichtAnLeitung3, value); }
		}

		public bool IsPushNachrichtAnLeitung4
		{
			get { return _isPushNachrichtAnLeitung4; }
			set { SetProperty(ref _isPushNachrichtAnLeitung4, value); }
		}


		public bool IsBenachrichtigungInZukunftLeitung1
		{
			// One of four parallel flags, one per leadership level. Clear sets each to false and
			// CopyFrom copies each one by one.
			get { return _isBenachrichtigungInZukunftLeitung1; }
			set { SetProperty(ref _isBenachrichtigungInZukunftLeitung1, value); }
		}

		public bool IsBenachrichtigungInZukunftLeitung2
		{
			get { return _isBenachrichtigungInZukunftLeitung2; }
			set { SetProperty(ref _isBenachrichtigungInZukunftLeitung2, value); }
		}

		public bool IsBenachrichtigungInZukunftLeitung3
		{
			get { return _isBenachrichtigungInZukunftLeitung3; }
			set { SetProperty(ref _isBenachrichtigungInZukunftLeitung3, value); }
		}

		public bool IsBenachrichtigungInZukunftLeitung4
		{
			get { return _isBenachrichtigungInZukunftLeitung4; }
			set { SetProperty(ref _isBenachrichtigungInZukunftLeitung4, value); }
		}

		public bool IsPushNachrichtAnMitglieder
		{
			// Clear sets this to false, in the members block.
			get { return _isPushNachrichtAnMitglieder; }
			set { SetProperty(ref _isPushNachrichtAnMitglieder, value); }
		}

		/// <summary>
		/// Legt fest ob die ausgewählte Vertretung (Stellvertreter) in der Desktop/Mobile App zum Beginn der AU benachrichtigt werden soll
		/// </summary>
		public bool IsPushNachrichtAnVertretungZuBeginn
		{
			// Clear sets this to false in the same block as IsVertretungMussZustimmen.
			get { return _isPushNachrichtAnVertretungZuBeginn; }
			set { SetProperty(ref _isPushNachrichtAnVertretungZuBeginn, value); }
		}

		public bool IsVertretungMussZustimmen
		{
			// Clear sets this to false.
			get { return _isVertretungMussZustimmen; }
			set { SetProperty(ref _isVertretungMussZustimmen, value); }
		}

		/// <summary>
		/// Legt fest ob der rückgemeldete eAU-Status in der Desktop/Mobile App dem Mitarbeiter angezeigt werden soll
		/// </summary>
		public bool IsPushNachrichtMitarbeiterWennEauErhalten
		{
			// Clear sets this to false, in the first block of general settings.
			get { return _isPushNachrichtMitarbeiterWennEauErhalten; }
			set { SetProperty(ref _isPushNachrichtMitarbeiterWennEauErhalten, value); }
		}


		/// <summary>
		/// Legt fest, ob eine Info über einen Sammeleintrag der Arbeitsunfähigkeit an die Gruppe gesendet werden soll
		/// </summary>
		public bool IsMitarbeitergruppeBenachrichtigen
		{
			// Clear sets this to false and resets
			// FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr to 0 in the same block.
			get { return _isMitarbeitergruppeBenachrichtigen; }
			set { SetProperty(ref _isMitarbeitergruppeBenachrichtigen, value); }
		}

		public bool IsGenehmigung1OhneEmployeeSelfService
		{
			// This is one of eight without-self-service flags: approval, the four leadership
			// levels, accident, all members and escalation. Each defaults to false and is copied
			// one to one.
			get { return _isGenehmigung1OhneEmployeeSelfService; }
			set { SetProperty(ref _isGenehmigung1OhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungLeitung1OhneEmployeeSelfService
		{
			get { return _isBenachrichtigungLeitung1OhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungLeitung1OhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungLeitung2OhneEmployeeSelfService
		{
			get { return _isBenachrichtigungLeitung2OhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungLeitung2OhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungLeitung3OhneEmployeeSelfService
		{
			get { return _isBenachrichtigungLeitung3OhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungLeitung3OhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungLeitung4OhneEmployeeSelfService
		{
			get { return _isBenachrichtigungLeitung4OhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungLeitung4OhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungLeitungUnfallOhneEmployeeSelfService
		{
			get { return _isBenachrichtigungLeitungUnfallOhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungLeitungUnfallOhneEmployeeSelfService, value); }
		}

		public bool IsBenachrichtigungAlleMitgliederOhneEmployeeSelfService
		{
			get { return _isBenachrichtigungAlleMitgliederOhneEmployeeSelfService; }
			set { SetProperty(ref _isBenachrichtigungAlleMitgliederOhneEmployeeSelfService, value); }
		}

		public bool IsEskalationOhneEmployeeSelfService
		{
			get { return _isEskalationOhneEmployeeSelfService; }
			set { SetProperty(ref _isEskalationOhneEmployeeSelfService, value); }
		}

		public bool IsNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen
		{
			// Clear sets this to false, among the general settings.
			get { return _isNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen; }
			set { SetProperty(ref _isNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen, value); }
		}

		public bool IsBemerkungAnLeitung1
		{
			// There are five remark flags, one per leadership level and one for members; there is
			// none for approval, escalation or accident. Each defaults to false.
			get { return _isBemerkungAnLeitung1; }
			set { SetProperty(ref _isBemerkungAnLeitung1, value); }
		}

		public bool IsBemerkungAnLeitung2
		{
			get { return _isBemerkungAnLeitung2; }
			set { SetProperty(ref _isBemerkungAnLeitung2, value); }
		}

		public bool IsBemerkungAnLeitung3
		{
			get { return _isBemerkungAnLeitung3; }
			set { SetProperty(ref _isBemerkungAnLeitung3, value); }
		}

		public bool IsBemerkungAnLeitung4
		{
			get { return _isBemerkungAnLeitung4; }
			set { SetProperty(ref _isBemerkungAnLeitung4, value); }
		}

		public bool IsBemerkungAnMitglieder
		{
			get { return _isBemerkungAnMitglieder; }
			set { SetProperty(ref _isBemerkungAnMitglieder, value); }
		}

		public bool IsNachrichtBeiZeitraumaenderungAnLeitung1
		{
			// The period-change flags follow the same five recipients as the remark flags. Each
			// defaults to false.
			get { return _isNachrichtBeiZeitraumaenderungAnLeitung1; }
			set { SetProperty(ref _isNachrichtBeiZeitraumaenderungAnLeitung1, value); }
		}

		public bool IsNachrichtBeiZeitraumaenderungAnLeitung2
		{
			get { return _isNachrichtBeiZeitraumaenderungAnLeitung2; }
			set { SetProperty(ref _isNachrichtBeiZeitraumaenderungAnLeitung2, value); }
		}

		public bool IsNachrichtBeiZeitraumaenderungAnLeitung3
		{
			get { return _isNachrichtBeiZeitraumaenderungAnLeitung3; }
			set { SetProperty(ref _isNachrichtBeiZeitraumaenderungAnLeitung3, value); }
		}

		public bool IsNachrichtBeiZeitraumaenderungAnLeitung4
		{
			get { return _isNachrichtBeiZeitraumaenderungAnLeitung4; }
			set { SetProperty(ref _isNachrichtBeiZeitraumaenderungAnLeitung4, value); }
		}

		public bool IsNachrichtBeiZeitraumaenderungAnMitglieder
		{
			get { return _isNachrichtBeiZeitraumaenderungAnMitglieder; }
			set { SetProperty(ref _isNachrichtBeiZeitraumaenderungAnMitglieder, value); }
		}

		public bool IsNachrichtAnJedesMitgliedTeamleitung1
		{
			// This flag exists only for the four leadership levels, not for members. Clear sets
			// each of the four to false.
			get { return _isNachrichtAnJedesMitgliedTeamleitung1; }
			set { SetProperty(ref _isNachrichtAnJedesMitgliedTeamleitung1, value); }
		}

		public bool IsNachrichtAnJedesMitgliedTeamleitung2
		{
			get { return _isNachrichtAnJedesMitgliedTeamleitung2; }
			set { SetProperty(ref _isNachrichtAnJedesMitgliedTeamleitung2, value); }
		}

		public bool IsNachrichtAnJedesMitgliedTeamleitung3
		{
			get { return _isNachrichtAnJedesMitgliedTeamleitung3; }
			set { SetProperty(ref _isNachrichtAnJedesMitgliedTeamleitung3, value); }
		}

		public bool IsNachrichtAnJedesMitgliedTeamleitung4
		{
			get { return _isNachrichtAnJedesMitgliedTeamleitung4; }
			set { SetProperty(ref _isNachrichtAnJedesMitgliedTeamleitung4, value); }
		}


		/// <summary>
		/// Legt fest ob Nachrichten an die Leitung/Mitglieder nach Ablauf des Bearbeitungszeitraum automatisch gelöscht werden sollen.
		/// </summary>
		public bool IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen
		{
			// Clear sets this flag and the four below it to true. They are the only booleans in
			// this class that default to true.
			get { return _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen; }
			set { SetProperty(ref _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen, value); }
		}

		public bool IsNachrichtAnLeitung2AutomatischNachAblaufLoeschen
		{
			get { return _isNachrichtAnLeitung2AutomatischNachAblaufLoeschen; }
			set { SetProperty(ref _isNachrichtAnLeitung2AutomatischNachAblaufLoeschen, value); }
		}

		public bool IsNachrichtAnLeitung3AutomatischNachAblaufLoeschen
		{
			get { return _isNachrichtAnLeitung3AutomatischNachAblaufLoeschen; }
			set { SetProperty(ref _isNachrichtAnLeitung3AutomatischNachAblaufLoeschen, value); }
		}

		public bool IsNachrichtAnLeitung4AutomatischNachAblaufLoeschen
		{
			get { return _isNachrichtAnLeitung4AutomatischNachAblaufLoeschen; }
			set { SetProperty(ref _isNachrichtAnLeitung4AutomatischNachAblaufLoeschen, value); }
		}

		public bool IsNachrichtAnMitgliederAutomatischNachAblaufLoeschen
		{
			get { return _isNachrichtAnMitgliederAutomatischNachAblaufLoeschen; }
			set { SetProperty(ref _isNachrichtAnMitgliederAutomatischNachAblaufLoeschen, value); }
		}

		/// <summary>
		/// Legt fest ob Mitarbeiter ihr Kind krankmelden können ohne die Nachweise über die Erkrankung/Betreuung des Kindes hochzuladen.
		/// Ab SOLRATIA Version 8
		/// </summary>
		public bool IsKeineMeldungKindKrankOhneBescheinigung
		{
			// Clear sets this to false, among the general settings.
			get { return _isKeineMeldungKindKrankOhneBescheinigung; }
			set { SetProperty(ref _isKeineMeldungKindKrankOhneBescheinigung, value); }
		}

		/// <summary>
		/// Legt fest ob der Mitarbeiter bei einer AU wg. Kind-krank dieses auswählen muss
		/// </summary>
		public bool IsAuswahlKindBeiKindKrankErforderlich
		{
			// Clear sets this to false.
			get { return _isAuswahlKindBeiKindKrankErforderlich; }
			set { SetProperty(ref _isAuswahlKindBeiKindKrankErforderlich, value); }
		}

		/// <summary>
		/// Legt fest, wie der Arbeitszeitstatus (Gesund) gesetzt werden soll
		/// </summary>
		public eGesundmeldung Gesundmeldung
		{
			// The only enum-typed setting. The values a selection list can offer for it are the
			// three entries of TableGesundmeldung.
			get { return _gesundmeldung; }
			set { SetProperty(ref _gesundmeldung, value); }
		}

		/// <summary>
		/// Ab Version SOLRATIA 16 können Zeiten für AU gebucht werden, die Workflow-freie Zeiträume betreffen.
		/// </summary>
		public bool IsNurFuerEAUAbfrage
		{
			// Clear sets this to false; CopyFrom copies it like every other flag.
			get { return _isNurFuerEAUAbfrage; }
			set { SetProperty(ref _isNurFuerEAUAbfrage, value); }
		}

		/// <summary>
		/// Ab Version SOLRATIA 17 kann in Workflows, die eine Nachricht "zur Kenntnis" versenden, die Löschautomatik (Default einstellung) aktiviert/deaktiviert werden.
		/// Hintergrund: die Workflows für AU,ZA und DF senden standardmäßig eine Nachricht "zur Kenntnis", deren Löschautomatik sich bis einschließlich SOLRATIA 16 nicht verändern lässt.
		/// </summary>
		public bool IsDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen
		{
			// Clear sets this to false, so the default differs from the per-recipient auto-delete
			// flags, which default to true.
			get { return _isDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen; }
			set { SetProperty(ref _isDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Declared with new, so it hides the base Clear rather than overriding it. A call through
		/// a DataWorkflow reference runs the base method and skips these defaults. The body resets
		/// the fields in blocks: general thresholds, approval, leadership levels 1 to 4, members,
		/// accident, and finally substitute and escalation.
		/// </summary>
		public new void Clear()
        {
            // Runs before the template defaults so the inherited part is reset first. Every
            // assignment below touches a property declared in this class.
            ClearWorkflow();
			
			// Day defaults are 99, 30, 3, 7, 3 and 5 in this block; EskalationNachTagen further
			// down defaults to 0.
			StellvertreterNachTagen								= 99;
			AbrufVorerkrankungNachTagen							= 30;
			Gesundmeldung										= eGesundmeldung.Manuell;
			ArbeitsunfaehigkeitErforderlichTage					= 3;
			ArbeitsunfaehigkeitUeberfaelligTage					= 7;
			ElektronischeArbeitsunfaehigsbescheinigungNachTage	= 3;       //Nutzt mittlerweile keine Klasse in Verwendung mehr
			ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage = 5;
			IsKeineMeldungKindKrankOhneBescheinigung			= false;
			IsNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen	= false;
			IsPushNachrichtMitarbeiterWennEauErhalten			= false;


			IsGenehmigung1Erforderlich							= false;
			FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr	= 0;
			IsPushNachrichtAnGenehmigung						= false;
			IsGenehmigung1OhneEmployeeSelfService				= false;
			IsGenehmigung1EauAngefordert						= false;
			IsGenehmigung1EauRueckmeldung						= false;			
			// Assigns a new instance instead of clearing the existing one. A label object still
			// held elsewhere keeps its content, and this template no longer refers to it.
			BezeichnungGenehmiger1 = new BindableBaseBezeichnung();

			FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr	= 0;
			IsPushNachrichtAnLeitung1							= false;
			IsBenachrichtigungInZukunftLeitung1					= false;
			IsBenachrichtigungLeitung1OhneEmployeeSelfService	= false;
			IsBemerkungAnLeitung1								= false;
			IsNachrichtBeiZeitraumaenderungAnLeitung1			= false;
			IsNachrichtAnJedesMitgliedTeamleitung1				= false;
			// The auto-delete flag is the only true value in each leadership block; the members
			// block ends the same way.
			IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen	= true;

			FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr	= 0;
			IsPushNachrichtAnLeitung2							= false;
			IsBenachrichtigungInZukunftLeitung2					= false;
			IsBenachrichtigungLeitung2OhneEmployeeSelfService	= false;
			IsBemerkungAnLeitung2								= false;
			IsNachrichtBeiZeitraumaenderungAnLeitung2			= false;
			IsNachrichtAnJedesMitgliedTeamleitung2				= false;
			IsNachrichtAnLeitung2AutomatischNachAblaufLoeschen	= true;

			FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr	= 0;
			IsPushNachrichtAnLeitung3							= false;
			IsBenachrichtigungInZukunftLeitung3					= false;
			IsBenachrichtigungLeitung3OhneEmployeeSelfService	= false;
			IsBemerkungAnLeitung3								= false;
			IsNachrichtBeiZeitraumaenderungAnLeitung3			= false;
			IsNachrichtAnJedesMitgliedTeamleitung3				= false;
			IsNachrichtAnLeitung3AutomatischNachAblaufLoeschen	= true;

			FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr	= 0;
			IsPushNachrichtAnLeitung4							= false;
			IsBenachrichtigungInZukunftLeitung4					= false;
			IsBenachrichtigungLeitung4OhneEmployeeSelfService	= false;
			IsBemerkungAnLeitung4								= false;
			IsNachrichtBeiZeitraumaenderungAnLeitung4			= false;
			IsNachrichtAnJedesMitgliedTeamleitung4				= false;
			IsNachrichtAnLeitung4AutomatischNachAblaufLoeschen	= true;

			IsMitarbeitergruppeBenachrichtigen					= false;
			FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr= 0;
			IsPushNachrichtAnMitglieder							= false;
			IsBenachrichtigungAlleMitgliederOhneEmployeeSelfService = false;
			IsBemerkungAnMitglieder								= false;
			IsNachrichtBeiZeitraumaenderungAnMitglieder			= false;
			IsNachrichtAnMitgliederAutomatischNachAblaufLoeschen= true;

			// The accident block holds only the group reference and its without-self-service flag.
			FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr		= 0;
			IsBenachrichtigungLeitungUnfallOhneEmployeeSelfService		= false;

			IsVertretungMussZustimmen							= false;
			IsPushNachrichtAnVertretungZuBeginn					= false;
			IsEskalationWennKrankmeldungNichtAbgeschlossen		= false;
			IsEskalationOhneEmployeeSelfService					= false;
			FkZustaendigEskalationFunktionMatrixGruppeLfdNr		= 0;
			EskalationNachTagen									= 0;
			IsAuswahlKindBeiKindKrankErforderlich				= false;

			IsAuswahlKindBeiKindKrankErforderlich				= false;
			IsNurFuerEAUAbfrage									= false;
			NoDataExchange										= false;
			IsDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen = false;
		}

        /// <summary>
        /// Copies a complete template. base.CopyFrom handles the inherited part; then every field
        /// declared in this class is assigned from source through its setter, in roughly
        /// alphabetical order and not in Clear's block order.
        /// </summary>
        public void CopyFrom(DataWorkflowArbeitsunfaehigkeit source)
        {
            // A null source resets this instance to Clear's defaults, ClearWorkflow included,
            // instead of throwing. base.CopyFrom is not called in that case.
            if (source == null)
            {
                Clear();
                return;
            }

            // Runs first, so the inherited state is in place before the template-specific values.
            // Those values are read only from source and never from this instance.
            base.CopyFrom(source);

            AbrufVorerkrankungNachTagen = source.AbrufVorerkrankungNachTagen;
			ArbeitsunfaehigkeitErforderlichTage = source.ArbeitsunfaehigkeitErforderlichTage;
			ArbeitsunfaehigkeitUeberfaelligTage = source.ArbeitsunfaehigkeitUeberfaelligTage;
			// The approver label is copied as a new instance, so editing it on the copy does not
			// change the source template.
			BezeichnungGenehmiger1 = new BindableBaseBezeichnung();
			BezeichnungGenehmiger1.CopyFrom(source.BezeichnungGenehmiger1);
			// BezeichnungItalienisch and BezeichnungNiederlaendisch are not declared in this
			// class. They are assigned after base.CopyFrom, so both end up taken from source
			// whatever the base copy did with them.
			BezeichnungItalienisch = source.BezeichnungItalienisch;
			BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
			ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage = source.ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage;
			// Still copied although the property is obsolete, so the value matches the source
			// after the copy.
			ElektronischeArbeitsunfaehigsbescheinigungNachTage = source.ElektronischeArbeitsunfaehigsbescheinigungNachTage;
			EskalationNachTagen = source.EskalationNachTagen;
			FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr;
			FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr;
			FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr;
			FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr;
			FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr;
			FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr;
			FkZustaendigEskalationFunktionMatrixGruppeLfdNr = source.FkZustaendigEskalationFunktionMatrixGruppeLfdNr;
			FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr = source.FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr;
			// An enum value, so plain assignment copies it completely.
			Gesundmeldung = source.Gesundmeldung;
			IsAuswahlKindBeiKindKrankErforderlich = source.IsAuswahlKindBeiKindKrankErforderlich;
			IsBemerkungAnLeitung1 = source.IsBemerkungAnLeitung1;
			IsBemerkungAnLeitung2 = source.IsBemerkungAnLeitung2;
			IsBemerkungAnLeitung3 = source.IsBemerkungAnLeitung3;
			IsBemerkungAnLeitung4 = source.IsBemerkungAnLeitung4;
			IsBemerkungAnMitglieder = source.IsBemerkungAnMitglieder;
			IsBenachrichtigungAlleMitgliederOhneEmployeeSelfService = source.IsBenachrichtigungAlleMitgliederOhneEmployeeSelfService;
			IsBenachrichtigungInZukunftLeitung1 = source.IsBenachrichtigungInZukunftLeitung1;
			IsBenachrichtigungInZukunftLeitung2 = source.IsBenachrichtigungInZukunftLeitung2;
			IsBenachrichtigungInZukunftLeitung3 = source.IsBenachrichtigungInZukunftLeitung3;
			IsBenachrichtigungInZukunftLeitung4 = source.IsBenachrichtigungInZukunftLeitung4;
			IsBenachrichtigungLeitung1OhneEmployeeSelfService = source.IsBenachrichtigungLeitung1OhneEmployeeSelfService;
			IsBenachrichtigungLeitung2OhneEmployeeSelfService = source.IsBenachrichtigungLeitung2OhneEmployeeSelfService;
			IsBenachrichtigungLeitung3OhneEmployeeSelfService = source.IsBenachrichtigungLeitung3OhneEmployeeSelfService;
			IsBenachrichtigungLeitung4OhneEmployeeSelfService = source.IsBenachrichtigungLeitung4OhneEmployeeSelfService;
			IsBenachrichtigungLeitungUnfallOhneEmployeeSelfService = source.IsBenachrichtigungLeitungUnfallOhneEmployeeSelfService;
			IsEskalationOhneEmployeeSelfService = source.IsEskalationOhneEmployeeSelfService;
			IsEskalationWennKrankmeldungNichtAbgeschlossen = source.IsEskalationWennKrankmeldungNichtAbgeschlossen;
			IsGenehmigung1EauAngefordert = source.IsGenehmigung1EauAngefordert;
			IsGenehmigung1EauRueckmeldung = source.IsGenehmigung1EauRueckmeldung;
			IsGenehmigung1Erforderlich = source.IsGenehmigung1Erforderlich;
			IsGenehmigung1OhneEmployeeSelfService = source.IsGenehmigung1OhneEmployeeSelfService;
			IsKeineMeldungKindKrankOhneBescheinigung = source.IsKeineMeldungKindKrankOhneBescheinigung;
			IsMitarbeitergruppeBenachrichtigen = source.IsMitarbeitergruppeBenachrichtigen;
			IsNachrichtAnJedesMitgliedTeamleitung1 = source.IsNachrichtAnJedesMitgliedTeamleitung1;
			IsNachrichtAnJedesMitgliedTeamleitung2 = source.IsNachrichtAnJedesMitgliedTeamleitung2;
			IsNachrichtAnJedesMitgliedTeamleitung3 = source.IsNachrichtAnJedesMitgliedTeamleitung3;
			IsNachrichtAnJedesMitgliedTeamleitung4 = source.IsNachrichtAnJedesMitgliedTeamleitung4;
			IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen = source.IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen;
			IsNachrichtAnLeitung2AutomatischNachAblaufLoeschen = source.IsNachrichtAnLeitung2AutomatischNachAblaufLoeschen;
			IsNachrichtAnLeitung3AutomatischNachAblaufLoeschen = source.IsNachrichtAnLeitung3AutomatischNachAblaufLoeschen;
			IsNachrichtAnLeitung4AutomatischNachAblaufLoeschen = source.IsNachrichtAnLeitung4AutomatischNachAblaufLoeschen;
			IsNachrichtAnMitgliederAutomatischNachAblaufLoeschen = source.IsNachrichtAnMitgliederAutomatischNachAblaufLoeschen;
			IsNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen = source.IsNachrichtAuFehltWennArbeitsunfaehigkeitZuLangSofortAusloesen;
			IsNachrichtBeiZeitraumaenderungAnLeitung1 = source.IsNachrichtBeiZeitraumaenderungAnLeitung1;
			IsNachrichtBeiZeitraumaenderungAnLeitung2 = source.IsNachrichtBeiZeitraumaenderungAnLeitung2;
			IsNachrichtBeiZeitraumaenderungAnLeitung3 = source.IsNachrichtBeiZeitraumaenderungAnLeitung3;
			IsNachrichtBeiZeitraumaenderungAnLeitung4 = source.IsNachrichtBeiZeitraumaenderungAnLeitung4;
			IsNachrichtBeiZeitraumaenderungAnMitglieder = source.IsNachrichtBeiZeitraumaenderungAnMitglieder;
			IsPushNachrichtAnGenehmigung = source.IsPushNachrichtAnGenehmigung;
			IsPushNachrichtAnLeitung1 = source.IsPushNachrichtAnLeitung1;
			IsPushNachrichtAnLeitung2 = source.IsPushNachrichtAnLeitung2;
			IsPushNachrichtAnLeitung3 = source.IsPushNachrichtAnLeitung3;
			IsPushNachrichtAnLeitung4 = source.IsPushNachrichtAnLeitung4;
			IsPushNachrichtAnMitglieder = source.IsPushNachrichtAnMitglieder;
			IsPushNachrichtAnVertretungZuBeginn = source.IsPushNachrichtAnVertretungZuBeginn;
			IsPushNachrichtMitarbeiterWennEauErhalten = source.IsPushNachrichtMitarbeiterWennEauErhalten;
			IsVertretungMussZustimmen = source.IsVertretungMussZustimmen;
			// NoDataExchange is copied like the other flags, so a copy keeps the source's setting.
			NoDataExchange = source.NoDataExchange;
			StellvertreterNachTagen = source.StellvertreterNachTagen;
			IsNurFuerEAUAbfrage = source.IsNurFuerEAUAbfrage;
			IsDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen = source.IsDefaultNachrichtZurKenntnisAutomatischNachAblaufNichtLoeschen;
			
		}

		/// <summary>
		/// Produces a copy of this template for the Mandant given by targetMandantLfdNr through the
		/// generic CreateCopyForMandant. The first lambda fills the new instance with
		/// CopyFrom(this), so it receives every setting unchanged. The second lambda rewrites the
		/// eight group references through GetMappedGruppenLfdNr and mappingTuples. skipMapping is
		/// passed straight through, so CreateCopyForMandant decides what it does.
		/// </summary>
		public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
		{
			return CreateCopyForMandant<DataWorkflowArbeitsunfaehigkeit>(this, targetMandantLfdNr,
				w => { w.CopyFrom(this); },
				mappingTuples,
				skipMapping,
				nw =>
				{
					// The mapped values are computed from this source's fields, not from nw, so
					// the result does not depend on what the first lambda copied. A new
					// function-matrix group reference added to the template needs a line here as
					// well, or the copy keeps the source's unmapped group number through CopyFrom.
					nw.FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr);
					nw.FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung2FunktionMatrixGruppeLfdNr);
					nw.FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung3FunktionMatrixGruppeLfdNr);
					nw.FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung4FunktionMatrixGruppeLfdNr);
					nw.FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitungUnfallFunktionMatrixGruppeLfdNr);
					nw.FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenMitgliederFunktionMatrixGruppeLfdNr);
					nw.FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigGenehmigungFunktionMatrixGruppeLfdNr);
					nw.FkZustaendigEskalationFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigEskalationFunktionMatrixGruppeLfdNr);
				});
		}
		#endregion
		
	}
}
