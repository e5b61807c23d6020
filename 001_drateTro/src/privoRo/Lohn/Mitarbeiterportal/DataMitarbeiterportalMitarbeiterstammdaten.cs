/*
 * Holds one change request for an employee's master data: request fields such as the kind of
 * change, its text, a remark, a date and an approval status, plus emergency contacts, numbered
 * generic value slots, document slots, five signature numbers and the data of one child. The
 * constructor creates the Erledigt object and the ListFelderGeaendert list, then calls Clear,
 * which resets inherited state through base.Clear and then the request fields declared here. Four
 * CopyFrom overloads fill the object from another request, from the first element of a list, from
 * a master-data record or from a child record. Merge combines a monthly pre-entry record with an
 * optional master-data record, and the second source wins where both supply a field. Every
 * property setter except the auto-property ListFelderGeaendert routes through the inherited
 * SetProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using privoRo.WorkflowsShared;

namespace privoRo.Lohn.Mitarbeiterportal
{
	/// <summary>
	/// Inherits the pre-entry record's fields together with its Clear and CopyFrom. It overrides
	/// Clear and adds request fields, slot fields and child fields that only this class declares.
	/// Values enter through the CopyFrom overloads and Merge, or through the property setters.
	/// </summary>
	public class DataMitarbeiterportalMitarbeiterstammdaten : DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten, IImageDelete
	{
		/// <summary>
		/// Each member has an explicit integer, so inserting or reordering members does not change
		/// the number of any other member. Unbekannt = 0 is also the value of an uninitialized
		/// eArtAenderung, and Clear sets ArtAenderung back to it.
		/// </summary>
		public enum eArtAenderung
		{
			Unbekannt = 0,
			AdresseAendern = 1,
			/// <summary>
			/// Ersterfassung (2) has no entry in TableArtAenderung, so a selection list built from
			/// that table offers no item for it.
			/// </summary>
			Ersterfassung = 2,
			BankverbindungAendern = 3,
			NotfallkontaktAendern = 4,
			ElterneigenschaftAendern = 5,
			ArbeitszeitAendern = 6,
			KrankenkasseAendern = 7,
			A1StammdatenAendern = 8,
			KindNeu = 9,
			KindUpdate = 10,
			KindLoeschen = 11,
			IndividuelleFelderAendern = 12,
		}
		// Alle EmployeeSelfServiceMitarbeiterStamm Spalten

		private eArtAenderung _artAenderung = eArtAenderung.Unbekannt;
		/// <summary>
		/// Every string backing field in this class starts as an empty string rather than null, and
		/// Clear writes "" back. A property read on a new object therefore returns "" unless a
		/// setter or copy has stored null.
		/// </summary>
		private string _artAenderungText = "";
		private string _bemerkung = "";
		/// <summary>
		/// DateTime.MinValue is the reset value for this field and for every other date field here.
		/// Clear writes it back explicitly, even for fields whose default(DateTime) is already
		/// MinValue.
		/// </summary>
		private DateTime _datumAenderung = DateTime.MinValue;
		private string _genehmigungsStatus = "";
		/// <summary>
		/// The constructor assigns this field once. After that, Clear and the full-request CopyFrom
		/// only work on the existing instance, so other code holding a reference to Erledigt sees
		/// those updates.
		/// </summary>
		private DataWorkflowGenehmigung _erledigt;
		/// <summary>
		/// Clear resets it to 0. Only the full-request CopyFrom copies it from another object.
		/// </summary>
		private int _employeeSelfServiceMitarbeiterStammLfdNr;
		/// <summary>
		/// No Clear, CopyFrom or Merge in this class assigns this field. It changes only through
		/// the IsOnboarding setter.
		/// </summary>
		private bool _isOnboarding;

		/// <summary>
		/// The constructor assigns a new list. Clear and the full-request CopyFrom change only its
		/// contents and never replace it, so this list must exist before Clear first runs.
		/// </summary>
		public List<DataPersonalakteFeld> ListFelderGeaendert { get; set; }

		/// <summary>
		/// Two emergency contacts with a name, a remark and two reachability strings each. CopyFrom
		/// and Merge copy all eight fields together from their source.
		/// </summary>
		private string _notfallkontakt1Name = "";
		private string _notfallkontakt1Bemerkung = "";
		private string _notfallkontakt1Erreichbarkeit1 = "";
		private string _notfallkontakt1Erreichbarkeit2 = "";
		private string _notfallkontakt2Name = "";
		private string _notfallkontakt2Bemerkung = "";
		private string _notfallkontakt2Erreichbarkeit1 = "";
		private string _notfallkontakt2Erreichbarkeit2 = "";
		/// <summary>
		/// Copied from the master-data record by Merge and by both CopyFrom overloads that take a
		/// record. Clear resets it to 0.
		/// </summary>
		private int _betriebsnummerKrankenkasseA1Abweichend;

		/// <summary>
		/// Twenty numbered decimal slots. This class gives them no meaning of its own: CopyFrom and
		/// Merge copy by slot number, so WertDecimal07 of the source always lands in WertDecimal07
		/// here and never in another slot.
		/// </summary>
		private decimal _wertDecimal01;
		private decimal _wertDecimal02;
		private decimal _wertDecimal03;
		private decimal _wertDecimal04;
		private decimal _wertDecimal05;
		private decimal _wertDecimal06;
		private decimal _wertDecimal07;
		private decimal _wertDecimal08;
		private decimal _wertDecimal09;
		private decimal _wertDecimal10;
		private decimal _wertDecimal11;
		private decimal _wertDecimal12;
		private decimal _wertDecimal13;
		private decimal _wertDecimal14;
		private decimal _wertDecimal15;
		private decimal _wertDecimal16;
		private decimal _wertDecimal17;
		private decimal _wertDecimal18;
		private decimal _wertDecimal19;
		private decimal _wertDecimal20;

		/// <summary>
		/// Five date slots. Uninitialized they hold default(DateTime), which equals
		/// DateTime.MinValue, the same value Clear writes into them.
		/// </summary>
		private DateTime _wertDateTime01;
		private DateTime _wertDateTime02;
		private DateTime _wertDateTime03;
		private DateTime _wertDateTime04;
		private DateTime _wertDateTime05;

		/// <summary>
		/// Ten boolean slots, copied by slot number like the decimal slots. Clear resets each one
		/// to false.
		/// </summary>
		private bool _wertBool01;
		private bool _wertBool02;
		private bool _wertBool03;
		private bool _wertBool04;
		private bool _wertBool05;
		private bool _wertBool06;
		private bool _wertBool07;
		private bool _wertBool08;
		private bool _wertBool09;
		private bool _wertBool10;

		/// <summary>
		/// Twenty string slots. Each property is marked so that JSON output keeps its empty value.
		/// </summary>
		private string _wertString01 = "";
		private string _wertString02 = "";
		private string _wertString03 = "";
		private string _wertString04 = "";
		private string _wertString05 = "";
		private string _wertString06 = "";
		private string _wertString07 = "";
		private string _wertString08 = "";
		private string _wertString09 = "";
		private string _wertString10 = "";
		private string _wertString11 = "";
		private string _wertString12 = "";
		private string _wertString13 = "";
		private string _wertString14 = "";
		private string _wertString15 = "";
		private string _wertString16 = "";
		private string _wertString17 = "";
		private string _wertString18 = "";
		private string _wertString19 = "";
		private string _wertString20 = "";

		/// <summary>
		/// Dokument* slots hold values for a document. Merge takes the Dokument value slots from
		/// sourceBridalor but not the five Unterschrift numbers.
		/// </summary>
		private string _dokumentWertString01 = "";
		private string _dokumentWertString02 = "";
		private string _dokumentWertString03 = "";
		private string _dokumentWertString04 = "";
		private string _dokumentWertString05 = "";

		/// <summary>
		/// Five decimal document slots, reset to 0 by Clear and copied by number.
		/// </summary>
		private decimal _dokumentWertDecimal01;
		private decimal _dokumentWertDecimal02;
		private decimal _dokumentWertDecimal03;
		private decimal _dokumentWertDecimal04;
		private decimal _dokumentWertDecimal05;

		/// <summary>
		/// Ten boolean document slots, reset to false by Clear.
		/// </summary>
		private bool _dokumentWertBool01;
		private bool _dokumentWertBool02;
		private bool _dokumentWertBool03;
		private bool _dokumentWertBool04;
		private bool _dokumentWertBool05;
		private bool _dokumentWertBool06;
		private bool _dokumentWertBool07;
		private bool _dokumentWertBool08;
		private bool _dokumentWertBool09;
		private bool _dokumentWertBool10;

		/// <summary>
		/// Both CopyFrom overloads that take a record copy these five numbers. After a Merge they
		/// therefore hold what the object held before, which is 0 if Clear ran.
		/// </summary>
		private int _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;
		private int _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;
		private int _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;
		private int _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;
		private int _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;

		/// <summary>
		/// A free-text field copied from the master-data record. Its property keeps "" in JSON
		/// output.
		/// </summary>
		private string _weitereBeschaeftigungBeschreibung = "";

		/// <summary>
		/// The backing field starts at the enum's zero value. Clear, which the constructor calls,
		/// sets eZahlungsform.Ueberweisung, so a new object reports Ueberweisung whatever number
		/// that member has.
		/// </summary>
		private DataLohnMandantMitarbeiterStamm.eZahlungsform _zahlungsform;
		private DataLohnMandantMitarbeiterStamm.eStatusDerAushilfe _statusDerAushilfe;

		/// <summary>
		/// Clear, CopyFrom and Merge do not touch this field. It keeps whatever a caller last
		/// assigned.
		/// </summary>
		private string _imageDelete = "";

		/// <summary>
		/// Data for one child: its record number, names, a remark, a sex number, a kind number and
		/// two dates. Clear sets the two int numbers to -1, which matches the DefaultValue(-1) on
		/// their properties, and sets both dates to MinValue.
		/// </summary>
		private int _fkInternetMandantMitarbeiterStammKindLfdNr;
		private string _kindFamilienname = "";
		private string _kindVorname = "";
		private string _kindBemerkung = "";
		private int _kindGeschlechtLfdNr;
		private int _kindArtDesKindes;
		private DateTime _kindVoraussichtlicheEntbindung;
		private DateTime _kindGeburtsdatum;

		/// <summary>
		/// The expression body builds a new list on each read. A caller can therefore sort or
		/// change the returned list without affecting other callers, but each read allocates again.
		/// Each entry pairs a value with a BezeichnungKey string instead of a label. The list order
		/// is the display order, which differs from the numeric order: KrankenkasseAendern (7)
		/// comes before ArbeitszeitAendern (6).
		/// </summary>
		public static List<DataCombobox<eArtAenderung>> TableArtAenderung => new List<DataCombobox<eArtAenderung>>()
		{
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.AdresseAendern, BezeichnungKey = "Combobox-AdresseAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.BankverbindungAendern, BezeichnungKey = "Combobox-BankverbindungAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.NotfallkontaktAendern, BezeichnungKey = "Combobox-NotfallkontaktAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.ElterneigenschaftAendern, BezeichnungKey = "Combobox-ElterneigenschaftAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.KrankenkasseAendern, BezeichnungKey = "Combobox-KrankenkasseAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.ArbeitszeitAendern, BezeichnungKey = "Combobox-ArbeitszeitAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.A1StammdatenAendern, BezeichnungKey = "Combobox-A1StammdatenAendern"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.KindNeu, BezeichnungKey = "Combobox-StammdatenKindErstellen"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.KindUpdate, BezeichnungKey = "Combobox-StammdatenKindAktualisieren"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.KindLoeschen, BezeichnungKey = "Combobox-StammdatenKindLoeschen"},
			new DataCombobox<eArtAenderung>(){Wert = eArtAenderung.IndividuelleFelderAendern, BezeichnungKey = "Combobox-IndividuelleFelderAendern"},
		};

		/// <summary>
		/// Passes false to the base constructor. It then sets up the two reference members and
		/// resets every request field through Clear.
		/// </summary>
		public DataMitarbeiterportalMitarbeiterstammdaten() : base(false)
		{
			Erledigt = new DataWorkflowGenehmigung();
			ListFelderGeaendert = new List<DataPersonalakteFeld>();
			// Clear must run after the two assignments above, because it calls Erledigt.Clear()
			// and ListFelderGeaendert.Clear(). In the other order, construction would fail with a
			// NullReferenceException.
			Clear();
		}

		/// <summary>
		/// Resets inherited state first and then the fields declared here. Erledigt and
		/// ListFelderGeaendert are emptied in place rather than replaced, so references held
		/// elsewhere stay valid and still point to the emptied objects.
		/// </summary>
		public override void Clear()
		{
			// The inherited fields are reset first. Later lines in this method only touch members
			// declared in this class, so the order between the two parts does not matter for the
			// result.
			base.Clear();
			EmployeeSelfServiceMitarbeiterStammLfdNr = 0;
			ArtAenderungText = "";
			Bemerkung = "";
			ArtAenderung = eArtAenderung.Unbekannt;
			DatumAenderung = DateTime.MinValue;
			GenehmigungsStatus = "";
			Notfallkontakt1Name = "";
			Notfallkontakt1Bemerkung = "";
			Notfallkontakt1Erreichbarkeit1 = "";
			Notfallkontakt1Erreichbarkeit2 = "";
			Notfallkontakt2Name = "";
			Notfallkontakt2Bemerkung = "";
			Notfallkontakt2Erreichbarkeit1 = "";
			Notfallkontakt2Erreichbarkeit2 = "";
			BetriebsnummerKrankenkasseA1Abweichend = 0;

			WertBool01 = false;
			WertBool02 = false;
			WertBool03 = false;
			WertBool04 = false;
			WertBool05 = false;
			WertBool06 = false;
			WertBool07 = false;
			WertBool08 = false;
			WertBool09 = false;
			WertBool10 = false;

			WertDateTime01 = DateTime.MinValue;
			WertDateTime02 = DateTime.MinValue;
			WertDateTime03 = DateTime.MinValue;
			WertDateTime04 = DateTime.MinValue;
			WertDateTime05 = DateTime.MinValue;

			WertDecimal01 = 0.0m;
			WertDecimal02 = 0.0m;
			WertDecimal03 = 0.0m;
			WertDecimal04 = 0.0m;
			WertDecimal05 = 0.0m;
			WertDecimal06 = 0.0m;
			WertDecimal07 = 0.0m;
			WertDecimal08 = 0.0m;
			WertDecimal09 = 0.0m;
			WertDecimal10 = 0.0m;
			WertDecimal11 = 0.0m;
			WertDecimal12 = 0.0m;
			WertDecimal13 = 0.0m;
			WertDecimal14 = 0.0m;
			WertDecimal15 = 0.0m;
			WertDecimal16 = 0.0m;
			WertDecimal17 = 0.0m;
			WertDecimal18 = 0.0m;
			WertDecimal19 = 0.0m;
			WertDecimal20 = 0.0m;

			WertString01 = "";
			WertString02 = "";
			WertString03 = "";
			WertString04 = "";
			WertString05 = "";
			WertString06 = "";
			WertString07 = "";
			WertString08 = "";
			WertString09 = "";
			WertString10 = "";
			WertString11 = "";
			WertString12 = "";
			WertString13 = "";
			WertString14 = "";
			WertString15 = "";
			WertString16 = "";
			WertString17 = "";
			WertString18 = "";
			WertString19 = "";
			WertString20 = "";

			DokumentWertString01 = "";
			DokumentWertString02 = "";
			DokumentWertString03 = "";
			DokumentWertString04 = "";
			DokumentWertString05 = "";

			DokumentWertDecimal01 = 0.0m;
			DokumentWertDecimal02 = 0.0m;
			DokumentWertDecimal03 = 0.0m;
			DokumentWertDecimal04 = 0.0m;
			DokumentWertDecimal05 = 0.0m;

			DokumentWertBool01 = false;
			DokumentWertBool02 = false;
			DokumentWertBool03 = false;
			DokumentWertBool04 = false;
			DokumentWertBool05 = false;
			DokumentWertBool06 = false;
			DokumentWertBool07 = false;
			DokumentWertBool08 = false;
			DokumentWertBool09 = false;
			DokumentWertBool10 = false;

			DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr = 0;
			DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr = 0;
			DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr = 0;
			DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr = 0;
			DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr = 0;

			WeitereBeschaeftigungBeschreibung = "";
			// The reset value is Ueberweisung, not the enum's zero value. A comparison with
			// default(eZahlungsform) after Clear can therefore give a different answer than
			// expected if Ueberweisung is not 0.
			Zahlungsform = DataLohnMandantMitarbeiterStamm.eZahlungsform.Ueberweisung;
			StatusDerAushilfe = DataLohnMandantMitarbeiterStamm.eStatusDerAushilfe.Unbekannt;

			FkInternetMandantMitarbeiterStammKindLfdNr = 0;
			KindFamilienname = "";
			KindVorname = "";
			KindBemerkung = "";
			// -1 here, unlike the 0 used for other int fields, keeps the reset state distinct from
			// a child number or kind of 0.
			KindGeschlechtLfdNr = -1;
			KindArtDesKindes = -1;
			KindGeburtsdatum = DateTime.MinValue;
			KindVoraussichtlicheEntbindung = DateTime.MinValue;

			// Both calls need non-null members. Because the public Erledigt setter accepts any
			// value, assigning null to Erledigt would make this line throw.
			Erledigt.Clear();
			ListFelderGeaendert.Clear();
		}

		/// <summary>
		/// Takes over the fields a master-data record shares with this class: the emergency
		/// contacts, the A1 number, all Wert and Dokument slots including the five Unterschrift
		/// numbers, Zahlungsform, StatusDerAushilfe and six inherited contact fields. It does not
		/// call base.CopyFrom. It leaves request metadata, Erledigt, ListFelderGeaendert and the
		/// child fields as they were, so a caller who wants no leftovers calls Clear first.
		/// </summary>
		public void CopyFrom(DataLohnMandantMitarbeiterStamm source)
		{
			// A null source resets the whole object, not only the fields this overload would copy.
			// Metadata, Erledigt contents and child fields are therefore lost as well.
			if (source == null)
			{
				Clear();
				return;
			}

			// Plain assignments with no checks, so an empty or null string in the source replaces
			// any value held here.
			Notfallkontakt1Name = source.Notfallkontakt1Name;
			Notfallkontakt1Bemerkung = source.Notfallkontakt1Bemerkung;
			Notfallkontakt1Erreichbarkeit1 = source.Notfallkontakt1Erreichbarkeit1;
			Notfallkontakt1Erreichbarkeit2 = source.Notfallkontakt1Erreichbarkeit2;
			Notfallkontakt2Name = source.Notfallkontakt2Name;
			Notfallkontakt2Bemerkung = source.Notfallkontakt2Bemerkung;
			Notfallkontakt2Erreichbarkeit1 = source.Notfallkontakt2Erreichbarkeit1;
			Notfallkontakt2Erreichbarkeit2 = source.Notfallkontakt2Erreichbarkeit2;
			BetriebsnummerKrankenkasseA1Abweichend = source.BetriebsnummerKrankenkasseA1Abweichend;
			WertBool01 = source.WertBool01;
			WertBool02 = source.WertBool02;
			WertBool03 = source.WertBool03;
			WertBool04 = source.WertBool04;
			WertBool05 = source.WertBool05;
			WertBool06 = source.WertBool06;
			WertBool07 = source.WertBool07;
			WertBool08 = source.WertBool08;
			WertBool09 = source.WertBool09;
			WertBool10 = source.WertBool10;
			WertDateTime01 = source.WertDateTime01;
			WertDateTime02 = source.WertDateTime02;
			WertDateTime03 = source.WertDateTime03;
			WertDateTime04 = source.WertDateTime04;
			WertDateTime05 = source.WertDateTime05;
			WertDecimal01 = source.WertDecimal01;
			WertDecimal02 = source.WertDecimal02;
			WertDecimal03 = source.WertDecimal03;
			WertDecimal04 = source.WertDecimal04;
			WertDecimal05 = source.WertDecimal05;
			WertDecimal06 = source.WertDecimal06;
			WertDecimal07 = source.WertDecimal07;
			WertDecimal08 = source.WertDecimal08;
			WertDecimal09 = source.WertDecimal09;
			WertDecimal10 = source.WertDecimal10;
			WertDecimal11 = source.WertDecimal11;
			WertDecimal12 = source.WertDecimal12;
			WertDecimal13 = source.WertDecimal13;
			WertDecimal14 = source.WertDecimal14;
			WertDecimal15 = source.WertDecimal15;
			WertDecimal16 = source.WertDecimal16;
			WertDecimal17 = source.WertDecimal17;
			WertDecimal18 = source.WertDecimal18;
			WertDecimal19 = source.WertDecimal19;
			WertDecimal20 = source.WertDecimal20;
			WertString01 = source.WertString01;
			WertString02 = source.WertString02;
			WertString03 = source.WertString03;
			WertString04 = source.WertString04;
			WertString05 = source.WertString05;
			WertString06 = source.WertString06;
			WertString07 = source.WertString07;
			WertString08 = source.WertString08;
			WertString09 = source.WertString09;
			WertString10 = source.WertString10;
			WertString11 = source.WertString11;
			WertString12 = source.WertString12;
			WertString13 = source.WertString13;
			WertString14 = source.WertString14;
			WertString15 = source.WertString15;
			WertString16 = source.WertString16;
			WertString17 = source.WertString17;
			WertString18 = source.WertString18;
			WertString19 = source.WertString19;
			WertString20 = source.WertString20;
			DokumentWertString01 = source.DokumentWertString01;
			DokumentWertString02 = source.DokumentWertString02;
			DokumentWertString03 = source.DokumentWertString03;
			DokumentWertString04 = source.DokumentWertString04;
			DokumentWertString05 = source.DokumentWertString05;
			DokumentWertDecimal01 = source.DokumentWertDecimal01;
			DokumentWertDecimal02 = source.DokumentWertDecimal02;
			DokumentWertDecimal03 = source.DokumentWertDecimal03;
			DokumentWertDecimal04 = source.DokumentWertDecimal04;
			DokumentWertDecimal05 = source.DokumentWertDecimal05;
			DokumentWertBool01 = source.DokumentWertBool01;
			DokumentWertBool02 = source.DokumentWertBool02;
			DokumentWertBool03 = source.DokumentWertBool03;
			DokumentWertBool04 = source.DokumentWertBool04;
			DokumentWertBool05 = source.DokumentWertBool05;
			DokumentWertBool06 = source.DokumentWertBool06;
			DokumentWertBool07 = source.DokumentWertBool07;
			DokumentWertBool08 = source.DokumentWertBool08;
			DokumentWertBool09 = source.DokumentWertBool09;
			DokumentWertBool10 = source.DokumentWertBool10;
			// Unlike Merge, this overload copies the five Unterschrift numbers from the record.
			DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;
			// The next three assignments match the last three portal fields that Merge takes from
			// sourceBridalor.
			WeitereBeschaeftigungBeschreibung = source.WeitereBeschaeftigungBeschreibung;
			Zahlungsform = source.Zahlungsform;
			StatusDerAushilfe = source.StatusDerAushilfe;
			// The contact and insurer-name fields from here on belong to the base class. They are
			// overwritten the same way Merge overwrites them from sourceBridalor.
			KrankenkasseNameAbweichend = source.KrankenkasseNameAbweichend;
			EmailAdresse = source.EmailAdresse;
			EmailAdressePrivat = source.EmailAdressePrivat;
			Handynummer = source.Handynummer;
			HandynummerPrivat = source.HandynummerPrivat;
			TelefonPrivat = source.TelefonPrivat;
		}

		/// <summary>
		/// Copies another request: inherited fields through base.CopyFrom, then the request
		/// metadata, the contents of Erledigt and ListFelderGeaendert, all slots, the Unterschrift
		/// numbers and the child fields. The list overload also ends here, with the first list
		/// element as source.
		/// </summary>
		public void CopyFrom(DataMitarbeiterportalMitarbeiterstammdaten source)
		{
			// A null source resets this object completely and skips every copy step below.
			if (source == null)
			{
				Clear();
				return;
			}

			// Passing the derived source as the base type lets the inherited CopyFrom handle the
			// inherited fields. This method then assigns only members declared in this class.
			base.CopyFrom(source);

			// EmployeeSelfServiceMitarbeiterStamm
			EmployeeSelfServiceMitarbeiterStammLfdNr = source.EmployeeSelfServiceMitarbeiterStammLfdNr;
			ArtAenderung = source.ArtAenderung;
			ArtAenderungText = source.ArtAenderungText;
			Bemerkung = source.Bemerkung;
			DatumAenderung = source.DatumAenderung;
			GenehmigungsStatus = source.GenehmigungsStatus;
			// Calls CopyFrom on this object's own Erledigt instead of assigning source.Erledigt.
			// The two requests therefore do not share one Erledigt instance.
			Erledigt.CopyFrom(source.Erledigt);

			// Clear followed by AddRange replaces the contents but keeps this object's own list
			// instance. With 3 entries in the source and 5 here before the call, 3 remain, added
			// as the source list holds them.
			ListFelderGeaendert.Clear();
			ListFelderGeaendert.AddRange(source.ListFelderGeaendert);

			Notfallkontakt1Name = source.Notfallkontakt1Name;
			Notfallkontakt1Bemerkung = source.Notfallkontakt1Bemerkung;
			Notfallkontakt1Erreichbarkeit1 = source.Notfallkontakt1Erreichbarkeit1;
			Notfallkontakt1Erreichbarkeit2 = source.Notfallkontakt1Erreichbarkeit2;
			Notfallkontakt2Name = source.Notfallkontakt2Name;
			Notfallkontakt2Bemerkung = source.Notfallkontakt2Bemerkung;
			Notfallkontakt2Erreichbarkeit1 = source.Notfallkontakt2Erreichbarkeit1;
			Notfallkontakt2Erreichbarkeit2 = source.Notfallkontakt2Erreichbarkeit2;
			BetriebsnummerKrankenkasseA1Abweichend = source.BetriebsnummerKrankenkasseA1Abweichend;
			WertBool01 = source.WertBool01;
			WertBool02 = source.WertBool02;
			WertBool03 = source.WertBool03;
			WertBool04 = source.WertBool04;
			WertBool05 = source.WertBool05;
			WertBool06 = source.WertBool06;
			WertBool07 = source.WertBool07;
			WertBool08 = source.WertBool08;
			WertBool09 = source.WertBool09;
			WertBool10 = source.WertBool10;
			WertDateTime01 = source.WertDateTime01;
			WertDateTime02 = source.WertDateTime02;
			WertDateTime03 = source.WertDateTime03;
			WertDateTime04 = source.WertDateTime04;
			WertDateTime05 = source.WertDateTime05;
			WertDecimal01 = source.WertDecimal01;
			WertDecimal02 = source.WertDecimal02;
			WertDecimal03 = source.WertDecimal03;
			WertDecimal04 = source.WertDecimal04;
			WertDecimal05 = source.WertDecimal05;
			WertDecimal06 = source.WertDecimal06;
			WertDecimal07 = source.WertDecimal07;
			WertDecimal08 = source.WertDecimal08;
			WertDecimal09 = source.WertDecimal09;
			WertDecimal10 = source.WertDecimal10;
			WertDecimal11 = source.WertDecimal11;
			WertDecimal12 = source.WertDecimal12;
			WertDecimal13 = source.WertDecimal13;
			WertDecimal14 = source.WertDecimal14;
			WertDecimal15 = source.WertDecimal15;
			WertDecimal16 = source.WertDecimal16;
			WertDecimal17 = source.WertDecimal17;
			WertDecimal18 = source.WertDecimal18;
			WertDecimal19 = source.WertDecimal19;
			WertDecimal20 = source.WertDecimal20;
			WertString01 = source.WertString01;
			WertString02 = source.WertString02;
			WertString03 = source.WertString03;
			WertString04 = source.WertString04;
			WertString05 = source.WertString05;
			WertString06 = source.WertString06;
			WertString07 = source.WertString07;
			WertString08 = source.WertString08;
			WertString09 = source.WertString09;
			WertString10 = source.WertString10;
			WertString11 = source.WertString11;
			WertString12 = source.WertString12;
			WertString13 = source.WertString13;
			WertString14 = source.WertString14;
			WertString15 = source.WertString15;
			WertString16 = source.WertString16;
			WertString17 = source.WertString17;
			WertString18 = source.WertString18;
			WertString19 = source.WertString19;
			WertString20 = source.WertString20;
			DokumentWertString01 = source.DokumentWertString01;
			DokumentWertString02 = source.DokumentWertString02;
			DokumentWertString03 = source.DokumentWertString03;
			DokumentWertString04 = source.DokumentWertString04;
			DokumentWertString05 = source.DokumentWertString05;
			DokumentWertDecimal01 = source.DokumentWertDecimal01;
			DokumentWertDecimal02 = source.DokumentWertDecimal02;
			DokumentWertDecimal03 = source.DokumentWertDecimal03;
			DokumentWertDecimal04 = source.DokumentWertDecimal04;
			DokumentWertDecimal05 = source.DokumentWertDecimal05;
			DokumentWertBool01 = source.DokumentWertBool01;
			DokumentWertBool02 = source.DokumentWertBool02;
			DokumentWertBool03 = source.DokumentWertBool03;
			DokumentWertBool04 = source.DokumentWertBool04;
			DokumentWertBool05 = source.DokumentWertBool05;
			DokumentWertBool06 = source.DokumentWertBool06;
			DokumentWertBool07 = source.DokumentWertBool07;
			DokumentWertBool08 = source.DokumentWertBool08;
			DokumentWertBool09 = source.DokumentWertBool09;
			DokumentWertBool10 = source.DokumentWertBool10;
			DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;
			DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;
			WeitereBeschaeftigungBeschreibung = source.WeitereBeschaeftigungBeschreibung;
			Zahlungsform = source.Zahlungsform;
			StatusDerAushilfe = source.StatusDerAushilfe;
			// Only this overload and the child-record overload fill the child fields. Merge and
			// the master-data overload leave them unchanged.
			FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
			KindFamilienname = source.KindFamilienname;
			KindVorname = source.KindVorname;
			KindBemerkung = source.KindBemerkung;
			// KindGeschlechtLfdNr and KindArtDesKindes are copied as they are, so a source still
			// in its reset state passes -1 on.
			KindGeschlechtLfdNr = source.KindGeschlechtLfdNr;
			KindGeburtsdatum = source.KindGeburtsdatum;
			KindVoraussichtlicheEntbindung = source.KindVoraussichtlicheEntbindung;
			KindArtDesKindes = source.KindArtDesKindes;
		}

		/// <summary>
		/// Builds the request from two sources in a fixed order. Base payroll fields and the
		/// release lists come from sourceDatev; portal-only fields come from sourceBridalor. Both
		/// sources supply the fields assigned in both blocks (EmailAdresse, EmailAdressePrivat,
		/// Handynummer, HandynummerPrivat, KrankenkasseNameAbweichend), and for those sourceBridalor
		/// wins because its block runs second. Request metadata is never taken from either source.
		/// </summary>
		public void Merge(DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten sourceDatev, DataLohnMandantMitarbeiterStamm sourceBridalor = null)
		{
			// A null sourceDatev clears the whole request, including metadata and
			// ListFelderGeaendert. Without this step, stale values from a previous request would
			// remain. Processing continues, so sourceBridalor can still fill its fields afterwards.
			if (sourceDatev == null)
			{
				// After Clear, ListFelderGeaendert, Erledigt, the Unterschrift numbers and the
				// child fields are empty or reset. The block for sourceBridalor below does not
				// fill them again.
				Clear();
			}
			else
			{
				// Merge never calls Clear when sourceDatev is given. Fields that this branch and
				// the sourceBridalor branch do not assign therefore keep their earlier values when
				// an object is reused: ListFelderGeaendert, Erledigt, the Unterschrift numbers and
				// the child fields.
				LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr = sourceDatev.LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;
				FkMandantLfdNr = sourceDatev.FkMandantLfdNr;
				FkInternetMandantLohnMitarbeiterLfdNr = sourceDatev.FkInternetMandantLohnMitarbeiterLfdNr;
				FkLohnMonatsdatenVorerfassungMainLfdNr = sourceDatev.FkLohnMonatsdatenVorerfassungMainLfdNr;
				// The flag is copied like any other field. Merge does not check it before or after
				// copying.
				IsFestgeschrieben = sourceDatev.IsFestgeschrieben;
				Abteilungsnummer = sourceDatev.Abteilungsnummer;
				AkademischerGrad = sourceDatev.AkademischerGrad;
				Anschriftenzusatz = sourceDatev.Anschriftenzusatz;
				Arbeitnehmerueberlassung = sourceDatev.Arbeitnehmerueberlassung;
				Arbeitnehmertyp = sourceDatev.Arbeitnehmertyp;
				// The seven weekday hours, the weekly value and the date from which a change
				// applies are all taken from sourceDatev. The sourceBridalor block does not touch
				// them.
				ArbeitszeitDienstag = sourceDatev.ArbeitszeitDienstag;
				ArbeitszeitDonnerstag = sourceDatev.ArbeitszeitDonnerstag;
				ArbeitszeitFreitag = sourceDatev.ArbeitszeitFreitag;
				ArbeitszeitMittwoch = sourceDatev.ArbeitszeitMittwoch;
				ArbeitszeitMontag = sourceDatev.ArbeitszeitMontag;
				ArbeitszeitSamstag = sourceDatev.ArbeitszeitSamstag;
				ArbeitszeitSonntag = sourceDatev.ArbeitszeitSonntag;
				ArbeitszeitWoche = sourceDatev.ArbeitszeitWoche;
				ArbeitszeitAenderungAb = sourceDatev.ArbeitszeitAenderungAb;
				Austritt = sourceDatev.Austritt;
				AusgeuebteTaetigkeitLfdNr = sourceDatev.AusgeuebteTaetigkeitLfdNr;
				// The bank fields come from sourceDatev only, so bank data on the master-data
				// record does not reach the request through Merge.
				BankverbindungBic = sourceDatev.BankverbindungBic;
				BankverbindungIban = sourceDatev.BankverbindungIban;
				BankverbindungInhaber = sourceDatev.BankverbindungInhaber;
				Befristung = sourceDatev.Befristung;
				BeginnAusbildung = sourceDatev.BeginnAusbildung;
				BeitragsgruppenschluesselKv = sourceDatev.BeitragsgruppenschluesselKv;
				BeitragsgruppenschluesselPv = sourceDatev.BeitragsgruppenschluesselPv;
				BeitragsgruppenschluesselAv = sourceDatev.BeitragsgruppenschluesselAv;
				BeitragsgruppenschluesselRv = sourceDatev.BeitragsgruppenschluesselRv;
				Berufsbezeichnung = sourceDatev.Berufsbezeichnung;
				BerufsgenossenschaftProzent1 = sourceDatev.BerufsgenossenschaftProzent1;
				BerufsgenossenschaftProzent2 = sourceDatev.BerufsgenossenschaftProzent2;
				BerufsgenossenschaftStrukturschluessel1 = sourceDatev.BerufsgenossenschaftStrukturschluessel1;
				BerufsgenossenschaftStrukturschluessel2 = sourceDatev.BerufsgenossenschaftStrukturschluessel2;
				BetrieblichePersonalnummer = sourceDatev.BetrieblichePersonalnummer;
				Betriebsstaettennummer = sourceDatev.Betriebsstaettennummer;
				Bundeslandnummer = sourceDatev.Bundeslandnummer;
				DatumA1BescheinigungBis = sourceDatev.DatumA1BescheinigungBis;
				Eintritt = sourceDatev.Eintritt;
				EintrittAbweichend = sourceDatev.EintrittAbweichend;
				Ersteintrittsdatum = sourceDatev.Ersteintrittsdatum;
				// The contact data assigned here is overwritten further down when sourceBridalor is
				// given.
				EmailAdresse = sourceDatev.EmailAdresse;
				EmailAdressePrivat = sourceDatev.EmailAdressePrivat;
				EndeAusbildung = sourceDatev.EndeAusbildung;
				StudienbescheinigungBis = sourceDatev.StudienbescheinigungBis;
				Familienname = sourceDatev.Familienname;
				FamilienstandNummer = sourceDatev.FamilienstandNummer;
				Finanzamtnummer = sourceDatev.Finanzamtnummer;
				Geburtsdatum = sourceDatev.Geburtsdatum;
				GeburtslandLfdNr = sourceDatev.GeburtslandLfdNr;
				Geburtsname = sourceDatev.Geburtsname;
				Geburtsort = sourceDatev.Geburtsort;
				GemeindeGewSt = sourceDatev.GemeindeGewSt;
				Geschlecht = sourceDatev.Geschlecht;
				// The two mobile numbers follow the same rule as the e-mail fields above: they
				// survive only when sourceBridalor is null.
				Handynummer = sourceDatev.Handynummer;
				HandynummerPrivat = sourceDatev.HandynummerPrivat;
				Hausnummer = sourceDatev.Hausnummer;
				HoechsteBerufsausbildung = sourceDatev.HoechsteBerufsausbildung;
				Identifikationsnummer = sourceDatev.Identifikationsnummer;
				IndividuelleGruppennummer1 = sourceDatev.IndividuelleGruppennummer1;
				IndividuelleGruppennummer2 = sourceDatev.IndividuelleGruppennummer2;
				IsElterneigenschaft = sourceDatev.IsElterneigenschaft;
				IsGeringfuegigEntlohntPauschalversteuerung = sourceDatev.IsGeringfuegigEntlohntPauschalversteuerung;
				IsKinderVorhanden = sourceDatev.IsKinderVorhanden;
				IsPrivatversichert = sourceDatev.IsPrivatversichert;
				IsSchwerbehindert = sourceDatev.IsSchwerbehindert;
				IsUnstaendigeBeschaeftigung = sourceDatev.IsUnstaendigeBeschaeftigung;
				Kinderfreibetrag = sourceDatev.Kinderfreibetrag;
				KonfessionNummerEhegatte = sourceDatev.KonfessionNummerEhegatte;
				KonfessionNummerMitarbeiter = sourceDatev.KonfessionNummerMitarbeiter;
				KrankenkasseBeitragskontonummer = sourceDatev.KrankenkasseBeitragskontonummer;
				KrankenkasseBetriebsnummer = sourceDatev.KrankenkasseBetriebsnummer;
				KrankenkasseHauptversicherungBetriebsnummer = sourceDatev.KrankenkasseHauptversicherungBetriebsnummer;
				// Overwritten below when sourceBridalor is given.
				KrankenkasseNameAbweichend = sourceDatev.KrankenkasseNameAbweichend;
				// Copied from sourceDatev only. Unlike KrankenkasseNameAbweichend above,
				// sourceBridalor does not replace it.
				KrankenkassenAenderungAb = sourceDatev.KrankenkassenAenderungAb;
				LaenderA1 = sourceDatev.LaenderA1;
				Mitarbeitergruppennummer = sourceDatev.Mitarbeitergruppennummer;
				LeistungsgruppeStatistischeAemter = sourceDatev.LeistungsgruppeStatistischeAemter;
				Mitarbeiternummer = sourceDatev.Mitarbeiternummer;
				NationNummerStaatsangehoerigkeit = sourceDatev.NationNummerStaatsangehoerigkeit;
				NationNummerWohnort = sourceDatev.NationNummerWohnort;
				OrganisationseinheitNummer = sourceDatev.OrganisationseinheitNummer;
				Ort = sourceDatev.Ort;
				Personengruppenschluessel = sourceDatev.Personengruppenschluessel;
				Postleitzahl = sourceDatev.Postleitzahl;
				Schulabschluss = sourceDatev.Schulabschluss;
				Sozialversicherungsnummer = sourceDatev.Sozialversicherungsnummer;
				StandardentlohnungNummer = sourceDatev.StandardentlohnungNummer;
				Stammkostenstellennummer = sourceDatev.Stammkostenstellennummer;
				Stammkostentraegernummer = sourceDatev.Stammkostentraegernummer;
				Steuerklasse = sourceDatev.Steuerklasse;
				SteuerklasseFaktor = sourceDatev.SteuerklasseFaktor;
				StrassePostfach = sourceDatev.StrassePostfach;
				UrlaubsanspruchTageVollesJahr = sourceDatev.UrlaubsanspruchTageVollesJahr;
				VoraussichtlichesEndeAusbildung = sourceDatev.VoraussichtlichesEndeAusbildung;
				Vorname = sourceDatev.Vorname;
				VorsatzwortNummer = sourceDatev.VorsatzwortNummer;
				WeiteresArbeitsverhaeltnis = sourceDatev.WeiteresArbeitsverhaeltnis;
				// Taken from sourceDatev only. The sourceBridalor block assigns no messenger
				// number.
				WhatsappNummer = sourceDatev.WhatsappNummer;
				Zahlungsart = sourceDatev.Zahlungsart;
				Todestag = sourceDatev.Todestag;
				Vertragsform = sourceDatev.Vertragsform;

				// Each of the three lists keeps its instance and gets the source's contents. A
				// source list with 2 entries replaces 4 existing ones, leaving 2.
				FelderGeaendert.Clear();
				FelderGeaendert.AddRange(sourceDatev.FelderGeaendert);

				FelderFreigegeben.Clear();
				FelderFreigegeben.AddRange(sourceDatev.FelderFreigegeben);

				DatensaetzeFreigegeben.Clear();
				DatensaetzeFreigegeben.AddRange(sourceDatev.DatensaetzeFreigegeben);
			}

			// Runs after the sourceDatev block, including the case where that block was replaced
			// by Clear. The result can therefore consist of cleared state overlaid with only
			// sourceBridalor's fields.
			if (sourceBridalor != null)
			{
				Notfallkontakt1Name = sourceBridalor.Notfallkontakt1Name;
				Notfallkontakt1Bemerkung = sourceBridalor.Notfallkontakt1Bemerkung;
				Notfallkontakt1Erreichbarkeit1 = sourceBridalor.Notfallkontakt1Erreichbarkeit1;
				Notfallkontakt1Erreichbarkeit2 = sourceBridalor.Notfallkontakt1Erreichbarkeit2;
				Notfallkontakt2Name = sourceBridalor.Notfallkontakt2Name;
				Notfallkontakt2Bemerkung = sourceBridalor.Notfallkontakt2Bemerkung;
				Notfallkontakt2Erreichbarkeit1 = sourceBridalor.Notfallkontakt2Erreichbarkeit1;
				Notfallkontakt2Erreichbarkeit2 = sourceBridalor.Notfallkontakt2Erreichbarkeit2;
				// The A1 number comes only from sourceBridalor. With sourceBridalor null, it keeps
				// the value it had before Merge, or 0 after Clear.
				BetriebsnummerKrankenkasseA1Abweichend = sourceBridalor.BetriebsnummerKrankenkasseA1Abweichend;
				// The Wert slots are copied by number from the master-data record, so slot n there
				// always lands in slot n here.
				WertBool01 = sourceBridalor.WertBool01;
				WertBool02 = sourceBridalor.WertBool02;
				WertBool03 = sourceBridalor.WertBool03;
				WertBool04 = sourceBridalor.WertBool04;
				WertBool05 = sourceBridalor.WertBool05;
				WertBool06 = sourceBridalor.WertBool06;
				WertBool07 = sourceBridalor.WertBool07;
				WertBool08 = sourceBridalor.WertBool08;
				WertBool09 = sourceBridalor.WertBool09;
				WertBool10 = sourceBridalor.WertBool10;
				WertDateTime01 = sourceBridalor.WertDateTime01;
				WertDateTime02 = sourceBridalor.WertDateTime02;
				WertDateTime03 = sourceBridalor.WertDateTime03;
				WertDateTime04 = sourceBridalor.WertDateTime04;
				WertDateTime05 = sourceBridalor.WertDateTime05;
				WertDecimal01 = sourceBridalor.WertDecimal01;
				WertDecimal02 = sourceBridalor.WertDecimal02;
				WertDecimal03 = sourceBridalor.WertDecimal03;
				WertDecimal04 = sourceBridalor.WertDecimal04;
				WertDecimal05 = sourceBridalor.WertDecimal05;
				WertDecimal06 = sourceBridalor.WertDecimal06;
				WertDecimal07 = sourceBridalor.WertDecimal07;
				WertDecimal08 = sourceBridalor.WertDecimal08;
				WertDecimal09 = sourceBridalor.WertDecimal09;
				WertDecimal10 = sourceBridalor.WertDecimal10;
				WertDecimal11 = sourceBridalor.WertDecimal11;
				WertDecimal12 = sourceBridalor.WertDecimal12;
				WertDecimal13 = sourceBridalor.WertDecimal13;
				WertDecimal14 = sourceBridalor.WertDecimal14;
				WertDecimal15 = sourceBridalor.WertDecimal15;
				WertDecimal16 = sourceBridalor.WertDecimal16;
				WertDecimal17 = sourceBridalor.WertDecimal17;
				WertDecimal18 = sourceBridalor.WertDecimal18;
				WertDecimal19 = sourceBridalor.WertDecimal19;
				WertDecimal20 = sourceBridalor.WertDecimal20;
				WertString01 = sourceBridalor.WertString01;
				WertString02 = sourceBridalor.WertString02;
				WertString03 = sourceBridalor.WertString03;
				WertString04 = sourceBridalor.WertString04;
				WertString05 = sourceBridalor.WertString05;
				WertString06 = sourceBridalor.WertString06;
				WertString07 = sourceBridalor.WertString07;
				WertString08 = sourceBridalor.WertString08;
				WertString09 = sourceBridalor.WertString09;
				WertString10 = sourceBridalor.WertString10;
				WertString11 = sourceBridalor.WertString11;
				WertString12 = sourceBridalor.WertString12;
				WertString13 = sourceBridalor.WertString13;
				WertString14 = sourceBridalor.WertString14;
				WertString15 = sourceBridalor.WertString15;
				WertString16 = sourceBridalor.WertString16;
				WertString17 = sourceBridalor.WertString17;
				WertString18 = sourceBridalor.WertString18;
				WertString19 = sourceBridalor.WertString19;
				WertString20 = sourceBridalor.WertString20;
				// The Dokument value slots are copied here, but the five Unterschrift numbers are
				// not.
				DokumentWertString01 = sourceBridalor.DokumentWertString01;
				DokumentWertString02 = sourceBridalor.DokumentWertString02;
				DokumentWertString03 = sourceBridalor.DokumentWertString03;
				DokumentWertString04 = sourceBridalor.DokumentWertString04;
				DokumentWertString05 = sourceBridalor.DokumentWertString05;
				DokumentWertDecimal01 = sourceBridalor.DokumentWertDecimal01;
				DokumentWertDecimal02 = sourceBridalor.DokumentWertDecimal02;
				DokumentWertDecimal03 = sourceBridalor.DokumentWertDecimal03;
				DokumentWertDecimal04 = sourceBridalor.DokumentWertDecimal04;
				DokumentWertDecimal05 = sourceBridalor.DokumentWertDecimal05;
				DokumentWertBool01 = sourceBridalor.DokumentWertBool01;
				DokumentWertBool02 = sourceBridalor.DokumentWertBool02;
				DokumentWertBool03 = sourceBridalor.DokumentWertBool03;
				DokumentWertBool04 = sourceBridalor.DokumentWertBool04;
				DokumentWertBool05 = sourceBridalor.DokumentWertBool05;
				DokumentWertBool06 = sourceBridalor.DokumentWertBool06;
				DokumentWertBool07 = sourceBridalor.DokumentWertBool07;
				DokumentWertBool08 = sourceBridalor.DokumentWertBool08;
				DokumentWertBool09 = sourceBridalor.DokumentWertBool09;
				DokumentWertBool10 = sourceBridalor.DokumentWertBool10;
				// Taken from the master-data record only. With sourceBridalor null, these three
				// keep their earlier values, or the Clear values after a null sourceDatev.
				WeitereBeschaeftigungBeschreibung = sourceBridalor.WeitereBeschaeftigungBeschreibung;
				Zahlungsform = sourceBridalor.Zahlungsform;
				StatusDerAushilfe = sourceBridalor.StatusDerAushilfe;
				KrankenkasseNameAbweichend = sourceBridalor.KrankenkasseNameAbweichend;
				// Example: sourceDatev.EmailAdresse = "A" and sourceBridalor.EmailAdresse = "B"
				// gives "B", and with sourceBridalor null the result is "A". An empty string from
				// sourceBridalor also wins, because nothing is checked before the assignment.
				EmailAdresse = sourceBridalor.EmailAdresse;
				EmailAdressePrivat = sourceBridalor.EmailAdressePrivat;
				Handynummer = sourceBridalor.Handynummer;
				HandynummerPrivat = sourceBridalor.HandynummerPrivat;
				// TelefonPrivat is assigned only from sourceBridalor; the sourceDatev block does
				// not set it.
				TelefonPrivat = sourceBridalor.TelefonPrivat;
			}
		}

		/// <summary>
		/// Uses only the first element. A list of three requests copies liste[0] and ignores the
		/// other two, so the caller decides the order that picks the winner.
		/// </summary>
		public void CopyFrom(List<DataMitarbeiterportalMitarbeiterstammdaten> liste)
		{
			// Count < 1 catches the empty list, and the null check runs first so Count is never
			// read on null. In both cases the object is reset.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		/// <summary>
		/// Fills the child number and six child fields from a child record. The record's own
		/// InternetMandantMitarbeiterStammKindLfdNr becomes
		/// FkInternetMandantMitarbeiterStammKindLfdNr here. All other fields, request metadata
		/// included, stay as they are.
		/// </summary>
		public void CopyFrom(DataLohnMandantMitarbeiterStammKind dataLohnMandantMitarbeiterStammKind)
		{
			FkInternetMandantMitarbeiterStammKindLfdNr = dataLohnMandantMitarbeiterStammKind.InternetMandantMitarbeiterStammKindLfdNr;
			KindFamilienname = dataLohnMandantMitarbeiterStammKind.Familienname;
			KindVorname = dataLohnMandantMitarbeiterStammKind.Vorname;
			KindBemerkung = dataLohnMandantMitarbeiterStammKind.Bemerkung;
			KindGeschlechtLfdNr = dataLohnMandantMitarbeiterStammKind.GeschlechtLfdNr;
			KindGeburtsdatum = dataLohnMandantMitarbeiterStammKind.Geburtsdatum;
			KindVoraussichtlicheEntbindung = dataLohnMandantMitarbeiterStammKind.VoraussichtlicheEntbindung;
		}

		// Attribute

		public int EmployeeSelfServiceMitarbeiterStammLfdNr
		{
			// Copied only by the full-request CopyFrom and reset to 0 by Clear. Merge, the
			// master-data overload and the child overload leave it alone.
			get => _employeeSelfServiceMitarbeiterStammLfdNr;

			set => SetProperty(ref _employeeSelfServiceMitarbeiterStammLfdNr, value);
		}

		public int FkInternetMandantMitarbeiterStammKindLfdNr
		{
			// Set from a child record's own number by the child overload and copied by the
			// full-request CopyFrom. Clear resets it to 0.
			get => _fkInternetMandantMitarbeiterStammKindLfdNr;

			set => SetProperty(ref _fkInternetMandantMitarbeiterStammKindLfdNr, value);
		}

		public bool IsOnboarding
		{
			// No method in this class reads or writes the backing field except these accessors.
			get => _isOnboarding;

			set => SetProperty(ref _isOnboarding, value);
		}

		/// <summary>
		/// DefaultValueHandling.Include on the property makes Newtonsoft.Json write the value even
		/// when it equals DefaultValue(""), overriding a serializer-wide Ignore setting. The same
		/// pair of attributes recurs on the other string properties and, with -1, on two child
		/// numbers.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string ArtAenderungText
		{
			get => _artAenderungText;

			set => SetProperty(ref _artAenderungText, value);
		}

		public eArtAenderung ArtAenderung
		{
			// Has no DefaultValueHandling attribute. Under serializer settings that ignore default
			// values, Unbekannt (0) is therefore left out of the JSON.
			get => _artAenderung;

			set => SetProperty(ref _artAenderung, value);
		}

		/// <summary>
		/// An empty remark is still written to JSON because of Include. A reader therefore sees ""
		/// rather than a missing property.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Bemerkung
		{
			get => _bemerkung;

			set => SetProperty(ref _bemerkung, value);
		}

		public DataWorkflowGenehmigung Erledigt
		{
			// The setter accepts any instance. Clear and the full-request CopyFrom call methods on
			// the current value, so it must not be null when they run.
			get => _erledigt;

			set => SetProperty(ref _erledigt, value);
		}

		public string ImageDelete
		{
			// Clear, CopyFrom and Merge do not assign this property. It holds whatever a caller
			// stored last, even across a reset.
			get => _imageDelete;

			set => SetProperty(ref _imageDelete, value);
		}

		public int BetriebsnummerKrankenkasseA1Abweichend
		{
			// A plain int without JSON attributes, so 0 is dropped under serializer settings that
			// ignore defaults.
			get => _betriebsnummerKrankenkasseA1Abweichend;

			set => SetProperty(ref _betriebsnummerKrankenkasseA1Abweichend, value);
		}

		public DateTime DatumAenderung
		{
			// Reset to DateTime.MinValue, which is also default(DateTime). Under default-ignoring
			// serializer settings, a reset date is therefore omitted from JSON.
			get => _datumAenderung;

			set => SetProperty(ref _datumAenderung, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string GenehmigungsStatus
		{
			// Copied only by the full-request CopyFrom. Merge leaves the status as it was.
			get => _genehmigungsStatus;

			set => SetProperty(ref _genehmigungsStatus, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt1Name
		{
			// Like the other seven emergency-contact properties, it keeps "" in JSON output
			// because of Include.
			get => _notfallkontakt1Name;

			set => SetProperty(ref _notfallkontakt1Name, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt1Bemerkung
		{
			get => _notfallkontakt1Bemerkung;

			set => SetProperty(ref _notfallkontakt1Bemerkung, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt1Erreichbarkeit1
		{
			get => _notfallkontakt1Erreichbarkeit1;

			set => SetProperty(ref _notfallkontakt1Erreichbarkeit1, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt1Erreichbarkeit2
		{
			get => _notfallkontakt1Erreichbarkeit2;

			set => SetProperty(ref _notfallkontakt1Erreichbarkeit2, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt2Name
		{
			get => _notfallkontakt2Name;

			set => SetProperty(ref _notfallkontakt2Name, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt2Bemerkung
		{
			get => _notfallkontakt2Bemerkung;

			set => SetProperty(ref _notfallkontakt2Bemerkung, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt2Erreichbarkeit1
		{
			get => _notfallkontakt2Erreichbarkeit1;

			set => SetProperty(ref _notfallkontakt2Erreichbarkeit1, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Notfallkontakt2Erreichbarkeit2
		{
			get => _notfallkontakt2Erreichbarkeit2;

			set => SetProperty(ref _notfallkontakt2Erreichbarkeit2, value);
		}

		/// <summary>
		/// Without a DefaultValueHandling attribute, a decimal slot holding 0 is dropped from JSON
		/// under default-ignoring settings. The string slots, in contrast, keep their empty values
		/// through their attributes.
		/// </summary>
		public decimal WertDecimal01
		{
			get => _wertDecimal01;

			set => SetProperty(ref _wertDecimal01, value);
		}

		public decimal WertDecimal02
		{
			get => _wertDecimal02;

			set => SetProperty(ref _wertDecimal02, value);
		}

		public decimal WertDecimal03
		{
			get => _wertDecimal03;

			set => SetProperty(ref _wertDecimal03, value);
		}

		public decimal WertDecimal04
		{
			get => _wertDecimal04;

			set => SetProperty(ref _wertDecimal04, value);
		}

		public decimal WertDecimal05
		{
			get => _wertDecimal05;

			set => SetProperty(ref _wertDecimal05, value);
		}

		public decimal WertDecimal06
		{
			get => _wertDecimal06;

			set => SetProperty(ref _wertDecimal06, value);
		}

		public decimal WertDecimal07
		{
			get => _wertDecimal07;

			set => SetProperty(ref _wertDecimal07, value);
		}

		public decimal WertDecimal08
		{
			get => _wertDecimal08;

			set => SetProperty(ref _wertDecimal08, value);
		}

		public decimal WertDecimal09
		{
			get => _wertDecimal09;

			set => SetProperty(ref _wertDecimal09, value);
		}

		public decimal WertDecimal10
		{
			get => _wertDecimal10;

			set => SetProperty(ref _wertDecimal10, value);
		}

		public decimal WertDecimal11
		{
			get => _wertDecimal11;

			set => SetProperty(ref _wertDecimal11, value);
		}

		public decimal WertDecimal12
		{
			get => _wertDecimal12;

			set => SetProperty(ref _wertDecimal12, value);
		}

		public decimal WertDecimal13
		{
			get => _wertDecimal13;

			set => SetProperty(ref _wertDecimal13, value);
		}

		public decimal WertDecimal14
		{
			get => _wertDecimal14;

			set => SetProperty(ref _wertDecimal14, value);
		}

		public decimal WertDecimal15
		{
			get => _wertDecimal15;

			set => SetProperty(ref _wertDecimal15, value);
		}

		public decimal WertDecimal16
		{
			get => _wertDecimal16;

			set => SetProperty(ref _wertDecimal16, value);
		}

		public decimal WertDecimal17
		{
			get => _wertDecimal17;

			set => SetProperty(ref _wertDecimal17, value);
		}

		public decimal WertDecimal18
		{
			get => _wertDecimal18;

			set => SetProperty(ref _wertDecimal18, value);
		}

		public decimal WertDecimal19
		{
			get => _wertDecimal19;

			set => SetProperty(ref _wertDecimal19, value);
		}

		public decimal WertDecimal20
		{
			get => _wertDecimal20;

			set => SetProperty(ref _wertDecimal20, value);
		}

		public DateTime WertDateTime01
		{
			// A slot still at MinValue equals default(DateTime). Like the other date slots, it is
			// omitted under default-ignoring serializer settings.
			get => _wertDateTime01;

			set => SetProperty(ref _wertDateTime01, value);
		}

		public DateTime WertDateTime02
		{
			get => _wertDateTime02;

			set => SetProperty(ref _wertDateTime02, value);
		}

		public DateTime WertDateTime03
		{
			get => _wertDateTime03;

			set => SetProperty(ref _wertDateTime03, value);
		}

		public DateTime WertDateTime04
		{
			get => _wertDateTime04;

			set => SetProperty(ref _wertDateTime04, value);
		}

		public DateTime WertDateTime05
		{
			get => _wertDateTime05;

			set => SetProperty(ref _wertDateTime05, value);
		}

		/// <summary>
		/// Include keeps an empty slot in the JSON, so a reader gets the key with "" for each of
		/// the twenty slots.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString01
		{
			get => _wertString01;

			set => SetProperty(ref _wertString01, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString02
		{
			get => _wertString02;

			set => SetProperty(ref _wertString02, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString03
		{
			get => _wertString03;

			set => SetProperty(ref _wertString03, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString04
		{
			get => _wertString04;

			set => SetProperty(ref _wertString04, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString05
		{
			get => _wertString05;

			set => SetProperty(ref _wertString05, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString06
		{
			get => _wertString06;

			set => SetProperty(ref _wertString06, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString07
		{
			get => _wertString07;

			set => SetProperty(ref _wertString07, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString08
		{
			get => _wertString08;

			set => SetProperty(ref _wertString08, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString09
		{
			get => _wertString09;

			set => SetProperty(ref _wertString09, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString10
		{
			get => _wertString10;

			set => SetProperty(ref _wertString10, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString11
		{
			get => _wertString11;

			set => SetProperty(ref _wertString11, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString12
		{
			get => _wertString12;

			set => SetProperty(ref _wertString12, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString13
		{
			get => _wertString13;

			set => SetProperty(ref _wertString13, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString14
		{
			get => _wertString14;

			set => SetProperty(ref _wertString14, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString15
		{
			get => _wertString15;

			set => SetProperty(ref _wertString15, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString16
		{
			get => _wertString16;

			set => SetProperty(ref _wertString16, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString17
		{
			get => _wertString17;

			set => SetProperty(ref _wertString17, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString18
		{
			get => _wertString18;

			set => SetProperty(ref _wertString18, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString19
		{
			get => _wertString19;

			set => SetProperty(ref _wertString19, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString20
		{
			get => _wertString20;

			set => SetProperty(ref _wertString20, value);
		}

		/// <summary>
		/// The five document string slots use the same attributes as the Wert string slots, so
		/// empty values are written as well.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string DokumentWertString01
		{
			get => _dokumentWertString01;

			set => SetProperty(ref _dokumentWertString01, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string DokumentWertString02
		{
			get => _dokumentWertString02;

			set => SetProperty(ref _dokumentWertString02, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string DokumentWertString03
		{
			get => _dokumentWertString03;

			set => SetProperty(ref _dokumentWertString03, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string DokumentWertString04
		{
			get => _dokumentWertString04;

			set => SetProperty(ref _dokumentWertString04, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string DokumentWertString05
		{
			get => _dokumentWertString05;

			set => SetProperty(ref _dokumentWertString05, value);
		}

		/// <summary>
		/// Like the Wert decimals, the document decimals carry no attribute, so 0 may be left out
		/// of the JSON.
		/// </summary>
		public decimal DokumentWertDecimal01
		{
			get => _dokumentWertDecimal01;

			set => SetProperty(ref _dokumentWertDecimal01, value);
		}

		public decimal DokumentWertDecimal02
		{
			get => _dokumentWertDecimal02;

			set => SetProperty(ref _dokumentWertDecimal02, value);
		}

		public decimal DokumentWertDecimal03
		{
			get => _dokumentWertDecimal03;

			set => SetProperty(ref _dokumentWertDecimal03, value);
		}

		public decimal DokumentWertDecimal04
		{
			get => _dokumentWertDecimal04;

			set => SetProperty(ref _dokumentWertDecimal04, value);
		}

		public decimal DokumentWertDecimal05
		{
			get => _dokumentWertDecimal05;

			set => SetProperty(ref _dokumentWertDecimal05, value);
		}

		/// <summary>
		/// false equals default(bool). Without an attribute, an unset document flag may be omitted
		/// under default-ignoring settings.
		/// </summary>
		public bool DokumentWertBool01
		{
			get => _dokumentWertBool01;

			set => SetProperty(ref _dokumentWertBool01, value);
		}

		public bool DokumentWertBool02
		{
			get => _dokumentWertBool02;

			set => SetProperty(ref _dokumentWertBool02, value);
		}

		public bool DokumentWertBool03
		{
			get => _dokumentWertBool03;

			set => SetProperty(ref _dokumentWertBool03, value);
		}

		public bool DokumentWertBool04
		{
			get => _dokumentWertBool04;

			set => SetProperty(ref _dokumentWertBool04, value);
		}

		public bool DokumentWertBool05
		{
			get => _dokumentWertBool05;

			set => SetProperty(ref _dokumentWertBool05, value);
		}

		public bool DokumentWertBool06
		{
			get => _dokumentWertBool06;

			set => SetProperty(ref _dokumentWertBool06, value);
		}

		public bool DokumentWertBool07
		{
			get => _dokumentWertBool07;

			set => SetProperty(ref _dokumentWertBool07, value);
		}

		public bool DokumentWertBool08
		{
			get => _dokumentWertBool08;

			set => SetProperty(ref _dokumentWertBool08, value);
		}

		public bool DokumentWertBool09
		{
			get => _dokumentWertBool09;

			set => SetProperty(ref _dokumentWertBool09, value);
		}

		public bool DokumentWertBool10
		{
			get => _dokumentWertBool10;

			set => SetProperty(ref _dokumentWertBool10, value);
		}

		/// <summary>
		/// Set by both CopyFrom overloads that take a record and reset to 0 by Clear. Merge does
		/// not assign it.
		/// </summary>
		public int DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr
		{
			get => _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;

			set => SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr, value);
		}

		public int DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr
		{
			get => _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;

			set => SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr, value);
		}

		public int DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr
		{
			get => _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;

			set => SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr, value);
		}

		public int DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr
		{
			get => _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;

			set => SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr, value);
		}

		public int DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr
		{
			get => _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;

			set => SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr, value);
		}

		public bool WertBool01
		{
			// Clear writes false, which is also default(bool). The flag therefore disappears from
			// JSON under default-ignoring settings unless it is true.
			get => _wertBool01;
			set => SetProperty(ref _wertBool01, value);
		}

		public bool WertBool02
		{
			get => _wertBool02;
			set => SetProperty(ref _wertBool02, value);
		}

		public bool WertBool03
		{
			get => _wertBool03;
			set => SetProperty(ref _wertBool03, value);
		}

		public bool WertBool04
		{
			get => _wertBool04;
			set => SetProperty(ref _wertBool04, value);
		}

		public bool WertBool05
		{
			get => _wertBool05;
			set => SetProperty(ref _wertBool05, value);
		}

		public bool WertBool06
		{
			get => _wertBool06;
			set => SetProperty(ref _wertBool06, value);
		}

		public bool WertBool07
		{
			get => _wertBool07;
			set => SetProperty(ref _wertBool07, value);
		}

		public bool WertBool08
		{
			get => _wertBool08;
			set => SetProperty(ref _wertBool08, value);
		}

		public bool WertBool09
		{
			get => _wertBool09;
			set => SetProperty(ref _wertBool09, value);
		}

		public bool WertBool10
		{
			get => _wertBool10;
			set => SetProperty(ref _wertBool10, value);
		}

		/// <summary>
		/// Include keeps the empty description in JSON output.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WeitereBeschaeftigungBeschreibung
		{
			get => _weitereBeschaeftigungBeschreibung;

			set => SetProperty(ref _weitereBeschaeftigungBeschreibung, value);
		}

		public DataLohnMandantMitarbeiterStamm.eZahlungsform Zahlungsform
		{
			// Whether JSON omits this value under default-ignoring settings depends on whether it
			// is the enum's 0, not on whether it equals Ueberweisung, the value Clear writes.
			get => _zahlungsform;

			set => SetProperty(ref _zahlungsform, value);
		}

		public DataLohnMandantMitarbeiterStamm.eStatusDerAushilfe StatusDerAushilfe
		{
			// Clear resets it to Unbekannt. All three copy paths that take a source record take it
			// over from that source.
			get => _statusDerAushilfe;

			set => SetProperty(ref _statusDerAushilfe, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string KindFamilienname
		{
			get => _kindFamilienname;

			set => SetProperty(ref _kindFamilienname, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string KindVorname
		{
			get => _kindVorname;

			set => SetProperty(ref _kindVorname, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string KindBemerkung
		{
			get => _kindBemerkung;

			set => SetProperty(ref _kindBemerkung, value);
		}

		/// <summary>
		/// DefaultValue(-1) matches what Clear writes. Include still writes the -1, so a reset
		/// object sends -1 for this field, distinct from any real value of 0.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue(-1)]
		public int KindGeschlechtLfdNr
		{
			get => _kindGeschlechtLfdNr;

			set => SetProperty(ref _kindGeschlechtLfdNr, value);
		}

		public DateTime KindGeburtsdatum
		{
			// Set by the child overload and the full-request CopyFrom. Clear resets it to
			// DateTime.MinValue.
			get => _kindGeburtsdatum;

			set => SetProperty(ref _kindGeburtsdatum, value);
		}

		public DateTime KindVoraussichtlicheEntbindung
		{
			// Filled from the child record's VoraussichtlicheEntbindung. Like the birth date, it
			// is DateTime.MinValue after Clear.
			get => _kindVoraussichtlicheEntbindung;

			set => SetProperty(ref _kindVoraussichtlicheEntbindung, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue(-1)]
		public int KindArtDesKindes
		{
			get => _kindArtDesKindes;

			set => SetProperty(ref _kindArtDesKindes, value);
		}
	}
}
