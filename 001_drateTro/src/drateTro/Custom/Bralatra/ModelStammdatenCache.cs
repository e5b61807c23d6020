/*
 * Loads master data from an Advantage database over one ODBC connection into in-memory
 * dictionaries and answers lookups by key. Go opens the connection and runs the readers in a fixed
 * order: sellers, breeders, customers, customer groups, suppliers, then lot and posting extras.
 * Group assignment needs the customers already loaded, and suppliers need the breeders.
 * SetFinAdmin should be called before Go, because the customer query filters by the area code it
 * stores. The Get methods trim the key and return a fresh default object when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Windows;
using drateTro.Global;   // MyExceptionExtension
using privoRo.SqlServer;

namespace drateTro.Custom.Bralatra
{
    public class ModelStammdatenCache
    {
        /// <summary>
        /// Keyed by vpartijnr; filled from HPARTIJ and from box scans in
        /// LiesPartienummernZusatzdaten, and read through GetPartijnrZusatzdaten.
        /// </summary>
        private Dictionary<decimal, XmlPartijnrZusatzdaten> _partijnrZusatzdaten;
        /// <summary>
        /// Keyed by crpostid; each entry collects its cost lines and the lots linked to it.
        /// </summary>
        private Dictionary<decimal, XmlAfboekidZusatzdaten> _afboekidZusatzdaten;

        /// <summary>
        /// Area code bound into the customer query; only SetFinAdmin assigns it, so it stays null
        /// until that is called.
        /// </summary>
        private string _finadmin;

        public ModelStammdatenCache()
        {
        }

        /// <summary>
        /// Replaces every dictionary with a new one, so a second call discards earlier data. Any
        /// exception from connecting or reading is shown in a message box and not rethrown, so
        /// dictionaries filled before the failure keep their rows and the later ones stay empty.
        /// </summary>
        public void Go()
        {
            Kunden = new Dictionary<string, XmlKunde>();
            Lieferanten = new Dictionary<string, XmlLieferant>();
            Verkaeufer = new Dictionary<string, XmlVerkaeufer>();
            Zuechter = new Dictionary<string, XmlZuechter>();

            _partijnrZusatzdaten = new Dictionary<decimal, XmlPartijnrZusatzdaten>();
            _afboekidZusatzdaten = new Dictionary<decimal, XmlAfboekidZusatzdaten>();

            try
            {
                using (OdbcConnection con = BralatraAdvantageSql.CreateConnection())
                {
                    // The order matters: LiesLieferanten copies breeders out of Zuechter, and
                    // KundengruppenZuordnen attaches groups only to customers already in Kunden,
                    // so reordering these calls silently changes the results.
                    LiesVerkaeufer(con);
                    LiesZuechter(con);
                    LiesKunden(con);
                    KundengruppenZuordnen(con);
                    LiesLieferanten(con);
                    LiesPartienummernZusatzdaten(con);
                }
            }
            catch (Exception ex)
            {
                var m = MyExceptionExtension.GetString(ex);
                MessageBox.Show(m);
            }
        }

        /// <summary>
        /// Reads the customers of the selected area; when a debnr appears twice, only the first row
        /// is kept.
        /// </summary>
        private void LiesKunden(OdbcConnection con)
        {
            var myBefehl = new MySqlCommand(
                "SELECT deb.debnr, deb.debnaam, deb.deblandcod, deb.debplaats, deb.debpc, deb.debadres, " +
                "deb.barcode,        deb.btwnrdeb, deb.groepnr, deb.findebnr " +
                "FROM   debiteur deb " +
                "WHERE  deb.finadmin = ? ");
            // ODBC parameters are positional, so this value fills the single ? in the query above.
            myBefehl.SetString("Bereich", _finadmin);

            var dt = myBefehl.SelectAdvantageSql(con);

            foreach (DataRow myRow in dt.Rows)
            {
                var myKunde = new XmlKunde();

                myKunde.DebNr = myRow.GetString("debnr").Trim();
                myKunde.DebNaam = myRow.GetString("debnaam").Trim();
                myKunde.DebLandCod = myRow.GetString("deblandcod").Trim();
                myKunde.DebPlaats = myRow.GetString("debplaats").Trim();
                myKunde.DebAdres = myRow.GetString("debadres").Trim();
                myKunde.DebPc = myRow.GetString("debpc").Trim();
                myKunde.Barcode = myRow.GetAsInt32("barcode");
                myKunde.FinDebnr = myRow.GetString("findebnr");
                myKunde.BtwNrDeb = myRow.GetString("btwnrdeb").Trim();
                myKunde.GroepNr = myRow.GetString("groepnr").Trim();

                // Sonderregelung für Finanzbuchhaltung --> Zuordnung über DebNr zu Debitoren
                var mySammeldebitor = 0;
                // If findebnr is not a whole number, TryParse leaves mySammeldebitor at 0, which
                // counts as below the limit checked next.
                int.TryParse(myKunde.FinDebnr, out mySammeldebitor);
                // In area "6", every customer whose financial debtor number is below 100000 is
                // booked to the collective debtor 514000; for example, "12345" becomes "514000"
                // while "200000" is kept. Other areas keep the value as read.
                if (_finadmin == "6")
                {
                    if (mySammeldebitor < 100000)
                    {
                        myKunde.FinDebnr = "514000";
                    }
                }

                if (!Kunden.ContainsKey(myKunde.DebNr))
                {
                    Kunden.Add(myKunde.DebNr, myKunde);
                }
            }
        }

        /// <summary>
        /// Suppliers come from LEVER first. Each breeder whose code is not already present is then
        /// added with only its code and name, and finally a fixed packaging entry.
        /// </summary>
        private void LiesLieferanten(OdbcConnection con)
        {
            var levBef = new MySqlCommand(
                "SELECT lev.levcod, lev.levnaam, lev.levinkop, lev.levlandcd " +
                ", lev.levplaats , lev.levpc, lev.levadres " +
                "FROM LEVER lev");

            var levDt = levBef.SelectAdvantageSql(con);

            foreach (DataRow myRow in levDt.Rows)
            {
                var myLieferant = new XmlLieferant();
                myLieferant.LevNaam = myRow.GetString("levnaam").Trim();
                myLieferant.LevLandCd = myRow.GetString("levlandcd").Trim();
                myLieferant.LevPlaats = myRow.GetString("levplaats").Trim();
                myLieferant.LevPc = myRow.GetString("levpc").Trim();
                myLieferant.LevAdres = myRow.GetString("levadres").Trim();
                myLieferant.LevCode = myRow.GetString("levcod").Trim();
                myLieferant.LevInkop = myRow.GetAsDecimal("levinkop");

                if (!Lieferanten.ContainsKey(myLieferant.LevCode))
                {
                    Lieferanten.Add(myLieferant.LevCode, myLieferant);
                }
            }

            // A breeder whose code matches a LEVER supplier is skipped, so the LEVER record wins.
            foreach (var zuechter in Zuechter)
            {
                var liev = new XmlLieferant();
                liev.LevCode = zuechter.Value.KwekCod;
                liev.LevNaam = zuechter.Value.KwekTxt;
                if (!Lieferanten.ContainsKey(liev.LevCode))
                {
                    Lieferanten.Add(liev.LevCode, liev);
                }
            }
            // GetLieferant("Verpackung") returns this entry; its address fields and LevInkop keep
            // the constructor defaults.
            var verpacker = new XmlLieferant();
            verpacker.LevNaam = "Verpackung";
            verpacker.LevCode = "Verpackung";
            Lieferanten.Add(verpacker.LevCode, verpacker);
        }

        /// <summary>
        /// Builds a map from group number to name out of DEBGROEP, then walks the links between
        /// customers and groups. A link is applied only when both the group and the customer exist,
        /// and one customer may collect several groups. These groups are separate from the GroepNr
        /// column read in LiesKunden.
        /// </summary>
        private void KundengruppenZuordnen(OdbcConnection con)
        {
            var kundengruppen = new Dictionary<int, string>();
            var debGroepBef = new MySqlCommand("SELECT * FROM DEBGROEP");
            var debGroepDt = debGroepBef.SelectAdvantageSql(con);
            foreach (DataRow myRow in debGroepDt.Rows)
            {
                var nr = myRow.GetInt32("groepcod");
                var naam = myRow.GetString("groepnaam").Trim();
                // The first name read for a group code wins.
                if (!kundengruppen.ContainsKey(nr))
                {
                    kundengruppen.Add(nr, naam);
                }
            }

            var debGruppeDebBef = new MySqlCommand("SELECT * FROM debnrgpcod");
            var debGruppeDebDt = debGruppeDebBef.SelectAdvantageSql(con);
            foreach (DataRow myRow in debGruppeDebDt.Rows)
            {
                var groepnr = myRow.GetInt32("groepcod");
                var debnr = myRow.GetString("debnr").Trim();
                if (kundengruppen.ContainsKey(groepnr) && Kunden.ContainsKey(debnr))
                {
                    var gruppenname = kundengruppen[groepnr];
                    Kunden[debnr].Kundengruppen.Add(new XmlKunde.XmlKundeGruppe
                    {
                        Name = gruppenname,
                        Nummer = groepnr
                    });
                }
            }
        }

        /// <summary>
        /// Sellers are keyed by trimmed verkoopnr; the first row per number wins.
        /// </summary>
        private void LiesVerkaeufer(OdbcConnection con)
        {
            var verkaufBef = new MySqlCommand(
                "SELECT verkoopnr, verkooptxt " +
                "FROM verkoper");

            var verkaufDt = verkaufBef.SelectAdvantageSql(con);

            foreach (DataRow myRow in verkaufDt.Rows)
            {
                var myVerkaeufer = new XmlVerkaeufer();
                myVerkaeufer.VerkoopNr = myRow.GetString("verkoopnr").Trim();
                myVerkaeufer.VerkoopTxt = myRow.GetString("verkooptxt").Trim();

                if (!Verkaeufer.ContainsKey(myVerkaeufer.VerkoopNr))
                {
                    Verkaeufer.Add(myVerkaeufer.VerkoopNr, myVerkaeufer);
                }
            }
        }

        /// <summary>
        /// Breeders are keyed by trimmed kwekcod with the first row winning; LiesLieferanten later
        /// reads this dictionary.
        /// </summary>
        private void LiesZuechter(OdbcConnection con)
        {
            var kwekBef = new MySqlCommand(
                "SELECT kwekcod, kwektxt " +
                "FROM KWEKER");

            var kwekDt = kwekBef.SelectAdvantageSql(con);

            foreach (DataRow myRow in kwekDt.Rows)
            {
                var myKwek = new XmlZuechter();
                myKwek.KwekCod = myRow.GetString("kwekcod").Trim();
                myKwek.KwekTxt = myRow.GetString("kwektxt").Trim();

                if (!Zuechter.ContainsKey(myKwek.KwekCod))
                {
                    Zuechter.Add(myKwek.KwekCod, myKwek);
                }
            }
        }

        /// <summary>
        /// Works in four passes: postings from CRPOSTEN keyed by crpostid, their cost lines from
        /// CRKOSTEN, lots from HPARTIJ linked to their posting, and box scans from hpscan. Each
        /// pass relies on the dictionaries filled by the passes before it.
        /// </summary>
        private void LiesPartienummernZusatzdaten(OdbcConnection con)
        {
            var befehl = new MySqlCommand(
                "SELECT crpostid, factdat " +
                "FROM CRPOSTEN");
            var dt = befehl.SelectAdvantageSql(con);
            foreach (DataRow myRow in dt.Rows)
            {
                var afboekSatz = new XmlAfboekidZusatzdaten();
                afboekSatz.AfboekId = myRow.GetAsDecimal("crpostid");
                afboekSatz.FactDat = myRow.GetDateTime("factdat");

                if (!_afboekidZusatzdaten.ContainsKey(afboekSatz.AfboekId))
                {
                    _afboekidZusatzdaten.Add(afboekSatz.AfboekId, afboekSatz);
                }
            }

            var befehlKostenzeile = new MySqlCommand(
                "SELECT crpostid, kostcode, kostvalue " +
                "FROM CRKOSTEN");
            var kostenDt = befehlKostenzeile.SelectAdvantageSql(con);
            // Cost lines whose crpostid has no posting are dropped; a posting can gather any
            // number of them.
            foreach (DataRow myRow in kostenDt.Rows)
            {
                var afboekSatzId = myRow.GetAsDecimal("crpostid");
                if (_afboekidZusatzdaten.ContainsKey(afboekSatzId))
                {
                    var kostze = new XmlAfboekidZusatzdaten.XmlAfboekidKosten();
                    kostze.KostCode = myRow.GetString("kostcode").Trim();
                    kostze.KostValue = myRow.GetAsDecimal("kostvalue");
                    _afboekidZusatzdaten[afboekSatzId].Zusatzkosten.Add(kostze);
                }
            }

            var sqlBef = new MySqlCommand(
                "SELECT vpartijnr, afboekid, inhoud, kolli, prijs " +
                "FROM HPARTIJ " +
                "WHERE afboekid IS NOT NULL " +
                "AND afboekid > 0");
            var partijnrDt = sqlBef.SelectAdvantageSql(con);
            foreach (DataRow myRow in partijnrDt.Rows)
            {
                var partijnrSatz = new XmlPartijnrZusatzdaten();
                partijnrSatz.VpartijNr = myRow.GetAsDecimal("vpartijnr");
                partijnrSatz.Inhoud = myRow.GetAsDecimal("inhoud");
                partijnrSatz.Kolli = myRow.GetAsDecimal("kolli");
                // The price text has every comma turned into a dot before parsing with the invariant
                // culture, so "12.50" and "12,50" both read as 12.50 under any current culture.
                partijnrSatz.Prijs = decimal.Parse(myRow.GetString("prijs").Replace(",", "."), CultureInfo.InvariantCulture);
                var afboekId = myRow.GetAsDecimal("afboekid");

                // If a vpartijnr occurs more than once, the amounts from its first row stay in the
                // dictionary.
                if (!_partijnrZusatzdaten.ContainsKey(partijnrSatz.VpartijNr))
                {
                    _partijnrZusatzdaten.Add(partijnrSatz.VpartijNr, partijnrSatz);
                }

                // Lots whose afboekid has no matching CRPOSTEN row stay unlinked, with
                // AfboekidZusatzdaten left null.
                if (_afboekidZusatzdaten.ContainsKey(afboekId))
                {
                    var afboekZD = _afboekidZusatzdaten[afboekId];
                    var partijnrZD = _partijnrZusatzdaten[partijnrSatz.VpartijNr];
                    partijnrSatz.AfboekidZusatzdaten = afboekZD;
                    // Contains compares by reference, since XmlPartijnrZusatzdaten defines no
                    // Equals, so the same stored lot is listed only once under a posting.
                    if (!afboekZD.PartijnrZusatzdaten.Contains(partijnrZD))
                    {
                        afboekZD.PartijnrZusatzdaten.Add(partijnrZD);
                    }
                }
            }

            // Markierung, ob ein Lieferschein bereits in eine Box verpackt wurde.
            var ldapartijnrBef = new MySqlCommand("SELECT vpartijnr, scantime " +
                                                   "FROM hpscan " +
                                                   "WHERE LOWER(TRIM(text))='box'");
            var ldaDt = ldapartijnrBef.SelectAdvantageSql(con);
            foreach (DataRow myRow in ldaDt.Rows)
            {
                var vpartijnr = myRow.GetAsDecimal("vpartijnr");
                // A box scan for a lot missing from HPARTIJ still creates a record holding only
                // the lot number and, below, the scan time.
                if (!_partijnrZusatzdaten.ContainsKey(vpartijnr))
                {
                    _partijnrZusatzdaten.Add(vpartijnr, new XmlPartijnrZusatzdaten { VpartijNr = vpartijnr });
                }

                var partijnrSatz = _partijnrZusatzdaten[vpartijnr];
                var scantime = myRow.GetDateTime("scantime");
                // Keeps the latest box scan. Starting from MinValue, scans at 08:00 and then 07:00
                // leave 08:00.
                partijnrSatz.ScanTime = scantime > partijnrSatz.ScanTime ? scantime : partijnrSatz.ScanTime;
            }
        }

        /// <summary>
        /// Trims the key before the lookup. On a miss it returns a new default customer with an
        /// empty DebNr instead of null.
        /// </summary>
        public XmlKunde GetKunde(string debnr)
        {
            if (Kunden.ContainsKey(debnr.Trim()))
            {
                return Kunden[debnr.Trim()];
            }
            else
            {
                return new XmlKunde();
            }
        }

        public XmlLieferant GetLieferant(string levcod)
        {
            if (Lieferanten.ContainsKey(levcod.Trim()))
            {
                return Lieferanten[levcod.Trim()];
            }
            else
            {
                return new XmlLieferant();
            }
        }

        public XmlVerkaeufer GetVerkaeufer(string verkoopnr)
        {
            if (Verkaeufer.ContainsKey(verkoopnr.Trim()))
            {
                return Verkaeufer[verkoopnr.Trim()];
            }
            else
            {
                return new XmlVerkaeufer();
            }
        }

        public XmlZuechter GetZuechter(string kwekcod)
        {
            if (Zuechter.ContainsKey(kwekcod.Trim()))
            {
                return Zuechter[kwekcod.Trim()];
            }
            else
            {
                return new XmlZuechter();
            }
        }

        /// <summary>
        /// On a miss, the returned record has VpartijNr 0 and ScanTime MinValue, the same values a
        /// caller sees for a lot with neither an HPARTIJ row nor a box scan.
        /// </summary>
        public XmlPartijnrZusatzdaten GetPartijnrZusatzdaten(decimal partijnr)
        {
            if (_partijnrZusatzdaten.ContainsKey(partijnr))
            {
                return _partijnrZusatzdaten[partijnr];
            }
            else
            {
                return new XmlPartijnrZusatzdaten();
            }
        }

        /// <summary>
        /// Maps the selection 0, 1 and 2 to the area codes "1", "6" and "7"; any other value leaves
        /// the previous code in place. Area "6" also triggers the collective debtor rule in
        /// LiesKunden.
        /// </summary>
        public void SetFinAdmin(int wert)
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
        }

        /// <summary>
        /// Lookup tables rebuilt by Go; only Zuechter is public, and the others are reached through
        /// the Get methods.
        /// </summary>
        private Dictionary<string, XmlKunde> Kunden { get; set; }
        private Dictionary<string, XmlLieferant> Lieferanten { get; set; }
        private Dictionary<string, XmlVerkaeufer> Verkaeufer { get; set; }
        public Dictionary<string, XmlZuechter> Zuechter { get; set; }
    }
}
