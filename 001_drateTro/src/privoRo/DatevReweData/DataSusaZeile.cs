/*
 * Holds one account row: a number and name, an alternative Überleitung number and name, a Kost1
 * key, and Soll and Haben amounts for EB, M-VZ and J-VZ, each for the current year and the
 * Vorjahr. Read-only properties derive balances and deltas from these twelve amounts.
 * NummerDisplay and NameDisplay pick either the Nummer/Name pair or the Überleitung pair,
 * depending on IsUseUeberleitung. Every setter goes through SetProperty and, only when that call
 * returns true, raises notifications for the derived properties that read the field, so bound
 * views refresh the computed columns too. Journal bookings can be attached in two lists, one of
 * which Json.NET skips.
 */
using System.Collections.Generic;
using privoRo.Fibu;
using privoRo.Dms;

namespace privoRo.DatevReweData
{
    /// <summary>
    /// Derives from Global.BindableBase, whose SetProperty and OnPropertyChanged every setter below
    /// relies on. DataAggregationZeile builds on this row type.
    /// </summary>
    public class DataSusaZeile : Global.BindableBase
	{
        #region Fields

        /// <summary>
        /// The account number and name as stored; the Überleitung pair below is an alternative that
        /// only the display properties switch to.
        /// </summary>
        private int nummer;
        private string name;
        private int nummerUeberleitung;
        private string nameUeberleitung;
        private bool isUseUeberleitung;

        /// <summary>
        /// Cost centre key of the row. Its setter raises no extra notifications because no derived
        /// property here reads it.
        /// </summary>
        private string kost1;

        /// <summary>
        /// The twelve amounts form three groups, EB, M-VZ and J-VZ. Each group has Soll and Haben
        /// for the current year and for the Vorjahr. Every derived balance below is Soll minus
        /// Haben of one or more of these groups.
        /// </summary>
        private decimal eBSoll;
        private decimal eBHaben;
        private decimal eBSollVorjahr;
        private decimal eBHabenVorjahr;

        private decimal mVZSoll;
        private decimal mVZHaben;
        private decimal mVZSollVorjahr;
        private decimal mVZHabenVorjahr;

        private decimal jVZSoll;
        private decimal jVZHaben;
        private decimal jVZSollVorjahr;
        private decimal jVZHabenVorjahr;

        #endregion

        #region Constructors

		/// <summary>
		/// Assigns every field through its property rather than directly, so each setter's
		/// notification logic runs as well. A new row starts with empty strings, zero amounts and
		/// Überleitung switched off.
		/// </summary>
		public DataSusaZeile() : base()
		{
            Name = "";
            Nummer = 0;
            NameUeberleitung = "";
            NummerUeberleitung = 0;

            EBSoll = decimal.Zero;
            EBHaben = decimal.Zero;
            EBSollVorjahr = decimal.Zero;
            EBHabenVorjahr = decimal.Zero;

            MVZSoll = decimal.Zero;
            MVZHaben = decimal.Zero;
            MVZSollVorjahr = decimal.Zero;
            MVZHabenVorjahr = decimal.Zero;

            JVZSoll = decimal.Zero;
            JVZHaben = decimal.Zero;
            JVZSollVorjahr = decimal.Zero;
            JVZHabenVorjahr = decimal.Zero;
            Kost1 = "";
            IsUseUeberleitung = false;
            // Both journal lists start as null, not empty, so readers must check for null before
            // iterating over them.
            Journalbuchungen = null;
            this.JournalbuchungenInternal = null;
        }

		#endregion

        #region Komfortfunktionen

        /// <summary>
        /// Die Kontonummer die zu verwenden ist (je nach Überleitungsparameter)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int NummerDisplay
        {
            // Returns NummerUeberleitung whenever IsUseUeberleitung is true, with no fallback, so
            // an Überleitung number of 0 is shown as 0. The Nummer, NummerUeberleitung and
            // IsUseUeberleitung setters raise NummerDisplay so that bindings follow.
            get 
            {
                if (this.IsUseUeberleitung)
                {
                    return this.NummerUeberleitung;
                }
                else
                {
                    return this.Nummer;
                }
            }
            set { }
        }  
        
