/*
 * Loads customer invoices and their line items from the Advantage database for a date range and a
 * financial administration. Go resets all state, refreshes the master data cache, then runs three
 * readers in a fixed order. RechnungenEinlesen creates invoices and article positions from horder.
 * RechnungenSonderkonditionen adds surcharge positions from horderkk. RechnungenVerpackungen adds
 * packaging positions and sets FactTotaal from horderkp. The later two only extend invoices
 * already in the dictionary, so the first reader decides which invoices exist. The result is
 * published in TableRechnungen, sorted by invoice number, and SelectRechnung fills
 * TableRechnungspositionen with one invoice's positions.
 */
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.SqlServer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace drateTro.Custom.Bralatra
{
    public class ModelRechnungenKunden : BindableBase
    {
        #region ----------------- Fields -----------------------
        /// <summary>
        /// Working set keyed by the factnr string exactly as the database returns it; it ties rows
        /// from all three queries to the same invoice.
        /// </summary>
        private Dictionary<string, XmlRechnungKunde> _rechnungenKunden = null;
        /// <summary>
        /// Filter value for deb.finadmin, set only by SetFinAdmin.
        /// </summary>
        private string _finadmin;

        /// <summary>
        /// Looks up customers, sellers, suppliers and batch data by code; refreshed at the start of
        /// each Go.
        /// </summary>
        private ModelStammdatenCache _modelStammdaten;

        private RadObservableCollection<XmlRechnungKunde.XmlRechnungKundePosition> _tableRechnungspositionen;
        private RadObservableCollection<XmlRechnungKunde> _tableRechnungen;

        private DateTime _datumBis;
        private DateTime _datumVon;

        #endregion
        #region ----------------- Constructors -----------------
        public ModelRechnungenKunden()
        {
            _modelStammdaten = new ModelStammdatenCache();
            _rechnungenKunden = new Dictionary<string, XmlRechnungKunde>();
            TableRechnungen = new RadObservableCollection<XmlRechnungKunde>();
            TableRechnungspositionen = new RadObservableCollection<XmlRechnungKunde.XmlRechnungKundePosition>();

            // Both bounds default to today, so without changes only invoices dated today are read.
            DatumVon = DateTime.Today;
            DatumBis = DateTime.Today;
        }
        #endregion
        #region ----------------- Classmethods -----------------

        public void Go()
        {
            // All three collections are cleared first, so a repeated Go never mixes old and new
            // invoices.
            TableRechnungen.Clear();
            TableRechnungspositionen.Clear();
            _rechnungenKunden.Clear();

            _modelStammdaten.Go();

            RechnungenEinlesen();
            // These two steps must follow RechnungenEinlesen because they only add to invoices
            // already in _rechnungenKunden.
            RechnungenSonderkonditionen();
            RechnungenVerpackungen();

            // Sorted by the dictionary key, which is the invoice number compared as a string, not
            // as a number.
            var rechnungenSortiert = _rechnungenKunden.OrderBy(zeile => zeile.Key).Select( zeile => zeile.Value);
            TableRechnungen.AddRange( rechnungenSortiert);
        }
        public void SelectRechnung( XmlRechnungKunde rgn)
        {
            // Cleared before the null check, so passing null leaves the position grid empty.
            TableRechnungspositionen.Clear();
            if (rgn == null)
            {
                return;
            }
            TableRechnungspositionen.AddRange( rgn.Positionen);
        }


        private void RechnungenEinlesen()
        {

            using (OdbcConnection con = BralatraAdvantageSql.CreateConnection())
            {
                // Joins order lines to customers to filter by finadmin and an inclusive fctdat
                // range. The query returns one row per line item, so an invoice appears in several
                // rows.
                string sql = "SELECT ho.debnr,        ho.factnr, ho.fctdat, ho.btwcod, ho.artNr, ho.USERID,        ho.veilcod, ho.vpartijnr, ho.arttxt, ho.artlen, ho.gewicht, ho.verkcod,        ho.totkolli, ho.inhkolli, ho.geminkprs, ho.levtotaal, ho.verkbedrag,        ho.devisie, ho.fustcod, ho.ordnr, ho.kwekcod, ho.part1prijs,        ho.celcod, ho.kwalcod, ho.regdat, ho.fustaantal FROM   horder ho JOIN   debiteur deb ON ho.debnr = deb.debnr WHERE  deb.finadmin = ? AND    ho.fctdat >= ? AND    ho.fctdat <= ? ";
                MySqlCommand cmd = new MySqlCommand(sql);

                // The Set calls follow the order of the three ? placeholders, which ODBC binds by
                // position; reordering them would swap the filter values.
                cmd.SetString( "Bereich", _finadmin);
                cmd.SetDateTime( "DatumVon", DatumVon);
                cmd.SetDateTime( "DatumBis", DatumBis);


                XmlRechnungKunde rgnkd;
                DataTable table = cmd.SelectAdvantageSql(con);
                foreach (DataRow row in table.Rows)
                {
                    // Rows whose USERID is auto, ignoring case and surrounding spaces, are skipped
                    // entirely.
                    if( row.GetString( "USERID").Trim().ToLower() == "auto")
                    {
                        continue;
                    }

                    var factnr = row.GetString("factnr");

                    // The first row of an invoice creates it with customer, number and date; later
                    // rows only add positions to it.
                    if (_rechnungenKunden.ContainsKey(factnr))
                    {
                        rgnkd = _rechnungenKunden[factnr];
                    }
                    else
                    {
                        var kunde = _modelStammdaten.GetKunde(row.GetString("debnr"));

                        rgnkd = new XmlRechnungKunde();
                        rgnkd.Kunde = kunde;
                        rgnkd.FactNr = factnr;


                        rgnkd.Fctdat = row.GetDateTime("fctdat");


                        _rechnungenKunden.Add(rgnkd.FactNr, rgnkd);
                    }


                    // Position erstellen
                    var pos = new XmlRechnungKunde.XmlRechnungKundePosition();
                    
                    // horder
                    pos.ArtNr = row.GetString("artNr").Trim();
                    pos.ArtTxt = row.GetString("arttxt").Trim();
                    pos.PartieNr = row.GetAsDecimal("vpartijnr");
                    pos.TotKolli = row.GetAsDecimal("totkolli");
                    pos.InhKolli = row.GetAsDecimal("inhKolli");
                    pos.LevTotaal = row.GetAsDecimal("levtotaal");
                    pos.VerkBedrag = row.GetAsDecimal("verkbedrag");
                    pos.FustCod = row.GetString("fustcod");
                    pos.FustAantal = row.GetAsDecimal("fustaantal");

                    // A line's net revenue is delivered quantity times sales price, for example 10
                    // * 2.50 = 25.00.
                    pos.NettoUmsatz = pos.LevTotaal * pos.VerkBedrag;


                    pos.BtwCod = row.GetAsInt32("btwcod");
                    pos.RegDat = row.GetDateTime("regdat");

                    pos.Verkaeufer = _modelStammdaten.GetVerkaeufer(row.GetString("verkcod")).VerkoopTxt;
                    pos.GemInKprs = row.GetAsDecimal("geminkprs");
                    pos.Part1Prijs = row.GetAsDecimal("part1prijs");


                    // veiling
                    pos.VeilCod = row.GetString("veilcod").Trim();
                    pos.KwekCod = row.GetString("kwekcod").Trim();
                    // In der Datenbank ist KwekCod wie folgt aufgebaut, wie diese Ziffernfolge gewählt wird, ist beliebig
                    // Die Länge ist aber nie größer 4
                    // 0101
                    pos.Auktion = Regex.Match(pos.KwekCod, "^[\\w]{0,2}").Value;
                    pos.KwekCod = Regex.Match(pos.KwekCod, "[\\w]{0,2}$").Value;


                    // Aalsmeer feststellen
                    pos.Devisie = row.GetString("devisie").Trim();
                    // && binds tighter than ||, so 01 counts only together with Devisie AALS,
                    // while 15, 02, 03, 05 and 06 count for any Devisie.
                    pos.IsAalsmeer = pos.Auktion == "01" && pos.Devisie == "AALS" ||
                        pos.Auktion == "15" ||
                        pos.Auktion == "02" ||
                        pos.Auktion == "03" ||
                        pos.Auktion == "05" ||
                        pos.Auktion == "06";

                    // Lines whose text contains FUST (case-sensitive) get the supplier looked up
                    // under Verpackung instead of one looked up by grower code.
                    if (pos.ArtTxt.Contains("FUST"))
                    {
                        pos.Lieferant = _modelStammdaten.GetLieferant("Verpackung");
                    }
                    else
                    {
                        pos.Lieferant = _modelStammdaten.GetLieferant(pos.KwekCod);
                    }


                    pos.PartijnrZusatzdaten = _modelStammdaten.GetPartijnrZusatzdaten(pos.PartieNr);


                    // Wenn BTW-Code nicht belegt, dann immer 2
                    if (pos.BtwCod == 0)
                    {
                        // A tax code of 0 is replaced by 2, and article 99999999 is forced to 2
                        // just below, whatever its stored code.
                        pos.BtwCod = 2;
                    }


                    // Auf Sondereinstellung prüfen
                    if (pos.ArtNr == "99999999")
                    {
                        pos.BtwCod = 2;
                    }

                    // Gutschrift für Rechnungsnummer
                    Regex regex = new Regex(".*factnr:([\\d\\w]*)", RegexOptions.IgnoreCase);
                    if (regex.IsMatch(pos.ArtTxt))
                    {
                        // Stored on the invoice, so when several positions carry a reference, the
                        // last one read wins.
                        rgnkd.GutschriftFuerRechnung = regex.Match(pos.ArtTxt).Result("$1");
                    }






                    rgnkd.Positionen.Add(pos);
                }
            }

        }

        private void RechnungenSonderkonditionen()
        {
            using (OdbcConnection con = BralatraAdvantageSql.CreateConnection())
            {
                // Reads the whole table without a filter; rows for invoices outside the loaded set
                // are ignored.
                string sql = "SELECT printbedr, factnr, debnr, bercod FROM horderkk";
                MySqlCommand cmd = new MySqlCommand(sql);


                DataTable table = cmd.SelectAdvantageSql(con);
                foreach (DataRow row in table.Rows)
                {
                    var factnr = row.GetString("factnr");
                    if (_rechnungenKunden.ContainsKey(factnr))
                    {
                        XmlRechnungKunde rgnkd = _rechnungenKunden[factnr];
                        var pos = new XmlRechnungKunde.XmlRechnungKundePosition();
                        // The code is trimmed and lowercased so the switch matches regardless of
                        // how it is stored.
                        pos.ArtNr = row.GetString("bercod").Trim().ToLower();
                        pos.NettoUmsatz = row.GetAsDecimal("printbedr");

                        pos.IsGemeinkosten = true;
                        // Only the five listed codes become positions, all as overhead with tax
                        // code 2; any other code is dropped. dz and fk also get a readable text,
                        // while the other three leave ArtTxt unset.
                        switch( pos.ArtNr)
                        {
                            // Provisie
                            case "rd":
                                // Vermutung: Provisionserlös ist ein Gemeinkosten
                                pos.BtwCod = 2;
                                rgnkd.Positionen.Add(pos);
                                break;
                            case "dz":
                                // Dieselzuschlag (Gemeinkosten)
                                pos.BtwCod = 2;
                                pos.ArtTxt = "Dieselzuschlag";
                                rgnkd.Positionen.Add(pos);
                                break;
                            case "fk":
                                // Frachtkosten (Gemeinkosten)
                                pos.BtwCod = 2;
                                pos.ArtTxt = "Frachtkosten";
                                rgnkd.Positionen.Add(pos);
                                break;
                            case "sl":
                                // Seefrachtkosten (Gemeinkosten)
                                pos.BtwCod = 2;
                                rgnkd.Positionen.Add(pos);
                                break;
                            case "pf":
                                // Page Freight (Gemeinkosten)
                                pos.BtwCod = 2;
                                rgnkd.Positionen.Add(pos);
                                break;
                        }
                    }
                }
            }
        }
            private void RechnungenVerpackungen()
        {
            using (OdbcConnection con = BralatraAdvantageSql.CreateConnection())
            {
                // Also unfiltered; only rows for invoices already loaded are used.
                string sql = "SELECT fusthuur, mmfust, facttotaal, emfust, factnr, debnr FROM horderkp";
                MySqlCommand cmd = new MySqlCommand(sql);


                DataTable table = cmd.SelectAdvantageSql(con);
                foreach (DataRow row in table.Rows)
                {

                    var factnr = row.GetString("factnr");
                    if (_rechnungenKunden.ContainsKey(factnr))
                    {
                        XmlRechnungKunde rgnkd = _rechnungenKunden[factnr];

                        // FactTotaal is set only here. An invoice without a horderkp row keeps its
                        // initial FactTotaal, and when several rows exist the last one wins and
                        // packaging positions are added for each row.
                        rgnkd.FactTotaal = row.GetAsDecimal("facttotaal");


                        decimal fusthuur = row.GetAsDecimal("fusthuur");
                        decimal mmFust = row.GetAsDecimal("mmfust");
                        decimal emFust = row.GetAsDecimal("emfust");

                        // Each of the three packaging amounts becomes an overhead position with
                        // tax code 2 only when it is non-zero, whether positive or negative.
                        if( Math.Abs( fusthuur) > Decimal.Zero)
                        {
                            rgnkd.Positionen.Add( new XmlRechnungKunde.XmlRechnungKundePosition
                            {
                                ArtNr = "fustHuur",
                                IsGemeinkosten = true,
                                NettoUmsatz = fusthuur,
                                BtwCod = 2,
                            });
                        }

                        if (Math.Abs(mmFust) > Decimal.Zero)
                        {
                            rgnkd.Positionen.Add(new XmlRechnungKunde.XmlRechnungKundePosition
                            {
                                ArtNr = "mmFust",
                                IsGemeinkosten = true,
                                NettoUmsatz = mmFust,
                                BtwCod = 2,
                            });
                        }

                        if (Math.Abs(emFust) > Decimal.Zero)
                        {
                            rgnkd.Positionen.Add(new XmlRechnungKunde.XmlRechnungKundePosition
                            {
                                ArtNr = "emFust",
                                IsGemeinkosten = true,
                                NettoUmsatz = emFust,
                                BtwCod = 2,
                            });
                        }



                    }
                }
            }
        }



        /// <summary>
        /// Maps 0, 1 and 2 to the filter strings 1, 6 and 7; any other value leaves _finadmin
        /// unchanged, while the cache always receives the raw value.
        /// </summary>
        public void SetFinAdmin( int wert)
        {
            if (wert == 0)
            {
                _finadmin = "1";
            }
            if (wert == 1)
            {
                _finadmin = "6";
            }
            if (wert == 2)
            {
                _finadmin = "7";
            }

            _modelStammdaten.SetFinAdmin(wert);
        }




        #endregion
        #region ----------------- Properties -----------------

        // ---------------------- Datenauswahl -------------------------
        public DateTime DatumVon
        {
            // Inclusive lower bound for fctdat in the invoice query.
            get => _datumVon;
            set => SetProperty(ref _datumVon, value);
        }
        public DateTime DatumBis
        {
            // Inclusive upper bound for fctdat in the invoice query.
            get => _datumBis;
            set => SetProperty(ref _datumBis, value);
        }

        // ------------------ Daten -------------------

        public RadObservableCollection<XmlRechnungKunde> TableRechnungen
        {
            // Its contents are replaced on each Go; ModelFactoringZahlungen copies these rows in
            // EndRefresh.
            get => _tableRechnungen;
            set => SetProperty(ref _tableRechnungen, value);
        }
        public RadObservableCollection<XmlRechnungKunde.XmlRechnungKundePosition> TableRechnungspositionen
        {
            get => _tableRechnungspositionen;
            set => SetProperty(ref _tableRechnungspositionen, value);
        }



        #endregion
    }
}
