/*
 * Holds one Kindergartenbeitrag entry: an amount with a remark, a validity range in VonDatum and
 * BisDatum, and references through FkMandantLfdNr and FkInternetMandantMitarbeiterLfdNr. The
 * constructor runs Clear, so a new object has zero keys and amount, an empty remark and both dates
 * at DateTime.MinValue. CopyFrom overwrites every stored field from another instance, or resets
 * the object when given null.
 */
using Newtonsoft.Json;
using System;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnMandantMitarbeiterStammKindKindergartenbeitrag : BindableBase
    {
        #region Properties

        #region PrimaryKey

        private int internetMandantMitarbeiterStammKindKindergartenbeitragLfdNr;
        public int InternetMandantMitarbeiterStammKindKindergartenbeitragLfdNr
        {
            get { return internetMandantMitarbeiterStammKindKindergartenbeitragLfdNr; }
            set { SetProperty(ref internetMandantMitarbeiterStammKindKindergartenbeitragLfdNr, value); }
        }

        #endregion PrimaryKey

        #region ForeignKeys

        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value); }
        }

        private int fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref fkInternetMandantMitarbeiterLfdNr, value); }
        }

        #endregion ForeignKeys

        #region Attributes

        /// <summary>
        /// Stored as decimal, so amounts keep exact decimal fractions without binary rounding;
        /// Clear sets it to zero.
        /// </summary>
        private decimal betrag;
        public decimal Betrag
        {
            get { return betrag; }
            set { SetProperty(ref betrag, value); }
        }

        private string bemerkung;
        public string Bemerkung
        {
            get { return bemerkung; }
            set { SetProperty(ref bemerkung, value); }
        }

        /// <summary>
        /// The range is stored as given; the setters accept VonDatum and BisDatum in any order, and
        /// MinValue is the value after Clear.
        /// </summary>
        private DateTime vonDatum;
        public DateTime VonDatum
        {
            get { return vonDatum; }
            set { SetProperty(ref vonDatum, value); }
        }

        private DateTime bisDatum;
        public DateTime BisDatum
        {
            get { return bisDatum; }
            set { SetProperty(ref bisDatum, value); }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        public DataLohnMandantMitarbeiterStammKindKindergartenbeitrag()
        {
            Clear();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Goes through the property setters, so any notification SetProperty raises fires for each
        /// field that was not already at its default.
        /// </summary>
        public void Clear()
        {
            InternetMandantMitarbeiterStammKindKindergartenbeitragLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Betrag = decimal.Zero;
            Bemerkung = "";
            VonDatum = DateTime.MinValue;
            BisDatum = DateTime.MinValue;
        }
        #region CopyFrom

        /// <summary>
        /// A null source falls back to Clear, leaving the instance in the same state as a newly
        /// constructed one.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterStammKindKindergartenbeitrag source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            InternetMandantMitarbeiterStammKindKindergartenbeitragLfdNr = source.InternetMandantMitarbeiterStammKindKindergartenbeitragLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Betrag = source.Betrag;
            Bemerkung = source.Bemerkung;
            VonDatum = source.VonDatum;
            BisDatum = source.BisDatum;
        }

        #endregion CopyFrom

        #endregion Methods
    }
}
