/*
 * Flat, bindable row for a Lohnarten export. It holds employee identity, group and department
 * data, two individual groupings, an assignment month, and one Lohnart with its hours, pieces and
 * amount. There is no Clear or CopyFrom: the constructor alone sets the start values, all through
 * the property setters. The class also implements ITableLohnGruppierung.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn
{
    public class DataLohnExportLohnarten : BindableBase, ITableLohnGruppierung
    {
        // Export Lohnarten
        private int mitarbeiternummer;
        private string familienname;
        private string vorname;
        /// <summary>
        /// BetrieblichePersonalnummer is a string while Mitarbeiternummer is an int, so the two
        /// numbers are held in different forms.
        /// </summary>
        private string betrieblichePersonalnummer;
        private int mitarbeitergruppennnummer;
        private string mitarbeitergruppe;
        /// <summary>
        /// Abteilungsnummer is stored as text, so a value such as 007 keeps its leading zeros,
        /// unlike the int group numbers.
        /// </summary>
        private string abteilungsnummer;
        private string abteilung;
        /// <summary>
        /// These are two parallel free groupings, each with a text and an int number. Index 1 and
        /// index 2 are independent of each other.
        /// </summary>
        private string individuelleGruppenbezeichnung1;
        private string individuelleGruppenbezeichnung2;
        private int individuelleGruppennummer1;
        private int individuelleGruppennummer2;
        private DateTime zuordnungsmonat;
        private int lohnartNummer;
        private string lohnartBezeichnungDeutsch;
        private string lohnartBezeichnungEnglisch;
        /// <summary>
        /// Hours, pieces and amount are decimals, so fractional values such as 7.5 hours or 12.34
        /// are kept exactly in base ten.
        /// </summary>
        private decimal lohnartStunden;
        private decimal lohnartStueck;
        private decimal lohnartBetrag;

        /// <summary>
        /// Each property is assigned through its setter, so the constructor goes through
        /// SetProperty just like later updates.
        /// </summary>
        public DataLohnExportLohnarten()
        {
            Mitarbeiternummer = 0;
            Familienname = "";
            Vorname = "";
            BetrieblichePersonalnummer = "";
            Mitarbeitergruppennnummer = 0;
            Mitarbeitergruppe = "";
            Abteilungsnummer = "";
            Abteilung = "";
            IndividuelleGruppenbezeichnung1 = "";
            IndividuelleGruppenbezeichnung2 = "";
            IndividuelleGruppennummer1 = 0;
            IndividuelleGruppennummer2 = 0;
            // DateTime.MinValue stands for no month set. A check for a real month must compare
            // against it, not against null, since DateTime cannot be null.
            Zuordnungsmonat = DateTime.MinValue;
            LohnartNummer = 0;
            LohnartBezeichnungDeutsch = "";
            LohnartBezeichnungEnglisch = "";
            // The decimal properties start at 0, so a row without bookings reads as zero hours,
            // zero pieces and zero amount.
            LohnartStunden = 0;
            LohnartStueck = 0;
            LohnartBetrag = 0;
        }

        public int Mitarbeiternummer
        {
            get => mitarbeiternummer;
            set => SetProperty(ref mitarbeiternummer, value);
        }

        public string Familienname
        {
            get => familienname;
            set => SetProperty(ref familienname, value);
        }

        public string Vorname
        {
            get => vorname;
            set => SetProperty(ref vorname, value);
        }

        public string BetrieblichePersonalnummer
        {
            get => betrieblichePersonalnummer;
            set => SetProperty(ref betrieblichePersonalnummer, value);
        }

        /// <summary>
        /// The property name keeps the triple n of its field. Bindings and serialized names refer
        /// to this spelling.
        /// </summary>
        public int Mitarbeitergruppennnummer
        {
            get => mitarbeitergruppennnummer;
            set => SetProperty(ref mitarbeitergruppennnummer, value);
        }

        public string Mitarbeitergruppe
        {
            get => mitarbeitergruppe;
            set => SetProperty(ref mitarbeitergruppe, value);
        }

        public string Abteilungsnummer
        {
            get => abteilungsnummer;
            set => SetProperty(ref abteilungsnummer, value);
        }

        public string Abteilung
        {
            get => abteilung;
            set => SetProperty(ref abteilung, value);
        }

        public string IndividuelleGruppenbezeichnung1
        {
            get => individuelleGruppenbezeichnung1;
            set => SetProperty(ref individuelleGruppenbezeichnung1, value);
        }

        public string IndividuelleGruppenbezeichnung2
        {
            get => individuelleGruppenbezeichnung2;
            set => SetProperty(ref individuelleGruppenbezeichnung2, value);
        }

        public int IndividuelleGruppennummer1
        {
            get => individuelleGruppennummer1;
            set => SetProperty(ref individuelleGruppennummer1, value);
        }

        public int IndividuelleGruppennummer2
        {
            get => individuelleGruppennummer2;
            set => SetProperty(ref individuelleGruppennummer2, value);
        }

        /// <summary>
        /// The value is stored as given; no normalisation to the first of the month happens here.
        /// </summary>
        public DateTime Zuordnungsmonat
        {
            get => zuordnungsmonat;
            set => SetProperty(ref zuordnungsmonat, value);
        }

        public int LohnartNummer
        {
            get => lohnartNummer;
            set => SetProperty(ref lohnartNummer, value);
        }

        public string LohnartBezeichnungDeutsch
        {
            get => lohnartBezeichnungDeutsch;
            set => SetProperty(ref lohnartBezeichnungDeutsch, value);
        }

        public string LohnartBezeichnungEnglisch
        {
            get => lohnartBezeichnungEnglisch;
            set => SetProperty(ref lohnartBezeichnungEnglisch, value);
        }

        public decimal LohnartStunden
        {
            get => lohnartStunden;
            set => SetProperty(ref lohnartStunden, value);
        }

        public decimal LohnartStueck
        {
            get => lohnartStueck;
            set => SetProperty(ref lohnartStueck, value);
        }

        public decimal LohnartBetrag
        {
            get => lohnartBetrag;
            set => SetProperty(ref lohnartBetrag, value);
        }

    }
}
