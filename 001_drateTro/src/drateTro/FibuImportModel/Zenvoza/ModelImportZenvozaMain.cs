/*
 * Converts semicolon-separated export files into DATEV-style bookings and person accounts. Calls
 * run in order: Init picks the account-mapping header for the current client, a Begin method
 * parses the file and builds results in private lists, and the matching End method moves them into
 * the bound tables and writes them out. Both conversions share `_kontenueberleitung`, which each
 * Begin reloads from `AktKontenueberleitung`. When that mapping is null, account numbers pass
 * through unchanged. For bookings, journal rows are grouped by document number, and each group is
 * sorted by the account functions it touches. Groups with no known shape are marked yellow.
 */
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Zenvoza
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using drateTro.Datev;
    using drateTro.FibuModel;
    using drateTro.Global;
    using drateTro.Session;
    using privoRo.Excel;
    using privoRo.Fibu;
    using privoRo.Global;
    using GemBox.Spreadsheet;
    using PostSharp.Patterns.Model;

    /// <summary>
    /// The PostSharp aspect raises PropertyChanged for the public properties, so bound views follow
    /// changes without hand-written notification code.
    /// </summary>
    [NotifyPropertyChanged]
    public class ModelImportZenvozaMain
    {
        #region fields

        /// <summary>
        /// The mapping header currently selected. Its number is what the Begin methods use to load
        /// `_kontenueberleitung`.
        /// </summary>
        private DataFibuKontenueberleitung _aktKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitung> _tableKontenueberleitung;
        /// <summary>
        /// Loaded by each Begin method and read by every lookup in this class. A null value makes
        /// CreateBuchung copy raw account numbers, and it makes VerarbeiteBuchungen skip all
        /// function checks.
        /// </summary>
        private ModelKontenueberleitung _kontenueberleitung;
        /// <summary>
        /// Staging list of parsed journal rows, rebuilt on every BeginBuchungenKonvertieren.
        /// ErzeugeBuchungssaetze expects rows with the same Identifizierung to sit next to each
        /// other.
        /// </summary>
        private List<DataZeileJournal> _journal;
        private List<DataZeileContact> _contact;
        /// <summary>
        /// Bookings built by Begin and published by End. They are kept apart from
        /// TableBuchungssaetze so End can filter them for the warnings view.
        /// </summary>
        private List<XmlBuchung> _buchungssaetze;
        private List<XmlPersonenkonto> _personenkonten;
        private int _berater;
        private int _mandant;
        private string _skr;
        private int _kontenlaenge;
        private string _dateiname;
        private bool _isWarningsOnly;
        private bool _isTestmodus;
        private DateTime _periode;
        private ModelFibuImportMain _parentmodel;
        /// <summary>
        /// Bound tables the End methods clear and refill. They are also what the writers receive.
        /// </summary>
        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;
        private RadObservableCollection<XmlPersonenkonto> _tablePersonenkonten;
        private int _monatWirtschaftsjahrVon;

        #endregion

        #region properties

        #region model

        /// <summary>
        /// Filled by Init from the first mapping row of the current client. It stays cleared if
        /// that client has none.
        /// </summary>
        public DataFibuKontenueberleitung AktKontenueberleitung
        {
            get { return _aktKontenueberleitung; }
            set { _aktKontenueberleitung = value; }
        }

        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung
        {
            get { return _tableKontenueberleitung; }
            set { _tableKontenueberleitung = value; }
        }

        #endregion

        #region view

        #region Benutzerdaten

        /// <summary>
        /// These settings are private and set only in the constructor, so every written batch uses
        /// the constructor values.
        /// </summary>
        int Berater
        {
            get { return _berater; }
            set { _berater = value; }
        }

        int Mandant
        {
            get { return _mandant; }
            set { _mandant = value; }
        }

        string Skr
        {
            get { return _skr; }
            set { _skr = value; }
        }

        int Kontenlaenge
        {
            get { return _kontenlaenge; }
            set { _kontenlaenge = value; }
        }

        int MonatWirtschaftsjahrVon
        {
            get { return _monatWirtschaftsjahrVon; }
            set { _monatWirtschaftsjahrVon = value; }
        }

        #endregion

        #region Konvertierung


        /// <summary>
        /// Path of the CSV file that both VerarbeiteJournal and VerarbeiteContacts load.
        /// </summary>
        public string Dateiname
        {
            get { return _dateiname; }
            set { _dateiname = value; }
        }

        /// <summary>
        /// When true, EndBuchungenKonvertieren only shows bookings whose background is not
        /// Transparent, such as the yellow fallback rows. It writes nothing and returns an empty
        /// string.
        /// </summary>
        public bool IsWarningsOnly
        {
            get { return _isWarningsOnly; }
            set { _isWarningsOnly = value; }
        }

        /// <summary>
        /// In test mode, the journal is read without a date filter, and EndBuchungenKonvertieren
        /// shows every booking without writing it. EndPersonenkontenKonvertieren does not check
        /// this flag.
        /// </summary>
        public bool IsTestmodus
        {
            get { return _isTestmodus; }
            set { _isTestmodus = value; }
        }

        /// <summary>
        /// Selects the month whose bookings are kept. It also names the output batch and determines
        /// the fiscal year used for person accounts.
        /// </summary>
        public DateTime Periode
        {
            get { return _periode; }
            set { _periode = value; }
        }

        public ModelFibuImportMain ParentModel
        {
            get { return _parentmodel; }
            set { _parentmodel = value; }
        }

        /// <summary>
        /// Observable so a bound grid refreshes when the End methods clear and add rows.
        /// </summary>
        public RadObservableCollection<XmlBuchung> TableBuchungssaetze
        {
            get { return _tableBuchungssaetze; }
            set { _tableBuchungssaetze = value; }
        }

        public RadObservableCollection<XmlPersonenkonto> TablePersonenkonten
        {
            get { return _tablePersonenkonten; }
            set { _tablePersonenkonten = value; }
        }

        #endregion

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Only the list and table fields are created here. `_kontenueberleitung` stays null until
        /// a Begin method loads it.
        /// </summary>
        public ModelImportZenvozaMain()
        {
            _journal = new List<DataZeileJournal>();
            _contact = new List<DataZeileContact>();
            _buchungssaetze = new List<XmlBuchung>();
            _personenkonten = new List<XmlPersonenkonto>();
            _kontenueberleitung = null;
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            TablePersonenkonten = new RadObservableCollection<XmlPersonenkonto>();
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>(null);

            AktKontenueberleitung = new DataFibuKontenueberleitung();
            // Defaults to the previous month. For example, opening the view in March preselects
            // February of the same year.
            Periode = DateTime.Now.AddMonths(-1);
            // Fixed values passed to the writers in EndBuchungenKonvertieren and
            // EndPersonenkontenKonvertieren.
            Berater = 5750;
            Mandant = 50470;
            Kontenlaenge = 5;
            Skr = "04";
            // Passed only to the booking writer. The person-account fiscal year in
            // EndPersonenkontenKonvertieren is computed separately from month 7.
            MonatWirtschaftsjahrVon = 7;
        }

        #endregion

        #region methods

        /// <summary>
        /// Must run before a Begin method, so that AktKontenueberleitung holds the header whose
        /// mapping gets loaded.
        /// </summary>
        public void Init()
        {
            AktKontenueberleitung.Clear();
            // Loads every mapping header of the current session client into the table. Only the
            // first one is taken over.
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
            if (FibuKontenueberleitung.Table.Count > 0)
                AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.Table.First());
        }


        /// <summary>
        /// Parses the file into `_journal` and builds `_buchungssaetze`. Nothing is shown or
        /// written until EndBuchungenKonvertieren runs.
        /// </summary>
        public void BeginBuchungenKonvertieren()
        {
            _journal.Clear();
            _buchungssaetze.Clear();
            // Reloaded on each run, so changes to the selected mapping take effect the next time.
            // The rest of the code treats a null result as having no mapping.
            _kontenueberleitung = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

            // Parsing must finish before grouping, because ErzeugeBuchungssaetze walks the whole
            // journal in file order.
            VerarbeiteJournal();
            ErzeugeBuchungssaetze();
        }


        /// <summary>
        /// Returns the status text for the caller. It is empty in warnings-only or test mode,
        /// because nothing is written then.
        /// </summary>
        public string EndBuchungenKonvertieren()
        {
            IEnumerable<XmlBuchung> buchungen;
            string res;

            TableBuchungssaetze.Clear();

            if (IsWarningsOnly)
            {
                // The fallback path in VerarbeiteBuchungen marks rows Gelb. This filter therefore
                // keeps exactly the rows that are not Transparent, leaving only groups that could
                // not be classified.
                buchungen = _buchungssaetze.Where(buchung => buchung.RowBackground != MyGlobalEnums.eColor.Transparent);
                TableBuchungssaetze.AddRange(buchungen);
                res = "";
            }
            else
            {
                TableBuchungssaetze.AddRange(_buchungssaetze);

                // Only a normal run writes the batch. Test mode fills the table for inspection
                // only.
                if (!IsTestmodus)
                {
                    // "MMMM" uses the current culture's month name. For example, a February period
                    // produces "Zenvoza" followed by that month name and the year.
                    var fn = $"Zenvoza {Periode:MMMM yyyy}";
                    MyBuchungsvorlauf.Write(TableBuchungssaetze, Berater, Mandant, Kontenlaenge, MonatWirtschaftsjahrVon, fn,
                        Skr);

                    // The count is taken after AddRange, so it equals every booking built,
                    // including any yellow fallback rows.
                    res = $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {Periode.Month:00}/{Periode.Year} erzeugt";
                }
                else
                    res = "";
            }


            return res;
        }


        /// <summary>
        /// Same pattern as the booking conversion. The file is read as a contact list, and account
        /// numbers are mapped through the same mapping.
        /// </summary>
        public void BeginPersonenkontenKonvertieren()
        {
            _contact.Clear();
            _personenkonten.Clear();
            _kontenueberleitung = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);
            VerarbeiteContacts();
            ErzeugeContacts();
        }


        /// <summary>
        /// Always writes the batch, whatever the values of IsTestmodus and IsWarningsOnly.
        /// </summary>
        public string EndPersonenkontenKonvertieren()
        {
            string res;
            DateTime beginn;
            string fn;

            TablePersonenkonten.Clear();
            TablePersonenkonten.AddRange(_personenkonten);

            // The fiscal year here starts on July 1. A period in March belongs to the year that
            // began the previous July. A period in September belongs to the year that began in
            // July of the same year.
            beginn = new DateTime( Periode.Year, 07, 01);
            if (Periode.Month < 07)
                beginn = beginn.AddYears(-1);

            // The file name carries the start year of the fiscal year, not the year of the period.
            fn = $"Zenvoza Personenkonten {beginn:yyyy}";

            // `beginn` is passed as the start date of the fiscal year. Kontenlaenge and the client
            // numbers are the constructor defaults.
            MyPersonenkontenVorlauf.Write(TablePersonenkonten, Berater, Mandant, Kontenlaenge, beginn, fn);

            res = $"{TablePersonenkonten.Count} Personenkonten für das Wirtschaftsjahr {beginn.Year} erzeugt.";

            return res;
        }


        /// <summary>
        /// Reads every row of the first sheet and fills `_journal`. Rows with a code below 1, or a
        /// booking date outside the period, are dropped before the remaining cells are read.
        /// </summary>
        private void VerarbeiteJournal()
        {
            DataZeileJournal sampleBuchung;
            ExcelFile workbook;
            ExcelWorksheet sheet;
            int col;
            CsvLoadOptions clo;
            CultureInfo ic;
            DateTime von;
            DateTime bis;

            ic = CultureInfo.CreateSpecificCulture("de-de");
            von = DateTime.MinValue;
            bis = DateTime.MaxValue;

            // Outside test mode, the window is the first to the last day of the period month. For
            // a February period in a non-leap year, that is the 1st to the 28th. In test mode, the
            // Min/Max bounds let every date through.
            if (!IsTestmodus)
            {
                von = new DateTime(Periode.Year, Periode.Month, 1);
                bis = von.AddMonths(1).AddDays(-1);
            }


            // ParseNumbers off keeps cells as text, so the Get helpers control parsing with the
            // German culture and the "dd-MM-yyyy" format instead of the CSV loader guessing.
            clo = new CsvLoadOptions(CsvType.SemicolonDelimited)
            {
                ParseNumbers = false
            };

            // Only the first worksheet is used. A CSV load yields a single sheet.
            workbook = ExcelFile.Load(Dateiname, clo);
            sheet = workbook.Worksheets[0];
            foreach (var riga in sheet.Rows)
            {
                sampleBuchung = new DataZeileJournal();

                //format riga attesa:
                //0	    GRBCode INTEGER	5	Grundbuchcode (4=Debitorenbuch, 5=Lieferatenbuch, 6=Sachbuch, 9=Kasse)
                //1	    Buchungssatznr INTEGER	10	
                //2	    Identifizierung INTEGER	10	Belegnummer
                //3	    Buchungsperiode INTEGER	2	01 - 12
                //4	    Buchungsdatum DATE	10	Belegdatum DD-MM-YYYY
                //5	    Konto INTEGER	9	Sachkontonummer
                //6	    GKto INTEGER	9	Gegenkontonummer
                //7	    PerKto INTEGER	9	Personenkontonummer
                //8	    Rechnungsnummer CHAR	36	Nur Debitorenbuch und Lieferantenbuch
                //9	    Buchungstext CHAR	60	
                //10	USt CHAR	2	
                //11	Kst CHAR	8	Kostenstelle
                //12	KoSortArt CHAR	1	T=Teilkosten, S=Selbstkosten
                //13	SHKz CHAR	1	S=Soll, H=Haben
                //14	Betragkurz DECIMAL	11	
                //15	WurzelAusgabe CURRENCY	4	Euro
                //16	BetragEingabe DECIMAL	11	
                //17	EingabeDatum DATE	10	
                //18	Datum DATE	10	Speicherung Soll-Haben, DD-MM-YYYY
                //19	WKZahlung INTEGER	9	Schlüssel der Währungstabelle
                //20	WKKurs DECIMAL	18	Umrechnung aus der Währungstabelle oder individuell
                //21	Fenster CHAR	50	
                //22	BelegFloat DECIMAL	20	Fließkommazahl, falls Belegnummer nicht numerisch
                //23	RecId INTEGER	9	
                //24	Mandant CHAR	2	Interner Mandantenkysel

                col = 0;
                // `col` advances on each read, so the order of these statements is the column
                // order. Inserting or removing a read shifts every later field.
                var grdCodeS = riga.Cells[col++];
                sampleBuchung.GrundbuchCode = grdCodeS.GetInt();
                // Header lines or rows without a positive ledger code are skipped before any other
                // cell is read.
                if (sampleBuchung.GrundbuchCode < 1)
                    continue;
                sampleBuchung.Buchungssatznummer = riga.Cells[col++].GetInt64();
                sampleBuchung.Identifizierung = riga.Cells[col++].GetInt64();
                sampleBuchung.Buchungsperiode = riga.Cells[col++].GetInt();
                sampleBuchung.Buchungsdatum = riga.Cells[col++].GetDate("dd-MM-yyyy","");

                // Only the date part is compared, so any time-of-day on the parsed value cannot
                // push a booking on the last day outside the window.
                if ((sampleBuchung.Buchungsdatum.Date < von) || (sampleBuchung.Buchungsdatum.Date > bis))
                {
                    continue;
                }

                sampleBuchung.Kontonummer = riga.Cells[col++].GetInt();
                sampleBuchung.Gegenkontonummer = riga.Cells[col++].GetInt();
                sampleBuchung.Personenkontonummer = riga.Cells[col++].GetInt();
                sampleBuchung.Rechnungsnummer = riga.Cells[col++].GetString();
                sampleBuchung.Buchungstext = riga.Cells[col++].GetString();
                sampleBuchung.Umsatzsteuercode = riga.Cells[col++].GetString();
                sampleBuchung.Kostenstelle = riga.Cells[col++].GetString();
                sampleBuchung.KostenSortArt = riga.Cells[col++].GetString();
                sampleBuchung.SollHabenKennzeichen = riga.Cells[col++].GetString();
                // Amounts are parsed with the de-de culture, in which a comma is the decimal
                // separator.
                sampleBuchung.BuchungsbetragEuro = riga.Cells[col++].GetDecimal(ic);
                sampleBuchung.Waehrungskennzeichen = riga.Cells[col++].GetString();
                sampleBuchung.BuchungsbetragEingabe = riga.Cells[col++].GetDecimal(ic);
                sampleBuchung.Eingabedatum = riga.Cells[col++].GetDate("dd-MM-yyyy","");
                sampleBuchung.Speicherdatum = riga.Cells[col++].GetDate("dd-MM-yyyy", "");
                sampleBuchung.RecId = riga.Cells[col++].GetInt64();
                sampleBuchung.Mandantencode = riga.Cells[col++].GetString();

                // File order is preserved. The grouping in ErzeugeBuchungssaetze depends on it.
                _journal.Add(sampleBuchung);
            }
        }


        /// <summary>
        /// Splits the journal into runs of consecutive rows with the same Identifizierung and hands
        /// each run to VerarbeiteBuchungen. Only Soll rows are collected, so Haben rows never
        /// produce bookings.
        /// </summary>
        private void ErzeugeBuchungssaetze()
        {
            // An empty journal produces no bookings and avoids indexing `_journal[0]`.
            if (_journal.Count < 1)
                return;

            var buji = new List<DataZeileJournal>();

            // Starting from the first row's number means the first row does not trigger a flush of
            // an empty group.
            var buchungsnr = _journal[0].Identifizierung;

            foreach (var trj in _journal)
            {
                // Hauptbuchungen, auf denen Datev-SKR04-Konten bebucht werden
                if (buchungsnr != trj.Identifizierung)
                {
                    // The group is flushed before the current row is added, so the row that
                    // changes the number opens the next group. Rows with the same number that are
                    // not adjacent end up in separate groups.
                    VerarbeiteBuchungen(buji);
                    buji.Clear();
                    buchungsnr = trj.Identifizierung;
                }

                // The comparison ignores case and surrounding spaces, so "S", "s" and " s " all
                // count as Soll.
                if (trj.SollHabenKennzeichen.ToLower().Trim() == "s")
                    buji.Add(trj);
            }

            VerarbeiteBuchungen(buji); // letzte komplettieren
        }


        /// <summary>
        /// Classifies one group of Soll rows and turns it into bookings. A single row is mapped
        /// directly. Larger groups are checked against the account functions, and a recognised
        /// shape yields keyed bookings. Any other shape becomes one yellow booking per row. An
        /// empty group adds nothing.
        /// </summary>
        private void VerarbeiteBuchungen(List<DataZeileJournal> buchungen)
        {
            var funktionen = new List<DataFibuKontenueberleitungZeile.eKontenfunktion>();

            // A single-row group is only checked for Devisenkurs, with no list of main rows. It
            // always yields exactly one booking.
            if (buchungen.Count == 1)
            {
                var trjaufbun = buchungen[0];

                // Without a mapping there is nothing to look up, so the row keeps its current
                // function and gets no key.
                if (_kontenueberleitung != null)
                    PruefeKontenfunktion(trjaufbun,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Devisenkurs, funktionen);

                var bun = CreateBuchung(trjaufbun);

                // The key is set only when the check above marked the row as Devisenkurs.
                if (trjaufbun.KontenfunktionSachkonto ==
                    DataFibuKontenueberleitungZeile.eKontenfunktion.Devisenkurs)
                    bun.Buchungsschluessel = 50;

                _buchungssaetze.Add(bun);
            }
            else
            {
                // `summe` adds up the euro amounts of every Soll row in the group. The Vorsteuer
                // and Umsatzsteuer cases use it as the gross amount of the single main booking.
                var hauptbuchungen = new List<DataZeileJournal>();
                var summe = (decimal) 0.0;

                foreach (var trj in buchungen)
                {
                    // With no mapping, every row is skipped here. That leaves both lists empty and
                    // `summe` at zero, so the group falls through to the yellow fallback.
                    if (_kontenueberleitung == null)
                        continue;

                    // The checks before Erloskonto pass `hauptbuchungen`, so a row matching a
                    // balance, person, transit, ignore, closing or exchange-rate function counts
                    // as a main row. Each matching check overwrites KontenfunktionSachkonto, so
                    // the last match in this order stays on the row.
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoMitSteuer, funktionen, hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Creditor, funktionen,
                        hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Debitor,
                        funktionen, hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoOhneSteuer,
                        funktionen, hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.KontoMitPflichtsteuer, funktionen,
                        hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Geldtransit, funktionen,
                        hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.KontoToIgnore, funktionen,
                        hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Abschlusskonto, funktionen,
                        hauptbuchungen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Devisenkurs, funktionen,
                        hauptbuchungen);
                    // From here on, no main-row list is passed. Revenue and tax functions are only
                    // recorded in `funktionen` and on the row, so the tax rows of a posting are
                    // never counted as main rows.
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Erloskonto, funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.SteuerpflichtigeInnergemeinschaftlichelLieferung,
                        funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Vorsteuer, funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.GeneralumkehrVorsteuer,
                        funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Erlosschmaelerung, funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.UmsatzsteuerInnergemeinschaftlicherErwerb,
                        funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.Umsatzsteuer, funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.GeneralumkehrUmsatzsteuer,
                        funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.KontoMitKannsteuer,
                        funktionen);
                    PruefeKontenfunktion(trj,
                        DataFibuKontenueberleitungZeile.eKontenfunktion.SteuerfreieInnergemeinschaftlichelLieferung,
                        funktionen);

                    // A row that matched none of the checks, and still carries Keine, is a plain
                    // main row too. For example, an expense line next to a tax line gives one main
                    // row and one tax row.
                    if (trj.KontenfunktionSachkonto == DataFibuKontenueberleitungZeile.eKontenfunktion.Keine)
                        hauptbuchungen.Add(trj);

                    // Accumulated for every row, main or tax. A main row of 100 and a tax row of
                    // 19 give `summe` 119.
                    summe += trj.BuchungsbetragEuro;
                }

                // The else-if order matters: the first shape that matches emits its bookings and
                // returns. With one main row, the intra-community acquisition pair is tested
                // first, then reverse charge, then input tax, then output tax, then the
                // optional-tax and tax-free delivery cases.
                if (hauptbuchungen.Count == 1)
                {
                    var trj = hauptbuchungen[0];
                    var bun = CreateBuchung(trj);
                    // Intra-community acquisition: only the main row is booked, at its own amount,
                    // and the tax rows of the group are dropped. Key 19 is set unless the main
                    // row's function is a person or balance account with tax.
                    if (funktionen.Contains(
                        DataFibuKontenueberleitungZeile.eKontenfunktion.SteuerpflichtigeInnergemeinschaftlichelLieferung) &&
                        funktionen.Contains(
                            DataFibuKontenueberleitungZeile.eKontenfunktion.UmsatzsteuerInnergemeinschaftlicherErwerb))
                    {
                        if (trj.KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.Debitor &&
                            trj.KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.Creditor && trj
                                .KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoMitSteuer)
                            bun.Buchungsschluessel = 19;
                        _buchungssaetze.Add(bun);
                        return;
                    }
                    else if (funktionen.Contains(
                                 DataFibuKontenueberleitungZeile.eKontenfunktion
                                     .GeneralumkehrVorsteuer) &&
                             funktionen.Contains(
                                 DataFibuKontenueberleitungZeile.eKontenfunktion.GeneralumkehrUmsatzsteuer))
                    {
                        // Reverse charge: same rule for which rows get a key, but the key is 94
                        // and the booking is flagged with the related-services marker.
                        if (trj.KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.Debitor &&
                            trj.KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.Creditor && trj
                                .KontenfunktionSachkonto !=
                            DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoMitSteuer)
                        {
                            bun.Buchungsschluessel = 94;
                            bun.Art13b = XmlBuchung.eArt13b.BezogeneLeistungen;
                        }

                        _buchungssaetze.Add(bun);
                        return;
                    }
                    else if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.Vorsteuer))
                    {
                        if (trj.KontenfunktionDatev != 
                            DataFibuKontenueberleitungZeile.eKontenfunktion.Geldtransit)
                            bun.Buchungsschluessel = 9;

                        bun.Betrag = summe;
                        _buchungssaetze.Add(bun);
                        return;
                    }
                    else if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.Umsatzsteuer))
                    {
                        if (trj.KontenfunktionDatev != 
                            DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoOhneSteuer)
                            bun.Buchungsschluessel = 3;

                        bun.Betrag = summe;
                        _buchungssaetze.Add(bun);
                        return;
                    }
                    else if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.KontoMitKannsteuer) && 
                             buchungen.Count == 2)
                    {
                        foreach (var zeile in buchungen)
                        {
                            var bunZeile = CreateBuchung(zeile);
                            if (zeile.KontenfunktionSachkonto ==
                                DataFibuKontenueberleitungZeile.eKontenfunktion.Devisenkurs)
                                bunZeile.Buchungsschluessel = 50;
                            _buchungssaetze.Add(bunZeile);
                        }
                        return;
                    }
                    else if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.SteuerfreieInnergemeinschaftlichelLieferung) && 
                             buchungen.Count == 2)
                    {
                        foreach (var zeile in buchungen)
                        {
                            var bunZeile = CreateBuchung(zeile);
                            _buchungssaetze.Add(bunZeile);
                        }
                        return;
                    }
                    else if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.SteuerfreieInnergemeinschaftlichelLieferung) && 
                             funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.KontoMitKannsteuer) && 
                             buchungen.Count == 3)
                    {
                        foreach (var zeile in buchungen)
                        {
                            var bunZeile = CreateBuchung(zeile);
                            _buchungssaetze.Add(bunZeile);
                        }
                        return;
                    }
                }
                else if (hauptbuchungen.Count == 3)
                {
                    if (funktionen.Contains(DataFibuKontenueberleitungZeile.eKontenfunktion.Abschlusskonto) && 
                        buchungen.Count == 3)
                    {
                        foreach (var zeile in buchungen)
                        {
                            var bunZeile = CreateBuchung(zeile);
                            _buchungssaetze.Add(bunZeile);
                        }
                        return;
                    }
                }

                // Reached by every shape not handled above, including groups without a mapping.
                // Each row becomes its own booking, coloured yellow, so the warnings view can list
                // it.
                foreach (var trj in buchungen)
                {
                    var bun = CreateBuchung(trj);
                    bun.RowBackground = MyGlobalEnums.eColor.Gelb;
                    _buchungssaetze.Add(bun);
                }
            }
        }


        /// <summary>
        /// Checks whether either account of a row has `kontenfunktion` as its source function in
        /// the mapping. If so, it records the function once in `funktionen`, tags the row, and adds
        /// the row to `hauptbuchungen` when a list is given. Callers rely on the tag being
        /// overwritten by later matches.
        /// </summary>
        private void PruefeKontenfunktion(DataZeileJournal zeile, DataFibuKontenueberleitungZeile.eKontenfunktion kontenfunktion, List<DataFibuKontenueberleitungZeile.eKontenfunktion> funktionen, List<DataZeileJournal> hauptbuchungen=null)
        {
            // Both the account and the offset account are looked up with the row's cost center, so
            // the same number can map differently per cost center.
            var kuSach = _kontenueberleitung.LookupKontonummer(zeile.Kontonummer, zeile.Kostenstelle, false);
            var kuGegen = _kontenueberleitung.LookupKontonummer(zeile.Gegenkontonummer, zeile.Kostenstelle, false);

            if (kuSach.SourceKontenfunktion == kontenfunktion || kuGegen.SourceKontenfunktion == kontenfunktion)
            {
                // `funktionen` acts as a set, because the group-level tests only ask whether a
                // function occurs, not how often.
                if (!funktionen.Contains(kontenfunktion))
                    funktionen.Add(kontenfunktion);

                zeile.KontenfunktionSachkonto = kontenfunktion;

                // If the account's target function is one of the seven balance-like functions, it
                // becomes the row's DATEV function. Otherwise the offset account's target function
                // does. For example, a bank account paired with an expense account yields the bank
                // account's function.
                zeile.KontenfunktionDatev = 
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoMitSteuer ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.Creditor ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.Debitor ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.BestandskontoOhneSteuer ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.KontoMitPflichtsteuer ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.Geldtransit ||
                    kuSach.TargetKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.KontoToIgnore
                        ? kuSach.TargetKontenfunktion
                        : kuGegen.TargetKontenfunktion;

                if (hauptbuchungen != null)
                    hauptbuchungen.Add(zeile);
            }
        }


        /// <summary>
        /// Builds one booking from a journal row. Account numbers are mapped through the mapping
        /// when one is loaded. Text, amount, date, cost center and debit/credit mark are copied as
        /// they are.
        /// </summary>
        private XmlBuchung CreateBuchung(DataZeileJournal zeile)
        {
            var sbu = new XmlBuchung();

            // The person-account lookup happens for every row, but it is used only when the
            // account or offset account is a collective debtor or creditor account.
            if (_kontenueberleitung != null)
            {
                var haben = _kontenueberleitung.LookupKontonummer(zeile.Kontonummer, zeile.Kostenstelle, false);
                var soll = _kontenueberleitung.LookupKontonummer(zeile.Gegenkontonummer, zeile.Kostenstelle, false);
                var personenkonto = _kontenueberleitung.LookupKontonummer(zeile.Personenkontonummer, zeile.Kostenstelle, false);

                // A collective account is replaced by the mapped person account, but only if that
                // mapping yields a target above zero. Otherwise the collective account's own
                // target is kept.
                if ((haben.SourceKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.DebitorSammelkonto || 
                     haben.SourceKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.CreditorSammelkonto) && 
                    personenkonto.TargetKonto > 0)
                    haben = personenkonto;

                if ((soll.SourceKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.DebitorSammelkonto || 
                     soll.SourceKontenfunktion == DataFibuKontenueberleitungZeile.eKontenfunktion.CreditorSammelkonto) && 
                    personenkonto.TargetKonto > 0)
                    soll = personenkonto;

                // Konto comes from Kontonummer and Gegenkonto from Gegenkontonummer, whatever the
                // local names `haben`/`soll` suggest.
                sbu.Konto = haben.TargetKonto;
                sbu.Gegenkonto = soll.TargetKonto;
            }
            else
            {
                // Without a mapping, the file's numbers are used directly, so the output is only
                // as valid as the source numbering.
                sbu.Konto = zeile.Kontonummer;
                sbu.Gegenkonto = zeile.Gegenkontonummer;
            }

            // The invoice number becomes the first document field. The key and Art13b stay at
            // their defaults unless VerarbeiteBuchungen sets them.
            sbu.Beleg1 = zeile.Rechnungsnummer;
            sbu.Bemerkung = zeile.Buchungstext;
            sbu.Betrag = zeile.BuchungsbetragEuro;
            sbu.Datum = zeile.Buchungsdatum;
            sbu.Kost1 = zeile.Kostenstelle;
            sbu.SollHabenKennzeichen = zeile.SollHabenKennzeichen;

            return sbu;
        }


        /// <summary>
        /// Reads the first sheet of the same file as a contact list into `_contact`. Columns are,
        /// in order: account, search term, name, street, postcode, city, country, phone, tax code,
        /// VAT id and type.
        /// </summary>
        private void VerarbeiteContacts()
        {
            CsvLoadOptions clo;
            ExcelFile workbook;
            ExcelWorksheet sheet;
            int col;
            // Numbers stay text for the same reason as in VerarbeiteJournal. Postcodes and phone
            // numbers are read as strings, which keeps leading zeros.
            clo = new CsvLoadOptions(CsvType.SemicolonDelimited)
            {
                ParseNumbers = false
            };
            workbook = ExcelFile.Load(Dateiname, clo);
            sheet = workbook.Worksheets[0];
            foreach (var riga in sheet.Rows)
            {
                var dd = new DataZeileContact();

                col = 0;

                // The account number is read first, so header or empty rows can be rejected before
                // anything else is parsed.
                dd.Personenkontonummer = riga.Cells[col++].GetInt();

                if (dd.Personenkontonummer < 1)
                    continue;

                // The account is mapped with an empty cost center. Whatever target the mapping
                // returns replaces the file's number, with no check for a positive result.
                if (_kontenueberleitung != null)
                {
                    var k1 = _kontenueberleitung.LookupKontonummer(dd.Personenkontonummer, "", false);

                    dd.Personenkontonummer = k1.TargetKonto;
                }

                // `col` continues from 1, so these reads must stay in column order.
                dd.Suchbegriff = riga.Cells[col++].GetString();
                dd.Firmenname = riga.Cells[col++].GetString();
                dd.StrasseHausnummer = riga.Cells[col++].GetString();
                dd.Postleitzahl = riga.Cells[col++].GetString();
                dd.Stadt= riga.Cells[col++].GetString();
                dd.Land= riga.Cells[col++].GetString();
                dd.Telefonnummer = riga.Cells[col++].GetString();
                dd.UmsatzsteuerCode = riga.Cells[col++].GetString();
                dd.UmsatzsteuerIdNr = riga.Cells[col++].GetString();
                dd.Personenkontentype = riga.Cells[col++].GetString();

                _contact.Add(dd);
            }
        }


        /// <summary>
        /// Copies each parsed contact into a person-account record for the writer. Phone, tax code
        /// and type are read but not carried over.
        /// </summary>
        private void ErzeugeContacts()
        {
            foreach (var kontakt in _contact)
            {
                // <KONTO_NR>1234567</KONTO_NR>
                // <FIRMA_KURZ>Dr. Max Muster</FIRMA_KURZ>
                // <FIRMA_NAME_EINS>Firma Dr. Max Muster GmbH</FIRMA_NAME_EINS>
                // <ADRESSE>
                //   <STRASSE>Musterstraße 3</STRASSE>
                //   <LAND>DE</LAND>
                //   <POSTLEITZAHL>97980</POSTLEITZAHL>
                //   <ORT>Musterstadt</ORT>
                // </ADRESSE>
                // <UMSATZSTEUER_ID>DE123456789</UMSATZSTEUER_ID>

                var per = new XmlPersonenkonto();
                per.Konto = kontakt.Personenkontonummer;
                per.Kurzname = kontakt.Suchbegriff;
                per.Name = kontakt.Firmenname;
                per.Adresse.Strasse = kontakt.StrasseHausnummer;
                per.Adresse.Postleitzahl = kontakt.Postleitzahl;
                per.Adresse.Ort = kontakt.Stadt;
                // English country names become two-letter codes. The match is exact and
                // case-sensitive. A name not listed leaves Land at whatever the address object
                // already holds.
                switch (kontakt.Land)
                {
                    case "Andorra":
                        per.Adresse.Land = "AD";
                        break;
                    case "Austria":
                        per.Adresse.Land = "AT";
                        break;
                    case "Belgium":
                        per.Adresse.Land = "BE";
                        break;
                    case "China":
                        per.Adresse.Land = "CN";
                        break;
                    case "Cyprus":
                        per.Adresse.Land = "CY";
                        break;
                    case "Czech Republic":
                        per.Adresse.Land = "CZ";
                        break;
                    case "Denmark":
                        per.Adresse.Land = "DK";
                        break;
                    case "Egypt":
                        per.Adresse.Land = "EG";
                        break;
                    case "Finland":
                        per.Adresse.Land = "FI";
                        break;
                    case "France":
                        per.Adresse.Land = "FR";
                        break;
                    case "Germany":
                        per.Adresse.Land = "DE";
                        break;
                    case "Hungary":
                        per.Adresse.Land = "HU";
                        break;
                    case "Ireland":
                        per.Adresse.Land = "IE";
                        break;
                    case "Israel ":
                        per.Adresse.Land = "IL";
                        break;
                    case "Italy":
                        per.Adresse.Land = "IT";
                        break;
                    case "Japan":
                        per.Adresse.Land = "JP";
                        break;
                    case "Latvia":
                        per.Adresse.Land = "LV";
                        break;
                    case "Luxembourg":
                        per.Adresse.Land = "LU";
                        break;
                    case "Malta":
                        per.Adresse.Land = "MT";
                        break;
                    case "Netherlands":
                        per.Adresse.Land = "NL";
                        break;
                    case "Norway":
                        per.Adresse.Land = "NO";
                        break;
                    case "Peru":
                        per.Adresse.Land = "PE";
                        break;
                    case "Poland":
                        per.Adresse.Land = "PL";
                        break;
                    case "Portugal":
                        per.Adresse.Land = "PT";
                        break;
                    case "Romania":
                        per.Adresse.Land = "RO";
                        break;
                    case "Slovakia":
                        per.Adresse.Land = "SK";
                        break;
                    case "Slovenia":
                        per.Adresse.Land = "SI";
                        break;
                    case "Spain":
                        per.Adresse.Land = "ES";
                        break;
                    case "Sweden":
                        per.Adresse.Land = "SE";
                        break;
                    case "Switzerland":
                        per.Adresse.Land = "CH";
                        break;
                    case "Turkey":
                        per.Adresse.Land = "TR";
                        break;
                    case "Ukraine":
                        per.Adresse.Land = "UA";
                        break;
                    case "United Kingdom":
                        per.Adresse.Land = "GB";
                        break;
                    case "United States":
                        per.Adresse.Land = "US";
                        break;
                }
                // The VAT id is copied as read. A contact without one passes its empty cell
                // through.
                per.Umsatzsteueridentifikationsnummer = kontakt.UmsatzsteuerIdNr;

                _personenkonten.Add(per);
            }
        }

        #endregion
    }
}
