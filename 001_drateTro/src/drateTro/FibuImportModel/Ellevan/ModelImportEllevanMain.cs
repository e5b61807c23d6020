/*
 * Turns delimited invoice and account exports, read with GemBox, into XmlBuchung booking lines and
 * XmlPersonenkonto records for the current mandant. Each conversion has a Begin step that fills
 * private lists and an End step that copies them into the bound RadObservableCollections and
 * passes them to MyBuchungsvorlauf or MyPersonenkontenVorlauf, so End must follow its Begin.
 * Bookings take two passes: ImportiereBuchungen groups rows by invoice number and estimates tax
 * per position from the selected Kontenueberleitung table, then ErzeugeBuchungen keeps invoices of
 * the Periode month and books each ordinary position against the invoice's personal account.
 * Problems go into _fehler and head the summary text. Init restores the chosen transfer table from
 * ParentModel's settings and UpdateEinstellungen saves it back there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Datev;
using drateTro.Session;
using privoRo.Fibu;
using Telerik.Windows.Data;
using GemBox.Spreadsheet;
using drateTro.FibuModel;
using privoRo.Excel;
using drateTro.Global;
using System.Text;
using static privoRo.Fibu.DataFibuImportEinstellungen;

namespace drateTro.FibuImportModel.Ellevan
{
    /// <summary>
    /// Die Funktionalität setzt folgende Exportbefehl aus Business Central voraus:
    /// 
    /// GV3K: Rechnungen Import EXT
    /// GV3K: Rechnungen Export EXT
    /// 
    /// </summary>
    public class ModelImportEllevanMain : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Messages gathered during one booking conversion; cleared by BeginBuchungenKonvertieren
        /// and written line by line ahead of the summary.
        /// </summary>
        private readonly List<string> _fehler;
        /// <summary>
        /// Bookings built by ErzeugeBuchungen, left unsorted until EndBuchungenKonvertieren orders
        /// them.
        /// </summary>
        private readonly List<XmlBuchung> _buchungssaetze;
        /// <summary>
        /// Records read by ImportierePersonenkonten, copied in file order into TablePersonenkonten.
        /// </summary>
        private readonly List<XmlPersonenkonto> _personenkonten;

        #region Navigieren

        /// <summary>
        /// Working copy of the selected transfer table; Init and the deferred settings callback
        /// fill it in place through Clear and CopyFrom instead of replacing the instance.
        /// </summary>
        private DataFibuKontenueberleitung _aktKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitung> _fibuKontenueberleitung;

        #endregion


        private string _dateiname;
        private DateTime _periode;

        private ModelFibuImportMain _parentModel;



        //-------------------------------------------------------------------


        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;

        private RadObservableCollection<XmlPersonenkonto> _tablePersonenkonten;

        public ModelImportEllevanMain()
        {
            _buchungssaetze = new List<XmlBuchung>();
            _personenkonten = new List<XmlPersonenkonto>();
            _fehler = new List<string>();

            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            TablePersonenkonten= new RadObservableCollection<XmlPersonenkonto>();
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>();
            AktKontenueberleitung = new DataFibuKontenueberleitung();

            //Default
            Periode = DateTime.Now.Date;
        }

        public void Init()
        {
            AktKontenueberleitung.Clear();
            // Reloads the transfer tables of the current mandant before the deferred lookup picks
            // one by key.
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);

            // Queued on the parent's dispatcher, so the copy runs later on that thread rather than
            // inside Init; without ImportEllevan settings the working copy stays cleared.
            ParentModel.Parent.Dispatcher.BeginInvoke(new Action(
                delegate
                {
                    var einstellungen = ParentModel?.AktEinstellungen?.ImportEllevan;
                    if (einstellungen != null)
                    {
                        AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.FindByPKey(einstellungen.DatevFibuKontenueberleitungLfdNr));
                    }
                })
            );
        }

        /// <summary>
        /// Must be followed by EndBuchungenKonvertieren, which reads the lists filled here.
        /// </summary>
        public void BeginBuchungenKonvertieren()
        {
            _buchungssaetze.Clear();
            _fehler.Clear();

            // Grouping must finish first, because an invoice's personal account and totals depend
            // on all of its rows.
            var rechnungen = ImportiereBuchungen();
            ErzeugeBuchungen(rechnungen);

        }

        public string EndBuchungenKonvertieren()
        {
            TableBuchungssaetze.Clear();

            // Ordered by account, then date, then the S/H mark descending so "S" lines precede "H"
            // lines of the same day, then by contra account.
            var saetze =
                        _buchungssaetze.OrderBy(b => b.Konto)
                            .ThenBy(b => b.Datum)
                            .ThenByDescending(b => b.SollHabenKennzeichen)
                            .ThenBy(b => b.Gegenkonto)
                            ;
            TableBuchungssaetze.AddRange(saetze);
            // The month name follows the current culture.
            var buchungstext = string.Format("{0:MMMM yyyy} Rechnungen", Periode);
            MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, buchungstext);

            var fehler = "";
            foreach (var f in _fehler)
                fehler += f + "\r\n";

            // Every error line ends in CRLF, so the count summary always comes last; with no
            // errors only the summary is returned.
            return "" +
                fehler +
                string.Format("{0} Buchungssätze für Zeitraum {1:00}/{2} erzeugt", TableBuchungssaetze.Count, Periode.Month, Periode.Year);

        }

        public void BeginPersonenkontenKonvertieren()
        {
            _personenkonten.Clear();
            ImportierePersonenkonten();
        }

        public string EndPersonenkontenKonvertieren()
        {
            TablePersonenkonten.Clear();
            TablePersonenkonten.AddRange(_personenkonten);

            var buchungstext = string.Format("Personenkonten {0:yyyy}", Periode);
            MyPersonenkontenVorlauf.Write(TablePersonenkonten, MySession.AktMandant.DatevReweStamm, Periode, buchungstext);

            return string.Format("{0} Personenkonten für das Wirtschaftsjahr {1} erzeugt.", TablePersonenkonten.Count, Periode.Year);
        }

        /// <summary>
        /// Rows without an invoice number in cell 4 are skipped; every other row becomes one
        /// position of the invoice with that number, whose header fields come only from the first
        /// row seen for it.
        /// </summary>
        private List<DataRechnung> ImportiereBuchungen()
        {
            // Loaded by the working copy's key, so Init or a selection must have set
            // AktKontenueberleitung beforehand.
            ModelKontenueberleitung model = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);
            var rechnungen = new Dictionary<string, DataRechnung>();

            CsvLoadOptions options = new CsvLoadOptions(CsvType.Delimited);
            options.Encoding = Encoding.GetEncoding(1252);
            // With number parsing off, the loader keeps cells as text, so invoice numbers and
            // digit-only dates are not turned into numbers before the Get helpers read them.
            options.ParseNumbers = false;

            // Excel-Datei laden
            ExcelFile workbook = ExcelFile.Load(Dateiname, options);
            foreach (var row in workbook.Worksheets[0].Rows)
            {
                string Rechnungsnr = row.Cells[4].GetString();
                if (!string.IsNullOrEmpty(Rechnungsnr))
                {
                    //Rechnung joinen
                    if (!rechnungen.ContainsKey(Rechnungsnr))
                    {
                        var r = new DataRechnung
                        {
                            Rechnungsnummer = Rechnungsnr,
                            Zahlungsbedingung = row.Cells[5].GetInt(),
                            Datum = row.Cells[6].GetDate("ddMMyyyy", Periode.Year.ToString()),
                            UstId = row.Cells[13].GetString(),
                            Buchungsdatum = row.Cells[18].GetDate("ddMMyyyy", Periode.Year.ToString()),
                            Kost1 = row.Cells[19].GetString()
                        };
                        rechnungen.Add(Rechnungsnr, r);
                    }
                    DataRechnung rechnung = rechnungen[Rechnungsnr];


                    var rp = new DataRechnung.DataRechnungPosition();
                    // Amounts arrive in cents: a cell reading 11900 gives 119.00.
                    rp.Betrag = row.Cells[1].GetDecimal() / 100;
                    rp.Konto = row.Cells[3].GetInt();
                    rp.Buchungstext = row.Cells[12].GetString();
                    rp.Kost1 = row.Cells[19].GetString();

                    //USt Estimieren
                    if (rp.Konto < 100000)
                    {
                        // Only accounts below 100000 are looked up; the matching row supplies the
                        // automatic flag in Text02 and the tax rate in percent in Wert01.
                        var rowUeberleitung = model.LookupKontonummer(rp.Konto, "", false);
                        // Only "ja", ignoring case and surrounding blanks, marks the account as
                        // automatic.
                        rp.IsAutomatik = rowUeberleitung.Text02.ToLower().Trim() == "ja";
                        rp.UstSatz = rowUeberleitung.Wert01;
                        // Tax is derived from the net amount and keeps its sign: Wert01 19 with
                        // Betrag -200.00 gives UstBetrag -38.00.
                        rp.UstBetrag = rowUeberleitung.Wert01 / 100 * rp.Betrag;

                        // An empty Text02 is reported as a missing table row, but the position is
                        // still added with the values read above.
                        if (string.IsNullOrWhiteSpace(rowUeberleitung.Text02))
                            _fehler.Add(
                                $"Konto {rp.Konto} ist nicht in der Überleitungstabelle vorhanden.");
                    }

                    rechnung.Positionen.Add(rp);

                }
            }
            // Invoices come back in no guaranteed order because they are read out of a Dictionary.
            return rechnungen.Values.ToList();
        }

        /// <summary>
        /// Positions with an account above 100000 are summed and set the invoice's personal account
        /// and text, the last such position winning; all other positions become bookings against
        /// that account.
        /// </summary>
        private void ErzeugeBuchungen(List<DataRechnung> rechnungen)
        {
            foreach (var r in rechnungen)
            {
                int personenKonto = 0;
                decimal personenKontoBetrag =  0;
                decimal ustBetrag =  0;
                string buchungstext = "";

                DateTime buchungsdatum = DateTime.MinValue;
                foreach (var p in r.Positionen)
                {
                    if (p.Konto > 100000)
                    {
                        personenKonto = p.Konto;
                        personenKontoBetrag += p.Betrag;
                        buchungstext = p.Buchungstext;
                        // Above 700000 the invoice's Buchungsdatum decides the period; otherwise
                        // its document date Datum does.
                        if (p.Konto > 700000)
                            buchungsdatum = r.Buchungsdatum;
                        else
                            buchungsdatum = r.Datum;
                    }
                    else
                    {
                        ustBetrag += p.Betrag + p.UstBetrag;
                    }
                }

                // Without any personal-account position, the document date is used.
                buchungsdatum = buchungsdatum == DateTime.MinValue ? r.Datum : buchungsdatum;
                // Compares year*100+month keys, so month 3 of year Y gives Y*100+3; invoices
                // outside the Periode month are dropped without an error.
                if (buchungsdatum.Month + buchungsdatum.Year * 100 != Periode.Month + Periode.Year * 100)
                    continue;

                // Invoices whose personal-account amounts net to less than one cent are dropped
                // silently.
                if (Math.Abs(personenKontoBetrag) < 0.01M)
                    continue;

                if (personenKonto == 0)
                {
                    _fehler.Add(
                         $"Das Personenkonto darf nicht 0 sein - Rechnung {r.Rechnungsnummer} vom {r.Datum:d} ");
                    continue;
                }


                foreach (var p in r.Positionen)
                {
                    if (p.Konto <= 100000)
                    {
                        var buchung = new XmlBuchung();
                        var buchungUst = new XmlBuchung();

                        buchung.WaehrungskennzeichenUmsatz = r.Waehrung;
                        buchung.Konto = personenKonto;
                        buchung.Gegenkonto = p.Konto;
                        // Bookings carry the document date even when Buchungsdatum decided the
                        // period.
                        buchung.Datum = r.Datum;
                        buchung.Bemerkung = buchungstext;
                        buchung.Beleg1 = r.Rechnungsnummer;
                        buchung.Beleg2 = r.Zahlungsbedingung.ToString();
                        buchung.Kost1 = p.Kost1;
                        buchung.Umsatzsteueridentifikationsnummer = r.UstId.Trim();

                        //kein Betrag bzw. Automatikkonto ohne USt
                        if (p.IsAutomatik || Math.Abs(p.UstBetrag) < 0.01M)
                        {
                            //bei Automatik kann der Schleife ich mich beenden
                            if (Math.Abs(p.Betrag) < 0.01M)
                                continue;

                            // Automatic accounts and positions with tax under one cent get a
                            // single gross booking, and a net amount under one cent skips the
                            // position; otherwise the net amount and the tax go into two bookings.
                            buchung.Betrag = Math.Abs(p.Betrag + p.UstBetrag);
                            // Amounts are absolute and the mark follows the sign of the gross sum:
                            // net -100.00 with tax -19.00 gives "S", and 119.00 when unsplit.
                            buchung.SollHabenKennzeichen = p.Betrag + p.UstBetrag < 0 ? "S" : "H";
                        }
                        else
                        {
                            buchung.Betrag = Math.Abs(p.Betrag);
                            buchung.SollHabenKennzeichen = p.Betrag + p.UstBetrag < 0 ? "S" : "H";

                            buchungUst.Betrag = Math.Abs(p.UstBetrag);
                            buchungUst.WaehrungskennzeichenUmsatz = buchung.WaehrungskennzeichenUmsatz;
                            buchungUst.Gegenkonto = p.UstKonto;
                            buchungUst.Konto = buchung.Konto;
                            buchungUst.Datum = buchung.Datum;
                            buchungUst.Bemerkung = buchung.Bemerkung;
                            buchungUst.Beleg1 = buchung.Beleg1;
                            buchungUst.Beleg2 = buchung.Beleg2;
                            buchungUst.Kost1 = buchung.Kost1;
                            buchungUst.SollHabenKennzeichen = p.Betrag + p.UstBetrag < 0 ? "S" : "H";
                            buchungUst.Umsatzsteueridentifikationsnummer = r.UstId.Trim();
                            // The tax booking is added before its net booking;
                            // EndBuchungenKonvertieren re-sorts both.
                            _buchungssaetze.Add(buchungUst);
                        }

                        _buchungssaetze.Add(buchung);
                    }
                }
            }
        }

        /// <summary>
        /// Each row whose first cell reads at least 1 becomes one company-type personal account,
        /// with fields taken from fixed column positions.
        /// </summary>
        private void ImportierePersonenkonten()
        {
            // Excel-Datei laden
            CsvLoadOptions options = new CsvLoadOptions(CsvType.Delimited);
            options.ParseNumbers = false;
            options.Encoding = Encoding.GetEncoding(1252);
            ExcelFile workbook = ExcelFile.Load(Dateiname, options);

            foreach (ExcelRow row in workbook.Worksheets[0].Rows)
            {
                int nr = row.Cells[0].GetInt();
                if (nr >= 1)
                {
                    var p = new XmlPersonenkonto();
                    p.Konto = nr;
                    // The two name cells are trimmed and joined with a single space.
                    p.Name = row.Cells[1].GetString().Trim()+" "+row.Cells[2].GetString().Trim();
                    p.Umsatzsteueridentifikationsnummer = row.Cells[4].GetString().Trim();
                    p.Adressattyp = XmlPersonenkonto.eAdressattyp.Unternehmen;
                    p.Adresse.Strasse = row.Cells[5].GetString();
                    p.Adresse.Postfach = row.Cells[6].GetString();

                    p.Adresse.Postleitzahl = row.Cells[7].GetString();
                    p.Adresse.Ort = row.Cells[8].GetString();
                    string landtext = row.Cells[9].GetString().Trim().ToUpper();
                    // Country text is trimmed and upper-cased; only "D" and "USA" are mapped to
                    // two-letter codes, and anything else passes through unchanged.
                    p.Adresse.Land = landtext switch
                    {
                        "D" => "DE",
                        "USA" => "US",
                        _ => landtext,
                    };

                    p.IbanNummer1 = row.Cells[20].GetString().Trim();
                    p.SwiftCode1 = row.Cells[21].GetString().Trim();
                    p.Bankbezeichnung1 = row.Cells[22].GetString().Trim();

                    
                    _personenkonten.Add(p);
                }
            }
        }

        /// <summary>
        /// Stores the working copy's key in ParentModel's ImportEllevan settings, creating that
        /// block if it is missing, then hands the settings to the parent; does nothing when the
        /// settings or the working copy are null.
        /// </summary>
        public void UpdateEinstellungen()
        {
            if (ParentModel?.AktEinstellungen == null
                || AktKontenueberleitung == null)
                return;

            (ParentModel.AktEinstellungen.ImportEllevan ??= new DataImportEllevan()).DatevFibuKontenueberleitungLfdNr = AktKontenueberleitung.PrimaryKey;
            ParentModel.UpdateEinstellungen(ParentModel.AktEinstellungen);
        }

        #region Navigieren

        public DataFibuKontenueberleitung AktKontenueberleitung
        {
            get => _aktKontenueberleitung;
            set => SetProperty(ref _aktKontenueberleitung, value);
        }

        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung
        {
            get => _fibuKontenueberleitung;
            set => SetProperty(ref _fibuKontenueberleitung, value);
        }
        #endregion
        public string Dateiname
        {
            get => _dateiname;
            set => SetProperty(ref _dateiname, value);
        }
       

        //---------------------------

        /// <summary>
        /// Periode für welche einen Auszug erstellt werden soll
        /// </summary>
        public DateTime Periode
        {
            get => _periode;
            set => SetProperty(ref _periode, value);
        }


        #region ModelBase

        public ModelFibuImportMain ParentModel
        {
            get => _parentModel;
            set => SetProperty(ref _parentModel, value);
        }


        //---------------------------

        public RadObservableCollection<XmlBuchung> TableBuchungssaetze
        {
            get => _tableBuchungssaetze;
            set => SetProperty(ref _tableBuchungssaetze, value);
        }
        public RadObservableCollection<XmlPersonenkonto> TablePersonenkonten
        {
            get => _tablePersonenkonten;
            set => SetProperty(ref _tablePersonenkonten, value);
        }

        #endregion ModelBase
    }
}