        /// <summary>
        /// Der Kontoname der zu verwenden ist (je nach Überleitungsparameter)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string NameDisplay
        {
            // Unlike NummerDisplay, this falls back: if IsUseUeberleitung is on and
            // NameUeberleitung is null, empty or whitespace, Name is returned. For example, Name
            // "Miete" with NameUeberleitung " " yields "Miete".
            get 
            {
                if (this.IsUseUeberleitung)
                {
                    if(! string.IsNullOrWhiteSpace(this.NameUeberleitung))
                    {
                        return this.NameUeberleitung;
                    }
                    else
                    {
                        return this.Name;
                    }
                }
                else
                {
                    return this.Name;
                }
            }
        }       

        /// <summary>
        /// Saldo EB
        /// </summary>
        public decimal EBSaldo
        {
            get
            {
                // Positive when EB Soll exceeds EB Haben and negative the other way round; for
                // example, 500 Soll and 200 Haben give 300.
                return this.EBSoll - this.EBHaben;
            }
        }

        /// <summary>
        /// Saldo EB Vorjahr
        /// </summary>
        public decimal EBSaldoVorjahr
        {
            get
            {
                return this.EBSollVorjahr - this.EBHabenVorjahr;
            }
        }

        /// <summary>
        /// Saldo M-VZ
        /// </summary>
        public decimal MVZSaldo
        {
            get
            {
                return this.MVZSoll - this.MVZHaben;
            }
        }

        public decimal MVZSaldoVorjahr
        {
            get
            {
                return this.MVZSollVorjahr - this.MVZHabenVorjahr;
            }
        }

        public decimal MVZDelta
        {
            get
            {
                // This is the current-year M-VZ saldo minus the Vorjahr M-VZ saldo, written out in
                // one expression. For example, Soll 100, Haben 30, Vorjahr Soll 50 and Vorjahr
                // Haben 20 give 100 - 30 - 50 + 20 = 40, which is 70 minus 30.
                return this.MVZSoll - this.MVZHaben - this.MVZSollVorjahr + this.MVZHabenVorjahr;
            }
        }

        public decimal JVZSaldo
        {
            get
            {
                return this.JVZSoll - this.JVZHaben;
            }
        }

        public decimal JVZSaldoVorjahr
        {
            get
            {
                return this.JVZSollVorjahr - this.JVZHabenVorjahr;
            }
        }

        /// <summary>
        /// Anfangssaldo plus Bewegungen = Endsaldo
        /// </summary>
        public decimal Saldo
        {
            get
            {
                // Adds the EB amounts to the J-VZ amounts on each side and takes Soll minus Haben.
                // M-VZ is not included, which is why only the EB and J-VZ setters notify Saldo.
                // For example, EB Soll 1000, EB Haben 0, J-VZ Soll 200 and J-VZ Haben 500 give
                // 1200 - 500 = 700.
                return this.JVZSoll + this.EBSoll - this.JVZHaben - this.EBHaben;
            }
        }

        public decimal JVZDelta
        {
            get
            {
                // Follows the same pattern as MVZDelta for the J-VZ amounts, so it equals JVZSaldo
                // minus JVZSaldoVorjahr.
                return this.JVZSoll - this.JVZHaben - this.JVZSollVorjahr + this.JVZHabenVorjahr;
            }
        }

        public decimal SaldoVorjahr
        {
            get
            {
                // The Vorjahr counterpart of Saldo, built from the four Vorjahr EB and J-VZ
                // amounts and refreshed by their setters.
                return this.JVZSollVorjahr + this.EBSollVorjahr - this.JVZHabenVorjahr - this.EBHabenVorjahr;
            }
        }

