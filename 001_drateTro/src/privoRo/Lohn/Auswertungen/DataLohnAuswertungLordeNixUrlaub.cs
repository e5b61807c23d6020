/*
 * Stores one row of a report made of integer keys, three texts, two dates and a set of decimal
 * figures, for binding to a view. Every value is a BindableBase property whose setter goes through
 * SetProperty, so views are notified when a value changes. Clear and CopyFrom both cover all
 * thirty-one properties: one resets them to zero, empty text or DateTime.MinValue, the other takes
 * them over from another instance. Nothing here computes one value from another, and there is no
 * snapshot or change tracking.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Auswertungen
{
    /// <summary>
    /// Has no snapshot or modified flag, so callers cannot ask an instance whether it was edited
    /// since it was filled.
    /// </summary>
    public class DataLohnAuswertungLordeNixUrlaub : BindableBase
    {
        /// <summary>
        /// Integer keys of the row, all zero after Clear.
        /// </summary>
        int internetMandantMitarbeiterMonatLfdNr;
        int fkMandantLfdNr;
        int fkInternetMandantMitarbeiterLfdNr;
        /// <summary>
        /// The dates are non-nullable DateTime, so an unset date is represented by the
        /// DateTime.MinValue that Clear assigns and cannot be told apart from a real MinValue.
        /// </summary>
        DateTime eintritt;
        DateTime austritt;
        int mitarbeiternummer;
        string kurzname;
        
        string kostenstelle;
        
        string entlohnung;
       
        /// <summary>
        /// Decimal keeps fractional figures such as 0.5 exact. None of these is derived from the
        /// others in this class, so changing UrlaubJahrZugang does not update UrlaubJahrEnde.
        /// </summary>
        decimal urlaubJahrBeginn;
        decimal urlaubJahrZugang;
        decimal urlaubJahrAbgang;
        decimal urlaubJahrSonderurlaub;
        decimal urlaubJahrEnde;
        decimal urlaubKalenderjahr;
        decimal urlaubJahrAnteilig;
        decimal urlaubVorjahrBeginn;
        decimal urlaubVorjahrAbgang;
        decimal urlaubVorjahrEnde;
        decimal urlaubBewertungEinheit;
        decimal urlaubBewertungEinheitVormonat;
        
        
        /// <summary>
        /// Four values for the current year and four with the Vorjahr prefix; each is stored
        /// independently and none is a sum of the others here.
        /// </summary>
        decimal rueckstellung;
        decimal rueckstellungAbgang;
        decimal rueckstellungVormonat;
        decimal rueckstellungZugang;

        decimal rueckstellungVorjahr;
        decimal rueckstellungVorjahrAbgang;
        decimal rueckstellungVorjahrVormonat;
        decimal rueckstellungVorjahrZugang;


        decimal urlaubBewertungEinheitManuell;

        /// <summary>
        /// No decimal field has a sign or range check, so negative values are stored as given.
        /// </summary>
        decimal urlaubstageNegativ;


        /// <summary>
        /// Calling Clear here makes a new instance identical to a cleared one: empty strings rather
        /// than null, and both dates at DateTime.MinValue.
        /// </summary>
        public DataLohnAuswertungLordeNixUrlaub()
        {
            Clear();
        }

        /// <summary>
        /// Resets through the property setters, so changed values raise notifications. Because all
        /// thirty-one properties are set, a reused instance keeps nothing from the previous row.
        /// </summary>
        public void Clear()
        {
            InternetMandantMitarbeiterMonatLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Kostenstelle = "";
            Kurzname = "";
            Entlohnung = "";
            // DateTime.MinValue is also the default of DateTime, so a fresh field and a cleared
            // one hold the same value.
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            Mitarbeiternummer = 0;
            Rueckstellung = 0;
            RueckstellungVormonat = 0;
            RueckstellungZugang = 0;
            RueckstellungAbgang = 0;
            RueckstellungVorjahr = 0;
            RueckstellungVorjahrVormonat = 0;
            RueckstellungVorjahrZugang = 0;
            RueckstellungVorjahrAbgang = 0;
            UrlaubBewertungEinheitManuell = 0;
            UrlaubBewertungEinheit = 0;
            UrlaubBewertungEinheitVormonat = 0;
            UrlaubKalenderjahr = 0;
            UrlaubJahrAnteilig = 0;
            UrlaubJahrAbgang = 0;
            UrlaubJahrBeginn = 0;
            UrlaubJahrEnde = 0;
            UrlaubJahrSonderurlaub = 0;
            UrlaubJahrZugang = 0;
            UrlaubVorjahrAbgang = 0;
            UrlaubVorjahrBeginn = 0;
            UrlaubVorjahrEnde = 0;
            UrlaubstageNegativ = 0;
        }

        /// <summary>
        /// Copies every property from source. The list matches Clear one to one, so a new property
        /// must be added to the field list, to Clear and here.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungLordeNixUrlaub source)
        {
            // A null source clears the row instead of throwing, so CopyFrom(null) behaves like
            // Clear().
            if (source == null)
            {
                Clear();
                return;
            }

            // Assignments go through the setters, so only properties where SetProperty finds a
            // difference raise notifications. Strings are immutable, so sharing the same instances
            // with source has no side effect.
            InternetMandantMitarbeiterMonatLfdNr = source.InternetMandantMitarbeiterMonatLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Kostenstelle = source.Kostenstelle;
            Kurzname = source.Kurzname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Entlohnung = source.Entlohnung;
            // DateTime is a value type, so the dates are copied rather than shared.
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            Rueckstellung = source.Rueckstellung;
            RueckstellungVormonat = source.RueckstellungVormonat;
            RueckstellungZugang = source.RueckstellungZugang;
            RueckstellungAbgang = source.RueckstellungAbgang;
            RueckstellungVorjahr = source.RueckstellungVorjahr;
            RueckstellungVorjahrVormonat = source.RueckstellungVorjahrVormonat;
            RueckstellungVorjahrZugang = source.RueckstellungVorjahrZugang;
            RueckstellungVorjahrAbgang = source.RueckstellungVorjahrAbgang;
            UrlaubBewertungEinheitManuell = source.UrlaubBewertungEinheitManuell;
            UrlaubBewertungEinheitVormonat = source.UrlaubBewertungEinheitVormonat;
            UrlaubKalenderjahr = source.UrlaubKalenderjahr;
            UrlaubJahrAnteilig = source.UrlaubJahrAnteilig;
            UrlaubBewertungEinheit = source.UrlaubBewertungEinheit;
            UrlaubJahrAbgang = source.UrlaubJahrAbgang;
            UrlaubJahrBeginn = source.UrlaubJahrBeginn;
            UrlaubJahrEnde = source.UrlaubJahrEnde;
            UrlaubJahrSonderurlaub = source.UrlaubJahrSonderurlaub;
            UrlaubJahrZugang = source.UrlaubJahrZugang;
            UrlaubVorjahrAbgang = source.UrlaubVorjahrAbgang;
            UrlaubVorjahrBeginn = source.UrlaubVorjahrBeginn;
            UrlaubVorjahrEnde = source.UrlaubVorjahrEnde;
            UrlaubstageNegativ = source.UrlaubstageNegativ;
        }

        /// <summary>
        /// Like every property below, the setter delegates to SetProperty and raises no further
        /// notification, since no computed property depends on these values.
        /// </summary>
        public int InternetMandantMitarbeiterMonatLfdNr
        {
            get { return internetMandantMitarbeiterMonatLfdNr; }
            set { SetProperty(ref internetMandantMitarbeiterMonatLfdNr, value, nameof(InternetMandantMitarbeiterMonatLfdNr)); }
        }

        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value, nameof(FkMandantLfdNr)); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref fkInternetMandantMitarbeiterLfdNr, value, nameof(FkInternetMandantMitarbeiterLfdNr)); }
        }
        public DateTime Eintritt
        {
            get { return eintritt; }
            set { SetProperty(ref eintritt, value, nameof(Eintritt)); }
        }

        /// <summary>
        /// No ordering check against Eintritt exists; either date can be set on its own.
        /// </summary>
        public DateTime Austritt
        {
            get { return austritt; }
            set { SetProperty(ref austritt, value, nameof(Austritt)); }
        }

        public int Mitarbeiternummer
        {
            get { return mitarbeiternummer; }
            set { SetProperty(ref mitarbeiternummer, value, nameof(Mitarbeiternummer)); }
        }

        public string Kurzname
        {
            get { return kurzname; }
            set { SetProperty(ref kurzname, value, nameof(Kurzname)); }
        }

        public string Kostenstelle
        {
            get { return kostenstelle; }
            set { SetProperty(ref kostenstelle, value, nameof(Kostenstelle)); }
        }
        public string Entlohnung
        {
            get { return entlohnung; }
            set { SetProperty(ref entlohnung, value, nameof(Entlohnung)); }
        }

        /// <summary>
        /// Figures are set one at a time and none is recalculated, so whoever fills the row must
        /// supply every value itself.
        /// </summary>
        public decimal UrlaubJahrBeginn
        {
            get { return urlaubJahrBeginn; }
            set { SetProperty(ref urlaubJahrBeginn, value, nameof(UrlaubJahrBeginn)); }
        }

        public decimal UrlaubJahrZugang
        {
            get { return urlaubJahrZugang; }
            set { SetProperty(ref urlaubJahrZugang, value, nameof(UrlaubJahrZugang)); }
        }

        public decimal UrlaubJahrAbgang
        {
            get { return urlaubJahrAbgang; }
            set { SetProperty(ref urlaubJahrAbgang, value, nameof(UrlaubJahrAbgang)); }
        }

        public decimal UrlaubJahrSonderurlaub
        {
            get { return urlaubJahrSonderurlaub; }
            set { SetProperty(ref urlaubJahrSonderurlaub, value, nameof(UrlaubJahrSonderurlaub)); }
        }

        public decimal UrlaubJahrEnde
        {
            get { return urlaubJahrEnde; }
            set { SetProperty(ref urlaubJahrEnde, value, nameof(UrlaubJahrEnde)); }
        }

        public decimal UrlaubKalenderjahr
        {
            get { return urlaubKalenderjahr; }
            set { SetProperty(ref urlaubKalenderjahr, value, nameof(UrlaubKalenderjahr)); }
        }

        public decimal UrlaubJahrAnteilig
        {
            get { return urlaubJahrAnteilig; }
            set { SetProperty(ref urlaubJahrAnteilig, value, nameof(UrlaubJahrAnteilig)); }
        }

        public decimal UrlaubVorjahrBeginn
        {
            get { return urlaubVorjahrBeginn; }
            set { SetProperty(ref urlaubVorjahrBeginn, value, nameof(UrlaubVorjahrBeginn)); }
        }

        public decimal UrlaubVorjahrAbgang
        {
            get { return urlaubVorjahrAbgang; }
            set { SetProperty(ref urlaubVorjahrAbgang, value, nameof(UrlaubVorjahrAbgang)); }
        }

        public decimal UrlaubVorjahrEnde
        {
            get { return urlaubVorjahrEnde; }
            set { SetProperty(ref urlaubVorjahrEnde, value, nameof(UrlaubVorjahrEnde)); }
        }

        public decimal UrlaubBewertungEinheit
        {
            get { return urlaubBewertungEinheit; }
            set { SetProperty(ref urlaubBewertungEinheit, value, nameof(UrlaubBewertungEinheit)); }
        }

        public decimal UrlaubBewertungEinheitVormonat
        {
            get { return urlaubBewertungEinheitVormonat; }
            set { SetProperty(ref urlaubBewertungEinheitVormonat, value, nameof(UrlaubBewertungEinheitVormonat)); }
        }

        /// <summary>
        /// The Rueckstellung values follow the same pattern: plain storage with notification, and
        /// no rounding or scaling.
        /// </summary>
        public decimal Rueckstellung
        {
            get { return rueckstellung; }
            set { SetProperty(ref rueckstellung, value, nameof(Rueckstellung)); }
        }
        public decimal RueckstellungAbgang
        {
            get { return rueckstellungAbgang; }
            set { SetProperty(ref rueckstellungAbgang, value, nameof(RueckstellungAbgang)); }
        }

        public decimal RueckstellungVormonat
        {
            get { return rueckstellungVormonat; }
            set { SetProperty(ref rueckstellungVormonat, value, nameof(RueckstellungVormonat)); }
        }

        public decimal RueckstellungZugang
        {
            get { return rueckstellungZugang; }
            set { SetProperty(ref rueckstellungZugang, value, nameof(RueckstellungZugang)); }
        }
        public decimal RueckstellungVorjahr
        {
            get { return rueckstellungVorjahr; }
            set { SetProperty(ref rueckstellungVorjahr, value, nameof(RueckstellungVorjahr)); }
        }
        public decimal RueckstellungVorjahrAbgang
        {
            get { return rueckstellungVorjahrAbgang; }
            set { SetProperty(ref rueckstellungVorjahrAbgang, value, nameof(RueckstellungVorjahrAbgang)); }
        }

        public decimal RueckstellungVorjahrVormonat
        {
            get { return rueckstellungVorjahrVormonat; }
            set { SetProperty(ref rueckstellungVorjahrVormonat, value, nameof(RueckstellungVorjahrVormonat)); }
        }

        public decimal RueckstellungVorjahrZugang
        {
            get { return rueckstellungVorjahrZugang; }
            set { SetProperty(ref rueckstellungVorjahrZugang, value, nameof(RueckstellungVorjahrZugang)); }
        }


        /// <summary>
        /// Stored next to UrlaubBewertungEinheit and copied by CopyFrom, but nothing in this class
        /// makes one override the other.
        /// </summary>
        public decimal UrlaubBewertungEinheitManuell
        {
            get { return urlaubBewertungEinheitManuell; }
            set { SetProperty(ref urlaubBewertungEinheitManuell, value, nameof(UrlaubBewertungEinheitManuell)); }
        }


        /// <summary>
        /// Last of the thirty-one properties; like the others it is reset in Clear and copied in
        /// CopyFrom.
        /// </summary>
        public decimal UrlaubstageNegativ
        {
            get { return urlaubstageNegativ; }
            set { SetProperty(ref urlaubstageNegativ, value, nameof(UrlaubstageNegativ)); }
        }



    }
}
