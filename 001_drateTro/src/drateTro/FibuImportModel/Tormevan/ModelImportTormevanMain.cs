/*
 * Turns a spreadsheet of per-account debit and credit totals for a chosen month into bookings
 * against one collecting account. Init loads the account mappings of the current mandant and,
 * later on the UI dispatcher, selects the mapping stored in the Tormevan settings.
 * BeginBuchungenKonvertieren reads the first sheet into DataZeile rows and builds bookings dated
 * on the last day of Periode's month. EndBuchungenKonvertieren then sorts them into
 * TableBuchungssaetze and writes them with MyBuchungsvorlauf. UpdateEinstellungen saves the chosen
 * mapping's key back to the settings.
 */
using System;
using Telerik.Windows.Data;
using drateTro.Datev;
using drateTro.Global;
using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;
using System.Windows;
using drateTro.FibuModel;
using drateTro.Session;
using privoRo.Global;
using privoRo.Excel;
using privoRo.Fibu;
using drateTro.WebApi;

namespace drateTro.FibuImportModel.Tormevan
{

    /// <summary>
    /// One account row read from the spreadsheet: its number, its name and its debit and credit
    /// totals, all zero or empty by default.
    /// </summary>
    public class DataZeile
    {
        #region Construction and disposition

        public DataZeile() {
            Kontoname = "";
            Kontonummer = 0;
            Soll = 0;
            Haben = 0;
        }

        #endregion
        #region Properties

        public int Kontonummer {
            get;
            set;
        }

        public string Kontoname {
            get;
            set;
        }

        public Decimal Soll {
            get;
            set;
        }

        public Decimal Haben {
            get;
            set;
        }

        #endregion
    }

    public class ModelImportTormevanMain : BindableBase
    {
        #region Member

        /// <summary>
        /// Filled by ErzeugeBuchungen and read by EndBuchungenKonvertieren, which must run after
        /// BeginBuchungenKonvertieren.
        /// </summary>
        private readonly List<XmlBuchung> _buchungssaetze;
        private DataFibuKontenueberleitung _aktKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitung> _fibuKontenueberleitung;
        private string _dateiname;
        private DateTime _periode;
        private ModelFibuImportMain _parentModel;
        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;

        #endregion
        #region Construction and disposition

        public ModelImportTormevanMain() {
            _buchungssaetze = new List<XmlBuchung>();
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>(null);
            AktKontenueberleitung = new DataFibuKontenueberleitung();
            Periode = DateTime.Now.AddMonths(-1);
        }

        #endregion
        #region Methods


        /// <summary>
        /// ParentModel and its Parent must be set before calling this, because the dispatcher is
        /// reached through them without a null check.
        /// </summary>
        public void Init()
        {
            AktKontenueberleitung.Clear();
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
            // The mapping stored in the settings is looked up and copied into
            // AktKontenueberleitung later, on that dispatcher, not before Init returns.
            ParentModel.Parent.Dispatcher.BeginInvoke(new Action(() => 
            {
                var soEin = ParentModel?.AktEinstellungen?.ImportTormevan;
                if (soEin != null) {
                    AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.FindByPKey(soEin.DatevFibuKontenueberleitungLfdNr));
                }
            }));
        }

        public void BeginBuchungenKonvertieren() {
            _buchungssaetze.Clear();
            var zeilen = Einlesen();
            ErzeugeBuchungen(zeilen);
        }


        public string EndBuchungenKonvertieren() {
            TableBuchungssaetze.Clear();
            var sortedList = _buchungssaetze
                .OrderBy(b => b.Konto)
                .ThenBy(b => b.Datum)
                .ThenByDescending(b => b.SollHabenKennzeichen) // S vor H
                .ThenBy(b => b.Gegenkonto);
            TableBuchungssaetze.AddRange(sortedList);

            var bemerkung = string.Format("{0:MMMM yyyy} Jahresverkehrszahlen", Periode);
            MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, bemerkung);

