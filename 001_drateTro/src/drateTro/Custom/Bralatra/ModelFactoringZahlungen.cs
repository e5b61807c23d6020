/*
 * Reconciles customer invoices against a remittance advice and turns the matched payments into
 * booking records for Datev. BeginRefresh runs the invoice query in ModelRechnungenKunden.
 * EndRefresh then copies those invoices into TableRechnungen and sets a fixed deduction and an
 * expected payment on each one. ProcessRemAdv moves each invoice that a remittance line matches
 * from TableRechnungen to TableZahlungen. ExportDatev then writes discount and payment bookings
 * for everything in TableZahlungen. The steps must run as refresh, match, export: matching
 * compares against the Zahlbetrag set in EndRefresh, and a new refresh empties TableZahlungen.
 */
using Telerik.Windows.Data;
using drateTro.Global;
using privoRo.Global;
using privoRo.SqlServer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Odbc;
using System.IO;
using System.Windows;
using System.Windows.Controls;


namespace drateTro.Custom.Bralatra
{
    public class ModelFactoringZahlungen : BindableBase, IMyBackgroundModel
    {
        #region ----------------- Fields -----------------------
        private GlobalPages.MyBackgroundWorkerPage.eAction _backgroundAction;
        private CustomPages.Bralatra.PageDatevFactoring _parent;
        private DateTime _zahlungAm;

        private ModelRechnungenKunden _rechnungen;
        private RadObservableCollection<XmlRechnungKunde> _tableRechnungen;
        private RadObservableCollection<XmlRechnungKunde> _tableZahlungen;

        #endregion
        #region ----------------- Constructors -----------------
        /// <summary>
        /// Preselects invoices whose fctdat lies 90 to 70 days before today (both bounds inclusive
        /// in the query) and defaults the payment date to yesterday.
        /// </summary>
        public ModelFactoringZahlungen()
        {
            Rechnungen = new ModelRechnungenKunden();
            Rechnungen.DatumBis = DateTime.Today.AddDays( -70);
            Rechnungen.DatumVon = DateTime.Today.AddDays( -90);
            // Sets the value the invoice query filters deb.finadmin on; without this call that
            // filter value stays unset.
            Rechnungen.SetFinAdmin(1);

            ZahlungAm = DateTime.Today.AddDays(-1);

            TableRechnungen = new RadObservableCollection<XmlRechnungKunde>();
            TableZahlungen = new RadObservableCollection<XmlRechnungKunde>();
        }
        #endregion
        #region ----------------- Classmethods -----------------


           // --------------- Hintergrundprozess ---------------

            public void BeginRefresh()
        {
            // Only the refresh action loads data; Go runs the database queries and fills
            // Rechnungen.TableRechnungen, which EndRefresh reads afterwards.
            if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                Rechnungen.Go();
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                // Clearing TableZahlungen throws away matches from an earlier ProcessRemAdv, so
                // each refresh restarts the reconciliation.
                TableZahlungen.Clear();
                TableRechnungen.Clear();

                TableRechnungen.AddRange(Rechnungen.TableRechnungen);
                foreach( var rechnung in TableRechnungen)
                {
                    // new decimal(5, 0, 0, false, 2) is 5 with scale 2, that is 0.05, and every
                    // loaded invoice gets it.
                    rechnung.ProzentAbzugZahlung = new decimal(5, 0, 0, false, 2);
                    // Expected payment is the total less the deduction, rounded down to whole
                    // cents: FactTotaal 123.45 gives 123.45 * 0.95 = 117.2775, times 100 =
                    // 11727.75, floored to 11727, so Zahlbetrag is 117.27.
                    rechnung.Zahlbetrag = Math.Floor(rechnung.FactTotaal * (1 - rechnung.ProzentAbzugZahlung) * 100) / 100;
                }




            }
        }








        #endregion
        // --------------- Rem Adv -------------
        public ModelRemAdv ProcessRemAdv( string dateiname)
        {
            // Reads the whole file as text; ModelRemAdv.Process parses it into RemAdv.Zeilen.
            var inhalt = File.ReadAllText(dateiname);
            var remAdv = new ModelRemAdv();
            remAdv.Process( inhalt);


            foreach( var zeile in remAdv.RemAdv.Zeilen)
            {
                // Only lines with DocCode 380 are matched; every other line is returned unchanged
                // and keeps its background.
                if (zeile.DocCode == 380)
                {
                    XmlRechnungKunde rechnung = null;
                    foreach (var rgn in TableRechnungen)
                    {
                        // An invoice matches when its number, with hyphens turned into spaces and
                        // trimmed, equals the trimmed line number and the amounts differ by less
                        // than 1. For example, Zahlbetrag 117.27 matches 117.00 but not 116.27.
                        // The loop does not break, so the last match in the table wins.
                        if (rgn.FactNr.Replace( '-', ' ').Trim() ==zeile.Rechnungsnummer.Trim() && Math.Abs( rgn.Zahlbetrag-zeile.Zahlbetrag) < 1)
                        {
                            rechnung = rgn;
                        }
                    }

                    if (rechnung != null)
                    {
                        zeile.Zahlbetrag2 = rechnung.Zahlbetrag;
                        // Moving the invoice out of TableRechnungen keeps a later line from
                        // matching it again and puts it into the set ExportDatev books.
                        TableRechnungen.Remove( rechnung);
                        TableZahlungen.Add( rechnung);
                    }
                    else
                    {
                        // Unmatched lines are marked red in the returned model.
                        zeile.RowBackground = MyGlobalEnums.eColor.Rot;
                    }
                }
            }

            return remAdv;
        }