        /// <summary>
        /// Bei der Datenanzeige ist die Datenzeilen-Farbe weiß, wenn alle Werte 0 sind
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsWerte0
        {
            get
            {
                // Compares absolute values with zero, so a single nonzero current-year amount of
                // either sign ends the check with false before any Vorjahr amount is looked at.
                if (   System.Math.Abs(this.EBSoll) > decimal.Zero
                    || System.Math.Abs(this.EBHaben) > decimal.Zero
                    || System.Math.Abs(this.MVZSoll) > decimal.Zero
                    || System.Math.Abs(this.MVZHaben) > decimal.Zero
                    || System.Math.Abs(this.JVZSoll) > decimal.Zero
                    || System.Math.Abs(this.JVZHaben) > decimal.Zero)
                {
                    return false;
                }
                // Vorjahr amounts count too: a row that is zero this year but carries any
                // prior-year value is not treated as all zero.
                if (  System.Math.Abs(this.EBSollVorjahr) > decimal.Zero
                    || System.Math.Abs(this.EBHabenVorjahr) > decimal.Zero
                    || System.Math.Abs(this.MVZSollVorjahr) > decimal.Zero
                    || System.Math.Abs(this.MVZHabenVorjahr) > decimal.Zero
                    || System.Math.Abs(this.JVZSollVorjahr) > decimal.Zero
                    || System.Math.Abs(this.JVZHabenVorjahr) > decimal.Zero)
                {
                    return false;
                }
                // Reached only when all twelve stored amounts are exactly zero. The derived
                // balances are not checked, but every one of them is then zero as well.
                return true;
            }
        }


        #endregion

        #region Properties

        public int Nummer
        {
            get
            {
                return this.nummer;
            }
            set
            {
                // The notification for NummerDisplay is raised only when SetProperty returns true;
                // every other setter in this class follows the same pattern for its dependents.
                if (this.SetProperty(ref this.nummer, value))
                {
                    this.OnPropertyChanged("NummerDisplay");
                }
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if (this.SetProperty(ref this.name, value))
                {
                    this.OnPropertyChanged("NameDisplay");
                }
            }
        }

        public int NummerUeberleitung
        {
            get
            {
                return this.nummerUeberleitung;
            }
            set
            {
                if (this.SetProperty(ref this.nummerUeberleitung, value))
                {
                    this.OnPropertyChanged("NummerDisplay");
                }
            }
        }

        public string NameUeberleitung
        {
            get
            {
                return this.nameUeberleitung;
            }
            set
            {
                if (this.SetProperty(ref this.nameUeberleitung, value))
                {
                    this.OnPropertyChanged("NameDisplay");
                }
            }
        }

        public bool IsUseUeberleitung
        {
            get
            {
                return this.isUseUeberleitung;
            }
            set
            {
                // Switching Überleitung changes the source of both display properties, so both
                // names are raised here. By contrast, each of the four Nummer and Name setters
                // raises only the one display property that reads it.
                if (this.SetProperty(ref this.isUseUeberleitung, value))
                {
                    this.OnPropertyChanged("NummerDisplay");
                    this.OnPropertyChanged("NameDisplay");
                }
            }
        }

        public string Kost1
        {
            get
            {
                return this.kost1;
            }
            set
            {
                this.SetProperty(ref this.kost1, value);
            }
        }

        public decimal EBSoll
        {
            get
            {
                return this.eBSoll;
            }
            set
            {
                // The EB setters refresh IsWerte0, the matching EB saldo and the overall Saldo.
                // Any new derived property that reads an amount must be added to that amount's
                // notification list, or bound views will keep showing the old value.
                if (this.SetProperty(ref this.eBSoll, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("EBSaldo");
                    this.OnPropertyChanged("Saldo");
                }
            }
        }

        public decimal EBHaben
        {
            get
            {
                return this.eBHaben;
            }
            set
            {
                if (this.SetProperty(ref this.eBHaben, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("EBSaldo");
                    this.OnPropertyChanged("Saldo");
                }
            }
        }

        public decimal EBSollVorjahr
        {
            get
            {
                return this.eBSollVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.eBSollVorjahr, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("EBSaldoVorjahr");
                    this.OnPropertyChanged("SaldoVorjahr");
                }
            }
        }

        public decimal EBHabenVorjahr
        {
            get
            {
                return this.eBHabenVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.eBHabenVorjahr, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("EBSaldoVorjahr");
                    this.OnPropertyChanged("SaldoVorjahr");
                }
            }
        }