            return string.Format("{0} Buchungssätze für Zeitraum {1:00}/{2} erzeugt", TableBuchungssaetze.Count, Periode.Month, Periode.Year);
        }


        public void UpdateEinstellungen() {
            if (ParentModel?.AktEinstellungen == null || AktKontenueberleitung == null) {
                return;
            }
            (ParentModel.AktEinstellungen.ImportTormevan ??= new DataFibuImportEinstellungen.DataImportTormevan()).DatevFibuKontenueberleitungLfdNr = AktKontenueberleitung.PrimaryKey;
            ParentModel.UpdateEinstellungen(ParentModel.AktEinstellungen);
        }


        private List<DataZeile> Einlesen()
        {
            var zeilen = new List<DataZeile>();
            // Reads only the first worksheet of an xlsx file.
            var excelWorkSheet = ExcelFile.Load(Dateiname, LoadOptions.XlsxDefault).Worksheets.FirstOrDefault();

            // Scans a fixed range of rows 0 to 2999; rows beyond that are never read.
            for (int row = 0; row < 3000; row++) {
                //Ist das eine Kontonummer?
                var strKontonummer = excelWorkSheet.Cells[row, 0].GetString();
                int intKontonummer = 0;
                // Text that is not a number leaves 0, so header, empty and total rows are skipped
                // by the check below.
                int.TryParse(strKontonummer, out intKontonummer);
                if (intKontonummer >= 1) {
                    //Ja
                    var zeile = new DataZeile {
                        Kontonummer = intKontonummer,
                        Kontoname = excelWorkSheet.Cells[row, 1].GetString(),
                        Soll = excelWorkSheet.Cells[row, 6].GetDecimal(),
                        Haben = excelWorkSheet.Cells[row, 7].GetDecimal()
                    };
                    // Rows where both totals are zero are dropped. Negative totals are kept here
                    // but produce no booking in ErzeugeBuchungen.
                    if (Math.Abs(zeile.Soll) != 0 || Math.Abs(zeile.Haben) != 0) {
                        zeilen.Add(zeile);
                    }
                }
            }
            return zeilen;
        }


        private void ErzeugeBuchungen(List<DataZeile> zeilen) {
            _buchungssaetze.Clear();
            // Gives the last day of Periode's month. For example, March 15 becomes April 15, and
            // subtracting 15 days gives March 31.
            var buchungsdatum = Periode.AddMonths(1);
            buchungsdatum = buchungsdatum.AddDays(-buchungsdatum.Day);
            var einstellungen = ParentModel?.AktEinstellungen?.ImportTormevan;
            // Without Tormevan settings, every booking goes to account 90900.
            int gegenkontoLager = einstellungen   == null ? 90900 : einstellungen.DatevKontoJahresverkehrszahlen;

            var kontenueberleitung = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

            foreach (var zeile in zeilen) {
                // Without a loaded mapping, the spreadsheet's account number is used unchanged as
                // the counter-account.
                var gegenkonto = kontenueberleitung == null ? zeile.Kontonummer : kontenueberleitung.LookupKontonummer(zeile.Kontonummer, "", false).TargetKonto;
                // A debit total is booked as a credit (H) on the collecting account, so the mapped
                // account receives the debit. A row with both totals yields two bookings.
                if (zeile.Soll > 0) {
                    var buchung = new XmlBuchung();
                    buchung.Datum = buchungsdatum;
                    buchung.Bemerkung = "JVZ " + zeile.Kontoname;
                    buchung.Betrag = zeile.Soll;
                    buchung.Gegenkonto = gegenkonto;
                    buchung.Konto = gegenkontoLager;
                    buchung.SollHabenKennzeichen = "H";
                    _buchungssaetze.Add(buchung);
                }
                // A credit total becomes a debit (S) on the collecting account, the mirror of the
                // case above.
                if (zeile.Haben > 0) {
                    var buchung = new XmlBuchung();
                    buchung.Datum = buchungsdatum;
                    buchung.Bemerkung = "JVZ " + zeile.Kontoname;
                    buchung.Betrag = zeile.Haben;
                    buchung.Gegenkonto = gegenkonto;
                    buchung.Konto = gegenkontoLager;
                    buchung.SollHabenKennzeichen = "S";
                    _buchungssaetze.Add(buchung);
                }
            }
        }


        #endregion
        #region Properties

        public DataFibuKontenueberleitung AktKontenueberleitung {
            get { return _aktKontenueberleitung; }
            set { SetProperty(ref _aktKontenueberleitung, value); }
        }

        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung {
            get { return _fibuKontenueberleitung; }
            set { SetProperty(ref _fibuKontenueberleitung, value); }
        }

        public string Dateiname {
            get { return _dateiname; }
            set { SetProperty(ref _dateiname, value); }
        }

        /// <summary>
        /// Only month and year matter: they set the booking date, the note and the result message.
        /// </summary>
        public DateTime Periode {
            get { return _periode; }
            set {
                SetProperty(ref _periode, value);
            }
        }

        public ModelFibuImportMain ParentModel {
            get { return _parentModel; }
            set { SetProperty(ref _parentModel, value); }
        }

        public RadObservableCollection<XmlBuchung> TableBuchungssaetze {
            get { return _tableBuchungssaetze; }
            set { SetProperty(ref _tableBuchungssaetze, value); }
        }
        #endregion
    }
}
