/*
 * Builds the first page of an employee master-data form in code. The constructor stores the shared
 * model, lets the XAML create GridMain, fills that grid with labelled text, date and combo-box
 * fields through one ModelLohnMitarbeiterStammdatenFeld helper, and then makes the model the
 * DataContext. Fields are laid out in three blocks that start at grid columns 0, 3 and 6, with
 * empty rows between groups. Each field carries an eFeldStammdaten value, and each combo box takes
 * its choices from a lookup table on the main model.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows.Controls;

namespace drateTro.LohnPages
{
    public partial class PageLohnMitarbeiterStammdatenSeite1 : Page, IMyPageLohnMitarbeiterstammdaten
    {
        /// <summary>
        /// Page one of the employee master-data form; every field is created in code into GridMain,
        /// whose rows and columns the XAML declares.
        /// </summary>
        public PageLohnMitarbeiterStammdatenSeite1(ModelLohnMitarbeiterStammdatenMain mainModel)
        {
            // MainModel must be assigned before CreateFelder runs, because CreateFelder reads
            // MainModel's running number, IsFestgeschrieben flag and lookup tables and would hit
            // null without it.
            MainModel = mainModel;
            // InitializeComponent creates GridMain from the XAML, so it has to run before
            // CreateFelder hands this.GridMain to the helper; swapping the two calls would pass
            // null.
            InitializeComponent();
            this.CreateFelder();
            // WPF elements inherit DataContext, so setting it once on the page gives every control
            // placed into GridMain MainModel as its data context.
            this.DataContext = MainModel;
        }



        /// <summary>
        /// Each Add call names its own row and column, so the order of the calls does not decide
        /// where a field appears. Moving a field means changing its numbers and checking the row
        /// and column definitions in the XAML.
        /// </summary>
        private void CreateFelder()
        {
            // A single helper instance serves every field. GridMain and IsFestgeschrieben are
            // assigned before the first Add call so they are already set whenever a field is
            // added.
            ModelLohnMitarbeiterStammdatenFeld felder = new ModelLohnMitarbeiterStammdatenFeld(MainModel.MandantMitarbeiterLfdNr);
            felder.GridMain = this.GridMain;
            felder.IsFestgeschrieben = MainModel.IsFestgeschrieben;

            // One label at row 0, column 0 covers two fields that go into the returned StackPanel
            // rather than straight into the grid. The enum passed with the label is
            // BetrieblichePersonalnummer, while each field also gets its own enum value.
            StackPanel stack = felder.AddFeldLabelStack(0, 0, "GlobalLabel-Nummer", MyGlobalEnums.eFeldStammdaten.BetrieblichePersonalnummer);
            felder.AddFeldString(stack, "AktMitarbeiter.Mitarbeiternummer", 105, MyGlobalEnums.eFeldStammdaten.Mitarbeiternummer);
            felder.AddFeldString(stack, "AktMitarbeiter.BetrieblichePersonalnummer", 105, MyGlobalEnums.eFeldStammdaten.BetrieblichePersonalnummer);

            // The single-field overload takes row, column, label key, path string and field enum,
            // in that order.
            felder.AddFeldString(1, 0, "GlobalLabel-Titel", "AktMitarbeiter.AkademischerGrad", MyGlobalEnums.eFeldStammdaten.AkademischerGrad);
            felder.AddFeldString(2, 0, "GlobalLabel-Name", "AktMitarbeiter.Familienname", MyGlobalEnums.eFeldStammdaten.Familienname);
            felder.AddFeldString(3, 0, "GlobalLabel-Vorname", "AktMitarbeiter.Vorname", MyGlobalEnums.eFeldStammdaten.Vorname);

            // In the two-field overload, each number comes directly before the path and enum of
            // the field it belongs to. Street gets 160 and house number 50, and the next row
            // reverses this with postcode 50 and place 160.
            felder.AddFeldString(4, 0, "GlobalLabel-Strasse", 160, "AktMitarbeiter.StrassePostfach", MyGlobalEnums.eFeldStammdaten.StrassePostfach, 50, "AktMitarbeiter.Hausnummer", MyGlobalEnums.eFeldStammdaten.Hausnummer);
            felder.AddFeldString(5, 0, "GlobalLabel-Ort", 50, "AktMitarbeiter.Postleitzahl", MyGlobalEnums.eFeldStammdaten.Postleitzahl, 160, "AktMitarbeiter.Ort", MyGlobalEnums.eFeldStammdaten.Ort);
            // The type argument matches the kind of value in the lookup table. It is int here,
            // string for department and cost centre, and an enum type for payment method and the
            // HGB group. TableWohnland also serves the birth-country box at row 3, column 3.
            felder.AddFeldCombobox<int>(6, 0, "GlobalLabel-Land", "AktMitarbeiter.NationNummerWohnort", MyGlobalEnums.eFeldStammdaten.NationNummerWohnort, MainModel.TableWohnland, true);

            // Row 7 of the first block is left empty to separate the address from the payment
            // fields; rows 12 and 16 do the same for the contact and portal groups.
            felder.AddFeldCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eZahlungsart>(8, 0, "GlobalLabel-Zahlungsart", "AktMitarbeiter.Zahlungsart", MyGlobalEnums.eFeldStammdaten.Zahlungsart, MainModel.TableZahlungsart, false);
            felder.AddFeldString(9, 0, "GlobalLabel-Iban", "AktMitarbeiter.BankverbindungIban", MyGlobalEnums.eFeldStammdaten.BankverbindungIban);
            felder.AddFeldString(10, 0, "GlobalLabel-Bic", "AktMitarbeiter.BankverbindungBic", MyGlobalEnums.eFeldStammdaten.BankverbindungBic);
            felder.AddFeldString(11, 0, "GlobalLabel-Kontoinhaber", "AktMitarbeiter.BankverbindungInhaber", MyGlobalEnums.eFeldStammdaten.BankverbindungInhaber);

            felder.AddFeldString(13, 0, "GlobalLabel-Email", "AktMitarbeiter.EmailAdresse", MyGlobalEnums.eFeldStammdaten.EmailAdresse);
            felder.AddFeldString(14, 0, "GlobalLabel-Mobil", "AktMitarbeiter.Handynummer", MyGlobalEnums.eFeldStammdaten.Handynummer);
            felder.AddFeldString(15, 0, "GlobalLabel-Whatsapp", "AktMitarbeiter.WhatsappNummer", MyGlobalEnums.eFeldStammdaten.WhatsappNummer);

            felder.AddFeldCombobox<int>(17, 0, "GlobalLabel-Mitarbeiterportal", "AktMitarbeiter.Zugriffsrechtegruppennummer", MyGlobalEnums.eFeldStammdaten.Zugriffsrechtegruppennummer, MainModel.TableZugriffsrechtegruppen, false);



            // The second block starts at column 3 and uses rows 0 to 17, leaving rows 4, 6 and 9
            // empty between groups.
            felder.AddFeldDatum(0, 3, "GlobalLabel-Geburtsdatum", "AktMitarbeiter.Geburtsdatum", MyGlobalEnums.eFeldStammdaten.Geburtsdatum);
            felder.AddFeldString(1, 3, "GlobalLabel-Geburtsname", "AktMitarbeiter.Geburtsname", MyGlobalEnums.eFeldStammdaten.Geburtsname);
            felder.AddFeldString(2, 3, "GlobalLabel-Geburtsort", "AktMitarbeiter.Geburtsort", MyGlobalEnums.eFeldStammdaten.Geburtsort);
            felder.AddFeldCombobox<int>(3, 3, "GlobalLabel-Geburtsland", "AktMitarbeiter.GeburtslandLfdNr", MyGlobalEnums.eFeldStammdaten.GeburtslandLfdNr, MainModel.TableWohnland, true);

            felder.AddFeldCombobox<int>(5, 3, "GlobalLabel-Staatsangehoerigkeit", "AktMitarbeiter.NationNummerStaatsangehoerigkeit", MyGlobalEnums.eFeldStammdaten.NationNummerStaatsangehoerigkeit, MainModel.TableNationalitaet, true);
            felder.AddFeldCombobox<int>(7, 3, "GlobalLabel-Geschlecht", "AktMitarbeiter.Geschlecht", MyGlobalEnums.eFeldStammdaten.Geschlecht, MainModel.TableGeschlecht, false);
            felder.AddFeldCombobox<int>(8, 3, "GlobalLabel-Familienstand", "AktMitarbeiter.FamilienstandNummer", MyGlobalEnums.eFeldStammdaten.FamilienstandNummer, MainModel.TableFamilienstand, false);

            felder.AddFeldCombobox<string>(10, 3, "GlobalLabel-Abteilung", "AktMitarbeiter.Abteilungsnummer", MyGlobalEnums.eFeldStammdaten.Abteilungsnummer, MainModel.TableAbteilung, true);
            felder.AddFeldCombobox<int>(11, 3, "GlobalLabel-Gruppe1", "AktMitarbeiter.Mitarbeitergruppennummer", MyGlobalEnums.eFeldStammdaten.Mitarbeitergruppennnummer, MainModel.TableGruppe1, true);
            felder.AddFeldCombobox<int>(12, 3, "GlobalLabel-Gruppe2", "AktMitarbeiter.IndividuelleGruppennummer1", MyGlobalEnums.eFeldStammdaten.IndividuelleGruppennummer1, MainModel.TableGruppe2, true);
            felder.AddFeldCombobox<int>(13, 3, "GlobalLabel-Gruppe3", "AktMitarbeiter.IndividuelleGruppennummer2", MyGlobalEnums.eFeldStammdaten.IndividuelleGruppennummer2, MainModel.TableGruppe3, true);
            felder.AddFeldCombobox<string>(14, 3, "GlobalLabel-Kostenstelle", "AktMitarbeiter.Stammkostenstellennummer", MyGlobalEnums.eFeldStammdaten.Stammkostenstellennummer, MainModel.TableKostenstelle, true);

            felder.AddFeldCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>(15, 3, "GlobalLabel-MitarbeitergruppeJahresabschlussAnhang", "AktMitarbeiter.MitarbeitergruppeJahresabschlussAnhang", MyGlobalEnums.eFeldStammdaten.MitarbeitergruppeJahresabschlussAnhang, MainModel.TableJahresabschlussAnhang, true);
            felder.AddFeldCombobox<int>(16, 3, "GlobalLabel-MitarbeitergruppeVerdienststrukturerhebung", "AktMitarbeiter.MitarbeitergruppeVerdienststrukturerhebung", MyGlobalEnums.eFeldStammdaten.MitarbeitergruppeVerdienststrukturerhebung, MainModel.TableVerdienststrukturerhebung, true);
            felder.AddFeldString(17, 3, "GlobalLabel-GemeindeGewSt", "AktMitarbeiter.GemeindeGewSt", MyGlobalEnums.eFeldStammdaten.GemeindeGewSt);

            // The third block starts at column 6 and holds contract dates and time-limited
            // permits. It leaves rows 5, 9, 12 and 15 empty.
            felder.AddFeldCombobox<int>(0, 6, "GlobalLabel-Befristung", "AktMitarbeiter.Befristung", MyGlobalEnums.eFeldStammdaten.Befristung, MainModel.TableBefristung, false);
            felder.AddFeldDatum(1, 6, "GlobalLabel-Eintritt", "AktMitarbeiter.Eintritt", MyGlobalEnums.eFeldStammdaten.Eintritt);
            felder.AddFeldDatum(2, 6, "GlobalLabel-Probezeit", "AktMitarbeiter.EndeProbezeit", MyGlobalEnums.eFeldStammdaten.EndeProbezeit);
            felder.AddFeldDatum(3, 6, "GlobalLabel-Austritt", "AktMitarbeiter.Austritt", MyGlobalEnums.eFeldStammdaten.Austritt);
            // The two-path date overload binds a begin and an end property under one label, with
            // one Zeitraum enum value for the pair.
            felder.AddFeldDatum(4, 6, "GlobalLabel-Ausbildungsdauer", "AktMitarbeiter.BeginnAusbildung", "AktMitarbeiter.EndeAusbildung", MyGlobalEnums.eFeldStammdaten.ZeitraumAusbildung);

            // These permit rows bind only an end date, yet they still pass a Zeitraum enum value,
            // so a single-date field can share the same kind of enum as a period.
            felder.AddFeldDatum(6, 6, "GlobalLabel-A1BescheinigungBis", "AktMitarbeiter.DatumA1BescheinigungBis", MyGlobalEnums.eFeldStammdaten.ZeitraumA1Bescheinigung);
            felder.AddFeldDatum(7, 6, "GlobalLabel-ArbeitserlaubnisBis", "AktMitarbeiter.DatumArbeitserlaubnisBis", MyGlobalEnums.eFeldStammdaten.ZeitraumArbeitserlaubnis);
            felder.AddFeldDatum(8, 6, "GlobalLabel-AufenthaltserlaubnisBis", "AktMitarbeiter.DatumAufenthaltserlaubnisBis", MyGlobalEnums.eFeldStammdaten.ZeitraumAufenthaltserlaubnis);


            felder.AddFeldDatum(10, 6, "GlobalLabel-Kindergartenbeitrag", "AktMitarbeiter.BeginnKindergartenbeitrag", "AktMitarbeiter.EndeKindergartenbeitrag", MyGlobalEnums.eFeldStammdaten.ZeitraumKindergartenbeitrag);
            felder.AddFeldString(11, 6, "GlobalLabel-KindergartenbeitragBemerkung", "AktMitarbeiter.KindergartenbeitragBemerkung", MyGlobalEnums.eFeldStammdaten.KindergartenbeitragBemerkung);

            felder.AddFeldDatum(13, 6, "GlobalLabel-Elternzeit", "AktMitarbeiter.BeginnElternzeit", "AktMitarbeiter.EndeElternzeit", MyGlobalEnums.eFeldStammdaten.ZeitraumElternzeit);
            felder.AddFeldString(14, 6, "GlobalLabel-ElternzeitBemerkung", "AktMitarbeiter.ElternzeitBemerkung", MyGlobalEnums.eFeldStammdaten.ElternzeitBemerkung);

            felder.AddFeldDatum(16, 6, "GlobalLabel-Studienbescheinigung", "AktMitarbeiter.BeginnStudienbescheinigung", "AktMitarbeiter.EndeStudienbescheinigung", MyGlobalEnums.eFeldStammdaten.ZeitraumStudium);
        }


        /// <summary>
        /// Leaving this page runs no code and writes nothing back to MainModel.
        /// </summary>
        public void OnPageExit()
        {
        }

        /// <summary>
        /// Nothing in this class assigns ParentPage, so it stays null unless a caller sets it after
        /// construction.
        /// </summary>
        public DlgLohnMitarbeiterStammdatenMain ParentPage { get; set; }
        /// <summary>
        /// The constructor fills MainModel, and it is also the page's DataContext, so replacing it
        /// later does not re-create the fields or reset the DataContext.
        /// </summary>
        public ModelLohnMitarbeiterStammdatenMain MainModel { get; set; }
    }
}