        public ModelRemAdvMaengel ProcessRemAdvMaengel( string dateiname)
        {
            // Only parses the file; unlike ProcessRemAdv it leaves both invoice tables untouched.
            var inhalt = File.ReadAllText(dateiname);
            var remAdv = new ModelRemAdvMaengel();
            remAdv.Process(inhalt);

            return remAdv;
        }


        
        /// <summary>
        /// Builds bookings from TableZahlungen only. Group 4 customers get up to two discount
        /// bookings split by tax rate, group 5 customers get one, and other groups get none; each
        /// invoice also gets a payment booking.
        /// </summary>
        public void ExportDatev()
        {
            var buchungen = new ObservableCollection<Datev.XmlBuchung>();
            foreach( var rgn in TableZahlungen)
            {

                // Skonto auf 7 und 19%
                if (rgn.Kunde.GroepNr == "4")
                {
                    decimal skonto7proz = 0, skonto19proz = 0;
                    foreach( var pos in rgn.Positionen)
                    {
                        skonto19proz += pos.UmsatzUStNormal;
                        skonto7proz += pos.UmsatzUStErmaessigt;
                    }
                    skonto7proz = Math.Round(skonto7proz * rgn.ProzentAbzugZahlung, 2);
                    skonto19proz = Math.Round(skonto19proz * rgn.ProzentAbzugZahlung, 2);
                    // The 7% share absorbs the rounding remainder, so both discounts plus
                    // Zahlbetrag add up to FactTotaal. Example: FactTotaal 100.00, Zahlbetrag
                    // 95.00, 19% base 60.00 and 7% base 40.00 give 3.00 and 2.00; the remainder is
                    // 100 - 2 - 3 - 95 = 0, so 2.00 stays.
                    skonto7proz = skonto7proz + (rgn.FactTotaal - skonto7proz - skonto19proz - rgn.Zahlbetrag);

                    // Zero discount amounts produce no booking.
                    if (Math.Abs( skonto7proz) > Decimal.Zero)
                    {
                        var buchung = InitBuchung(rgn, "Skonto 7 %");

                        buchung.Gegenkonto = 47105;
                        buchung.Betrag = skonto7proz;
                        buchungen.Add(buchung);
                    }

                    if (Math.Abs(skonto19proz) > Decimal.Zero)
                    {
                        var buchung = InitBuchung(rgn, "Skonto 19 %");

                        buchung.Gegenkonto = 47205;
                        buchung.Betrag = skonto19proz;
                        buchungen.Add(buchung);
                    }
                }
                else if (rgn.Kunde.GroepNr == "5")
                {
                    // The discount is simply the difference between invoice total and payment.
                    var skonto = rgn.FactTotaal - rgn.Zahlbetrag;
                    if( Math.Abs( skonto) > Decimal.Zero)
                    {
                        var buchung = InitBuchung(rgn, "Skonto EU");
                        buchung.Betrag = skonto;
                        buchung.Gegenkonto = 47245;
                        buchungen.Add(buchung);
                    }
                }

                // Zahlung

                {
                    // Every paid invoice gets a payment booking for its Zahlbetrag, whatever the
                    // customer group.
                    var buchung = InitBuchung(rgn, "Zahlung");

                    buchung.Gegenkonto = 14665;
                    buchung.Betrag = rgn.Zahlbetrag;
                    buchungen.Add(buchung);
                }
            }

            // All collected bookings are written in one call after the loop.
            Datev.MyBuchungsvorlauf.Write( buchungen, 5750, 11616, 5, 1, "OBI Zahlungsavis", "04");
        }

        private Datev.XmlBuchung InitBuchung( XmlRechnungKunde rgn, string zweck)
        {
            // Every booking gets the date ZahlungAm, the invoice number normalized the same way as
            // in ProcessRemAdv, the customer's FinDebnr as account and side H. Callers then set
            // Gegenkonto and Betrag.
            var buchung = new Datev.XmlBuchung
            {
                Datum = ZahlungAm,
                Beleg1 = rgn.FactNr,
            };
            buchung.Beleg1 = buchung.Beleg1.Replace('-', ' ').Trim();
            buchung.Konto = rgn.FinDebnr;
            buchung.Bemerkung = rgn.DebNaam + " " + zweck;
            buchung.SollHabenKennzeichen = "H";

            return buchung;
        }

        #region ----------------- Properties -----------------

        public GlobalPages.MyBackgroundWorkerPage.eAction BackgroundAction 
        { 
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        public CustomPages.Bralatra.PageDatevFactoring Parent 
        { 
            get => _parent;
            set => SetProperty(ref _parent, value);
        }


        public DateTime ZahlungAm 
        { 
            get => _zahlungAm;
            set => SetProperty(ref _zahlungAm, value);
        }
        public ModelRechnungenKunden Rechnungen 
        { 
            get => _rechnungen;
            set => SetProperty(ref _rechnungen, value);
        }
        public RadObservableCollection<XmlRechnungKunde> TableRechnungen
        {
            get => _tableRechnungen;
            set => SetProperty(ref _tableRechnungen, value);
        }
        public RadObservableCollection<XmlRechnungKunde> TableZahlungen
        {
            get => _tableZahlungen;
            set => SetProperty(ref _tableZahlungen, value);
        }


        #endregion
    }
}
