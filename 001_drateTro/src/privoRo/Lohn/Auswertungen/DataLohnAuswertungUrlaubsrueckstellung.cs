/*
 * Holds one result row of the Urlaubsrueckstellung evaluation: three LfdNr keys, employee number
 * and name, Eintritt and Austritt, a Gruppierung text and Kost1, and a set of decimal vacation
 * figures in days plus one amount in euros. Every property has a private backing field and a
 * setter that goes through SetProperty of Global.BindableBase. Clear, which the constructor runs,
 * sets strings to "", dates to DateTime.MinValue and every number to zero. CopyFrom copies each
 * property one to one, and its list overload takes the first element or clears on a null or empty
 * list. A new property has to be added to Clear and to CopyFrom as well, or cleared and copied
 * rows keep old or default values.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungUrlaubsrueckstellung : Global.BindableBase
    {
        /// <summary>
        /// A new row starts in the same state as one cleared by Clear or copied from a null source.
        /// </summary>
        public DataLohnAuswertungUrlaubsrueckstellung()
        {
            //Konstruktor
            Clear();
        }

        public void Clear()
        {
            // The three LfdNr keys go to 0 with everything else; nothing in this class checks
            // them, so 0 is simply the cleared value.
            InternetMandantMitarbeiterMonatLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Mitarbeiternummer = 0;
            Vorname = "";
            Familienname = "";
            // Both dates are set to DateTime.MinValue because a DateTime cannot be null; code that
            // looks for an unset Austritt on a cleared row has to compare against MinValue.
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            // Gruppierung here is a string, while the settings class has an eGruppierung enum of
            // the same name; nothing in this class links the two.
            Gruppierung = "";
            Kost1 = "";
            // The day counts are decimal, so fractional values such as 12.5 days are kept exactly.
            Resturlaub = decimal.Zero;
            UrlaubBemessungsgrundlageBruttoMonat = decimal.Zero;
            UrlaubGenommen = decimal.Zero;
            UrlaubVorjahrBeginn = decimal.Zero;
            UrlaubVorjahrAenderung = decimal.Zero;
            UrlaubVorjahrEnde = decimal.Zero;
            UrlaubJahrBeginn = decimal.Zero;
            UrlaubJahrAenderung = decimal.Zero;
            UrlaubJahrEnde = decimal.Zero;
            UrlaubBewertungEinheit = decimal.Zero;
            UrlaubsanspruchTageVollesJahr = decimal.Zero;
            UrlaubsanspruchVorKorrektur = decimal.Zero;
            UrlaubsrueckstellungSummeTage = decimal.Zero;
            UrlaubsrueckstellungJahrTage = decimal.Zero;
            UrlaubsrueckstellungVorjahrTage = decimal.Zero;
            // UrlaubsrueckstellungJahrEuro is the only amount in euros among these fields; the
            // others hold days or base amounts.
            UrlaubsrueckstellungJahrEuro = decimal.Zero;
        }

        public void CopyFrom(DataLohnAuswertungUrlaubsrueckstellung source)
        {
            // A null source clears the row instead of throwing.
            if (source == null) { Clear(); return; }

            // Every value is copied as it is, with no calculation, so totals such as
            // UrlaubsrueckstellungSummeTage are taken from the source rather than recomputed.
            InternetMandantMitarbeiterMonatLfdNr = source.InternetMandantMitarbeiterMonatLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Vorname = source.Vorname;
            Familienname = source.Familienname;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            Gruppierung = source.Gruppierung;
            Kost1 = source.Kost1;
            Resturlaub = source.Resturlaub;
            UrlaubBemessungsgrundlageBruttoMonat = source.UrlaubBemessungsgrundlageBruttoMonat;
            UrlaubGenommen = source.UrlaubGenommen;
            UrlaubVorjahrBeginn = source.UrlaubVorjahrBeginn;
            UrlaubVorjahrAenderung = source.UrlaubVorjahrAenderung;
            UrlaubVorjahrEnde = source.UrlaubVorjahrEnde;
            UrlaubJahrBeginn = source.UrlaubJahrBeginn;
            UrlaubJahrAenderung = source.UrlaubJahrAenderung;
            UrlaubJahrEnde = source.UrlaubJahrEnde;
            UrlaubBewertungEinheit = source.UrlaubBewertungEinheit;
            UrlaubsanspruchTageVollesJahr = source.UrlaubsanspruchTageVollesJahr;
            UrlaubsanspruchVorKorrektur = source.UrlaubsanspruchVorKorrektur;
            UrlaubsrueckstellungSummeTage = source.UrlaubsrueckstellungSummeTage;
            UrlaubsrueckstellungJahrTage = source.UrlaubsrueckstellungJahrTage;
            UrlaubsrueckstellungVorjahrTage = source.UrlaubsrueckstellungVorjahrTage;
            UrlaubsrueckstellungJahrEuro = source.UrlaubsrueckstellungJahrEuro;
        }

        public void CopyFrom(List<DataLohnAuswertungUrlaubsrueckstellung> liste)
        {
            // Only the first element is copied; a list with several rows leaves the rest unused,
            // and a null or empty list clears this row.
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// These three ints are the row's keys; like every other field, they change only through
        /// this setter, Clear or CopyFrom.
        /// </summary>
        private int _internetMandantMitarbeiterMonatLfdNr;
        public int InternetMandantMitarbeiterMonatLfdNr
        {
            get { return _internetMandantMitarbeiterMonatLfdNr; }
            set { SetProperty(ref _internetMandantMitarbeiterMonatLfdNr, value, nameof(InternetMandantMitarbeiterMonatLfdNr)); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value, nameof(FkMandantLfdNr)); }
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value, nameof(FkInternetMandantMitarbeiterLfdNr)); }
        }

        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value, nameof(Mitarbeiternummer)); }
        }

        private string _familienname = "";
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty(ref _familienname, value, nameof(Familienname)); }
        }

        private string _vorname = "";
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref _vorname, value, nameof(Vorname)); }
        }

        /// <summary>
        /// Eintritt and Austritt are kept as plain DateTime values; this class does not check that
        /// Austritt comes after Eintritt.
        /// </summary>
        private DateTime _eintritt;
        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value, nameof(Eintritt)); }
        }

        private DateTime _austritt;
        public DateTime Austritt
        {
            get { return _austritt; }
            set { SetProperty(ref _austritt, value, nameof(Austritt)); }
        }

        private string _gruppierung = "";
        public string Gruppierung
        {
            get { return _gruppierung; }
            set { SetProperty(ref _gruppierung, value, nameof(Gruppierung)); }
        }

        private string _kost1 = "";
        public string Kost1
        {
            get { return _kost1; }
            set { SetProperty(ref _kost1, value, nameof(Kost1)); }
        }

        /// <summary>
        /// UrlaubBemessungsgrundlageBruttoMonat is stored as given; this class does no arithmetic
        /// on it or on any other figure.
        /// </summary>
        private decimal _urlaubBemessungsgrundlageBruttoMonat;
        public decimal UrlaubBemessungsgrundlageBruttoMonat
        {
            get { return _urlaubBemessungsgrundlageBruttoMonat; }
            set { SetProperty(ref _urlaubBemessungsgrundlageBruttoMonat, value, nameof(UrlaubBemessungsgrundlageBruttoMonat)); }
        }

        private decimal _resturlaub;
        public decimal Resturlaub
        {
            get { return _resturlaub; }
            set { SetProperty(ref _resturlaub, value, nameof(Resturlaub)); }
        }

        private decimal _urlaubGenommen;
        public decimal UrlaubGenommen
        {
            get { return _urlaubGenommen; }
            set { SetProperty(ref _urlaubGenommen, value, nameof(UrlaubGenommen)); }
        }

        /// <summary>
        /// Beginn, Aenderung and Ende for Vorjahr and Jahr are six separate fields; nothing here
        /// derives Ende from Beginn and Aenderung, so whoever fills the row sets all six.
        /// </summary>
        private decimal _urlaubVorjahrBeginn;
        public decimal UrlaubVorjahrBeginn
        {
            get { return _urlaubVorjahrBeginn; }
            set { SetProperty(ref _urlaubVorjahrBeginn, value, nameof(UrlaubVorjahrBeginn)); }
        }

        private decimal _urlaubVorjahrAenderung;
        public decimal UrlaubVorjahrAenderung
        {
            get { return _urlaubVorjahrAenderung; }
            set { SetProperty(ref _urlaubVorjahrAenderung, value, nameof(UrlaubVorjahrAenderung)); }
        }

        private decimal _urlaubVorjahrEnde;
        public decimal UrlaubVorjahrEnde
        {
            get { return _urlaubVorjahrEnde; }
            set { SetProperty(ref _urlaubVorjahrEnde, value, nameof(UrlaubVorjahrEnde)); }
        }

        private decimal _urlaubJahrBeginn;
        public decimal UrlaubJahrBeginn
        {
            get { return _urlaubJahrBeginn; }
            set { SetProperty(ref _urlaubJahrBeginn, value, nameof(UrlaubJahrBeginn)); }
        }

        private decimal _urlaubJahrAenderung;
        public decimal UrlaubJahrAenderung
        {
            get { return _urlaubJahrAenderung; }
            set { SetProperty(ref _urlaubJahrAenderung, value, nameof(UrlaubJahrAenderung)); }
        }

        private decimal _urlaubJahrEnde;
        public decimal UrlaubJahrEnde
        {
            get { return _urlaubJahrEnde; }
            set { SetProperty(ref _urlaubJahrEnde, value, nameof(UrlaubJahrEnde)); }
        }

        private decimal _urlaubBewertungEinheit;
        public decimal UrlaubBewertungEinheit
        {
            get { return _urlaubBewertungEinheit; }
            set { SetProperty(ref _urlaubBewertungEinheit, value, nameof(UrlaubBewertungEinheit)); }
        }

        /// <summary>
        /// UrlaubsanspruchTageVollesJahr and UrlaubsanspruchVorKorrektur are independent values,
        /// and neither is adjusted when the other changes.
        /// </summary>
        private decimal _urlaubsanspruchTageVollesJahr;
        public decimal UrlaubsanspruchTageVollesJahr
        {
            get { return _urlaubsanspruchTageVollesJahr; }
            set { SetProperty(ref _urlaubsanspruchTageVollesJahr, value, nameof(UrlaubsanspruchTageVollesJahr)); }
        }

        private decimal _urlaubsanspruchVorKorrektur;
        public decimal UrlaubsanspruchVorKorrektur
        {
            get { return _urlaubsanspruchVorKorrektur; }
            set { SetProperty(ref _urlaubsanspruchVorKorrektur, value, nameof(UrlaubsanspruchVorKorrektur)); }
        }

        /// <summary>
        /// UrlaubsrueckstellungJahrTage, UrlaubsrueckstellungVorjahrTage and
        /// UrlaubsrueckstellungSummeTage are not kept in step by this class. With 10 and 4 set
        /// here, SummeTage stays at whatever was assigned, not 14, unless the filling code sets it.
        /// </summary>
        private decimal _urlaubsrueckstellungJahrTage;
        public decimal UrlaubsrueckstellungJahrTage
        {
            get { return _urlaubsrueckstellungJahrTage; }
            set { SetProperty(ref _urlaubsrueckstellungJahrTage, value, nameof(UrlaubsrueckstellungJahrTage)); }
        }

        private decimal _urlaubsrueckstellungVorjahrTage;
        public decimal UrlaubsrueckstellungVorjahrTage
        {
            get { return _urlaubsrueckstellungVorjahrTage; }
            set { SetProperty(ref _urlaubsrueckstellungVorjahrTage, value, nameof(UrlaubsrueckstellungVorjahrTage)); }
        }

        private decimal _urlaubsrueckstellungSummeTage;
        public decimal UrlaubsrueckstellungSummeTage
        {
            get { return _urlaubsrueckstellungSummeTage; }
            set { SetProperty(ref _urlaubsrueckstellungSummeTage, value, nameof(UrlaubsrueckstellungSummeTage)); }
        }

        /// <summary>
        /// The euro figure is a decimal like the others, so amounts keep exact cent values through
        /// Clear and CopyFrom.
        /// </summary>
        private decimal _urlaubsrueckstellungJahrEuro;
        public decimal UrlaubsrueckstellungJahrEuro
        {
            get { return _urlaubsrueckstellungJahrEuro; }
            set { SetProperty(ref _urlaubsrueckstellungJahrEuro, value, nameof(UrlaubsrueckstellungJahrEuro)); }
        }
    }
}
