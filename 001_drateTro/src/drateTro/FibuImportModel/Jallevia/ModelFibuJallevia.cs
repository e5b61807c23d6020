/*
 * Turns a client's source files into posting batches. An Excel sheet of person accounts and a file
 * of booking records are read, and their account numbers are translated through the account
 * mapping chosen in the import settings. The rows are then handed to MyPersonenkontenVorlauf or
 * MyBuchungsvorlauf to be written. Init loads the mappings and picks the stored one, and
 * UpdateEinstellungen writes the choice back into ParentModel's settings. Dateiname and
 * AktKontenueberleitung must be set before either End method runs.
 */
using System;
using System.Text;
using Telerik.Windows.Data;
using GemBox.Spreadsheet;
using privoRo.Excel;
using drateTro.FibuModel;
using privoRo.Fibu;
using drateTro.Global;
using static privoRo.Fibu.DataFibuImportEinstellungen;
using drateTro.Datev;
using drateTro.Session;
using privoRo.DatevReweData;
using drateTro.WebApi;

namespace drateTro.FibuImportModel.Jallevia
{
    public class ModelFibuJallevia
    {

        public ModelFibuJallevia()
        {
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            TablePersonenkonten = new RadObservableCollection<XmlPersonenkonto>();
            AktKontenueberleitung = new privoRo.Fibu.DataFibuKontenueberleitung();
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>(null);
        }

        public void Init()
        {
            this.AktKontenueberleitung.Clear();
            // Loads the mappings for the current client's MandantLfdNr so FindByPKey below can
            // search them.
            this.FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
            // The stored choice is applied later through the parent page's dispatcher. ParentModel
            // and its Parent must already be set, because they are dereferenced here without a
            // null check. A missing settings object or ImportJallevia section only leaves
            // AktKontenueberleitung cleared.
            this.ParentModel.Parent.Dispatcher.BeginInvoke(new Action(() =>
            {
                var data = this.ParentModel?.AktEinstellungen?.ImportJallevia;
                if (data != null)
                    this.AktKontenueberleitung.CopyFrom(this.FibuKontenueberleitung.FindByPKey(data.DatevFibuKontenueberleitungLfdNr));
            }));
        }

        //=========================================================================================

        public void BeginPersonenkontenKonvertieren()
        {

        }