        public decimal MVZSoll
        {
            get
            {
                return this.mVZSoll;
            }
            set
            {
                if (this.SetProperty(ref this.mVZSoll, value))
                {
                    // The M-VZ setters notify MVZDelta as well as their saldo, because the delta
                    // reads both the current-year and the Vorjahr M-VZ amounts.
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("MVZSaldo");
                    this.OnPropertyChanged("MVZDelta");
                }
            }
        }

        public decimal MVZHaben
        {
            get
            {
                return this.mVZHaben;
            }
            set
            {
                if (this.SetProperty(ref this.mVZHaben, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("MVZSaldo");
                    this.OnPropertyChanged("MVZDelta");
                }
            }
        }

        public decimal MVZSollVorjahr
        {
            get
            {
                return this.mVZSollVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.mVZSollVorjahr, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("MVZSaldoVorjahr");
                    this.OnPropertyChanged("MVZDelta");
                }
            }
        }

        public decimal MVZHabenVorjahr
        {
            get
            {
                return this.mVZHabenVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.mVZHabenVorjahr, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("MVZSaldoVorjahr");
                    this.OnPropertyChanged("MVZDelta");
                }
            }
        }

        public decimal JVZSoll
        {
            get
            {
                return this.jVZSoll;
            }
            set
            {
                if (this.SetProperty(ref this.jVZSoll, value))
                {
                    // The current-year J-VZ amounts feed three derived values, JVZSaldo, Saldo and
                    // JVZDelta, so all three are raised along with IsWerte0.
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("JVZSaldo");
                    this.OnPropertyChanged("Saldo");
                    this.OnPropertyChanged("JVZDelta");
                }
            }
        }

        public decimal JVZHaben
        {
            get
            {
                return this.jVZHaben;
            }
            set
            {
                if (this.SetProperty(ref this.jVZHaben, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("JVZSaldo");
                    this.OnPropertyChanged("Saldo");
                    this.OnPropertyChanged("JVZDelta");
                }
            }
        }

        public decimal JVZSollVorjahr
        {
            get
            {
                return this.jVZSollVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.jVZSollVorjahr, value))
                {
                    // The Vorjahr J-VZ amounts feed JVZSaldoVorjahr, SaldoVorjahr and JVZDelta,
                    // mirroring the current-year J-VZ setters.
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("JVZSaldoVorjahr");
                    this.OnPropertyChanged("SaldoVorjahr");
                    this.OnPropertyChanged("JVZDelta");
                }
            }
        }

        public decimal JVZHabenVorjahr
        {
            get
            {
                return this.jVZHabenVorjahr;
            }
            set
            {
                if (this.SetProperty(ref this.jVZHabenVorjahr, value))
                {
                    this.OnPropertyChanged("IsWerte0");
                    this.OnPropertyChanged("JVZSaldoVorjahr");
                    this.OnPropertyChanged("SaldoVorjahr");
                    this.OnPropertyChanged("JVZDelta");
                }
            }
        }

        /// <summary>
        /// Falls es Journalbuchungen (=Eigenbelege) zum dem Konto gibt
        /// </summary>
        public List<DataDmsDocumentKurzform> Journalbuchungen { get; set; }

        /// <summary>
        /// Falls es Journalbuchungen (=Eigenbelege) zum dem Konto gibt
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<DataReweJournalzeile> JournalbuchungenInternal { get; set; }

        #endregion

    }
}