        /// <summary>
        /// Rebuilds TablePersonenkonten from the first worksheet of the workbook at Dateiname and
        /// writes it as one batch. The returned text reports the count and the batch year.
        /// </summary>
        public string EndPersonenkontenKonvertieren()
        {
            this.TablePersonenkonten.Clear();

            var ueberleitung = ModelKontenueberleitung.Load(this.AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

            XlsxLoadOptions loadOptions = new XlsxLoadOptions();
            ExcelFile excelFile = ExcelFile.Load(this.Dateiname, loadOptions);
            foreach (var row in excelFile.Worksheets[0].Rows)
            {
                // Rows are skipped if column 1 is below 1, or if the mapped TargetKonto is below
                // 1. A mapping target below 1 therefore removes that account from the output.
                // Without a loaded mapping, the sheet's numbers are used unchanged.
                var kontonummer = row.Cells[1].GetInt();
                if (kontonummer < 1)
                    continue;

                kontonummer = ueberleitung == null ? kontonummer : ueberleitung.LookupKontonummer(kontonummer, "", true).TargetKonto;
                if (kontonummer < 1)
                    continue;

                var item = new XmlPersonenkonto();

                item.Konto = kontonummer;
                item.Kurzname = row.Cells[2].GetString().Trim();
                item.Name = row.Cells[2].GetString().Trim() + " " + row.Cells[3].GetString().Trim();
                item.Vorname = row.Cells[4].GetString().Trim();
                item.Adressattyp = XmlPersonenkonto.eAdressattyp.Unternehmen;
                item.Adresse.Ort = row.Cells[5].GetString().Trim();
                item.Adresse.Postleitzahl = row.Cells[6].GetString().Trim();
                item.Adresse.Land = row.Cells[7].GetString().Trim();
                item.Adresse.Strasse = row.Cells[8].GetString().Trim();
                item.Umsatzsteueridentifikationsnummer = row.Cells[26].GetString().Trim();

                // The single-letter country codes D and B are widened to DE and BE. Any other
                // value passes through as read.
                if (item.Adresse.Land == "D")
                    item.Adresse.Land = "DE";
                if (item.Adresse.Land == "B")
                    item.Adresse.Land = "BE";
                // The short name is cut to 15 characters, so a 20-character value keeps only its
                // first 15 characters.
                if (item.Kurzname.Length > 15)
                    item.Kurzname = item.Kurzname.Substring(0, 15);

                this.TablePersonenkonten.Add(item);
            }
            // The batch is always dated 1 January of the previous year. If the current year is Y,
            // the label reads "Personenkonten" followed by Y-1.
            DateTime date = new DateTime(DateTime.Now.Year - 1, 1, 1);
            string bezeichnung = $"Personenkonten {date:yyyy}";

            MyPersonenkontenVorlauf.Write(this.TablePersonenkonten, MySession.AktMandant.DatevReweStamm, date, bezeichnung);

            return $"{this.TablePersonenkonten.Count} Personenkonten für das Wirtschaftsjahr {date.Year} erzeugt.";
        }

        //=========================================================================================

        public void BeginBuchungssaetzeKonvertieren()
        {

        }

        /// <summary>
        /// Rebuilds TableBuchungssaetze from the records read from Dateiname. It maps Konto and
        /// Gegenkonto independently, adjusts the posting key, and writes one batch named after the
        /// month of the latest Belegdatum.
        /// </summary>
        public string EndBuchungssaetzeKonvertieren()
        {
            // Holds the latest Belegdatum. With no records it stays DateTime.MinValue, so the
            // returned text then shows 01/1.
            DateTime maxDate = DateTime.MinValue;

            this.TableBuchungssaetze.Clear();

            var ueberleitung = ModelKontenueberleitung.Load(this.AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

            var buchungssaetze = MyBuchungsvorlauf.Read(Dateiname);
            foreach (var s in buchungssaetze.Buchungssaetze)
            {
                var targetBuchungsschluessel = 0;
                // A key that is not an integer ends as 0, because TryParse sets its out value to 0
                // on failure.
                Int32.TryParse(s.Buchungsschluessel, out targetBuchungsschluessel);

                var konto = s.Konto;
                var gegenkonto = s.Gegenkonto;

                if (ueberleitung != null)
                {
                    var a = ueberleitung.LookupKontonummer(s.Konto);
                    var b = ueberleitung.LookupKontonummer(s.Gegenkonto);
                    konto = a.TargetKonto;
                    gegenkonto = b.TargetKonto;
                }
                // A source key 11 is never kept as it is. It becomes 0 here and is set back to 11
                // only when Skonto is non-zero and the VAT ID is present and does not start with
                // DE. For example, "11" with Skonto 0 ends as 0, while "3" with Skonto 1.50 and a
                // non-DE ID ends as 11.
                if (targetBuchungsschluessel == 11)
                    targetBuchungsschluessel = 0;
                if (Math.Abs(s.Skonto) > 0.0M)
                {
                    if ((string.IsNullOrWhiteSpace(s.Umsatzsteueridentifikationsnummer) == false) && (s.Umsatzsteueridentifikationsnummer.Substring(0, 2) != "DE"))
                    {
                        targetBuchungsschluessel = 11;
                    }
                }

                var neu = new XmlBuchung();

                neu.Betrag = s.Umsatz;
                neu.Konto = konto;
                neu.Buchungsschluessel = targetBuchungsschluessel;
                neu.Gegenkonto = gegenkonto;
                neu.Datum = s.Belegdatum;
                neu.Beleg1 = s.Belegfeld1;
                neu.Bemerkung = s.Buchungstext;
                neu.SollHabenKennzeichen = s.SollHabenKennzeichen;
                neu.Umsatzsteueridentifikationsnummer = s.Umsatzsteueridentifikationsnummer;
                neu.Skonto = s.Skonto;

                this.TableBuchungssaetze.Add(neu);

                if (neu.Datum > maxDate)
                    maxDate = neu.Datum;
            }

            string bezeichnung = $"Monatsbuchungen {maxDate:MMMM yyyy}";

            MyBuchungsvorlauf.Write(this.TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, bezeichnung);

            return $"{this.TableBuchungssaetze.Count} Buchungssätze für Zeitraum {maxDate.Month:00}/{maxDate.Year} erzeugt";
        }

        //=========================================================================================        

        public void UpdateEinstellungen()
        {
            // Stores the chosen mapping's PrimaryKey in the ImportJallevia section, creating that
            // section when it is absent, and saves through ParentModel. This is the counterpart of
            // Init's lookup. Nothing is saved when the settings or AktKontenueberleitung are null.
            if (this.ParentModel?.AktEinstellungen == null)
                return;

            if (this.AktKontenueberleitung == null)
                return;

            (this.ParentModel.AktEinstellungen.ImportJallevia ??= new DataImportJallevia()).DatevFibuKontenueberleitungLfdNr = this.AktKontenueberleitung.PrimaryKey;

            this.ParentModel.UpdateEinstellungen(this.ParentModel.AktEinstellungen);
        }

        //=========================================================================================        

        public DataFibuKontenueberleitung AktKontenueberleitung { get; set; }

        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung { get; set; }

        /// <summary>
        /// Input path. EndPersonenkontenKonvertieren loads it as an .xlsx workbook, and
        /// EndBuchungssaetzeKonvertieren passes it to MyBuchungsvorlauf.Read.
        /// </summary>
        public string Dateiname { get; set; }

        public ModelFibuImportMain ParentModel { get; set; }

        public RadObservableCollection<XmlBuchung> TableBuchungssaetze { get; set; }

        public RadObservableCollection<XmlPersonenkonto> TablePersonenkonten { get; set; }
    }
}
