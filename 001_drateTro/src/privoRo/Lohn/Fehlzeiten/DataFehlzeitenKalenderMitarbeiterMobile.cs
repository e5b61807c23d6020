/*
 * Holds one employee's absence calendar for the mobile view as two collections: a dictionary of
 * day entries keyed by DateTime and a flat list of absence rows. The nested DataFehlzeitenTag and
 * DataFehlzeitenTagZeile classes define those entries and rows. The outer class and both nested
 * classes share one pattern. The constructor calls Clear to set defaults, CopyFrom(source) copies
 * every value or clears on a null source, and CopyFrom(list) copies only the first element. The
 * outer CopyFrom refills its own collections but reuses the contained entry and row objects, so
 * the copy and the source share them.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
	/// <summary>
	/// Both collections are created once in the constructor and then emptied and refilled in place,
	/// so a caller holding a reference to either one sees every later Clear or CopyFrom.
	/// </summary>
	public class DataFehlzeitenKalenderMitarbeiterMobile : BindableBase
	{
		#region Konstruktor
		/// <summary>
		/// The collections must exist before Clear runs, because Clear calls Clear() on them;
		/// reversing the order would throw a NullReferenceException on construction.
		/// </summary>
		public DataFehlzeitenKalenderMitarbeiterMobile()
		{
            this.FehlzeitenTag = new Dictionary<DateTime, DataFehlzeitenTag>();
            this.FehlzeitenTagZeile = new List<DataFehlzeitenTagZeile>();
			Clear();
		}
		#endregion

		#region Properties
        /// <summary>
        /// Keys are full DateTime values, so two dates on the same day with different times are
        /// separate entries; callers must use the same time part (for example midnight) when adding
        /// and looking up.
        /// </summary>
        public Dictionary<DateTime, DataFehlzeitenTag> FehlzeitenTag { get; set; }
        /// <summary>
        /// An ordinary list with no key, so duplicate or overlapping rows are kept as given.
        /// </summary>
        public List<DataFehlzeitenTagZeile> FehlzeitenTagZeile { get; set; }
		#endregion

		#region Methoden

		/// <summary>
		/// Empties both collections without replacing them, so the instances built in the
		/// constructor stay the ones in use.
		/// </summary>
		public void Clear()
		{
            this.FehlzeitenTag.Clear();
            this.FehlzeitenTagZeile.Clear();
		}

		/// <summary>
		/// A null source empties this instance instead of throwing, matching the nested classes'
		/// CopyFrom.
		/// </summary>
		public void CopyFrom(DataFehlzeitenKalenderMitarbeiterMobile source)
		{
			if (source == null) { Clear(); return; }

            this.FehlzeitenTag.Clear();
            // Add cannot meet a duplicate key here because the target dictionary was just cleared
            // and the source dictionary's keys are already unique.
            foreach (var kvp in source.FehlzeitenTag)
            {
                // The value is the source's own DataFehlzeitenTag object, not a clone, so changing
                // a day through this copy also changes it in the source.
                this.FehlzeitenTag.Add(kvp.Key, kvp.Value);
            }

            this.FehlzeitenTagZeile.Clear();
            // AddRange copies references, so both lists then hold the same DataFehlzeitenTagZeile
            // objects in the same order.
            this.FehlzeitenTagZeile.AddRange(source.FehlzeitenTagZeile);
		}

		/// <summary>
		/// Uses only the first element. A list of three calendars copies liste[0] and ignores the
		/// other two, while a null or empty list clears this instance.
		/// </summary>
		public void CopyFrom(List<DataFehlzeitenKalenderMitarbeiterMobile> liste)
		{
			if (liste == null || liste.Count < 1) { Clear(); return; }

			CopyFrom(liste[0]);
		}

        /// <summary>
        /// One absence row that can be bound to the UI. It combines a single Datum with a DatumVon
        /// to DatumBis range, two half-day flags, five foreign-key numbers, and colour and label
        /// strings.
        /// </summary>
        public class DataFehlzeitenTagZeile : BindableBase
        {
            #region Deklaration von Instanzvariablen
            private bool _isVormittags;
            private bool _isNachmittags;

            private DateTime _datum;
            private DateTime _datumVon;
            private DateTime _datumBis;

            private int _fkFehlzeitenArbeitsunfaehigLfdNr;
            private int _fkFehlzeitenAntragFehlzeitLfdNr;
            private int _fkFehlzeitenBuchungManuellLfdNr;
            private int _fkFehlzeitenStammFehlzeitenartLfdNr;
            private int _fkInternetMandantLohnMitarbeiterLfdNr;

            private string _bezeichnungMitarbeiter;
            private string _farbe;
            private string _farbeDark;
            private string _bezeichnungFehlzeit;
            #endregion

            #region Konstruktor

            /// <summary>
            /// The string fields have no initializers, so running Clear here is what makes them ""
            /// instead of null on a new row.
            /// </summary>
            public DataFehlzeitenTagZeile()
            {
                Clear();
            }

            #endregion

            #region Methoden

            /// <summary>
            /// Sets the defaults a new row starts with: 0 for each Fk number, DateTime.MinValue for
            /// all three dates, false for both half-day flags and "" for every string.
            /// </summary>
            public void Clear()
            {
                this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
                this.FkFehlzeitenArbeitsunfaehigLfdNr = 0;
                this.FkFehlzeitenAntragFehlzeitLfdNr = 0;
                this.FkFehlzeitenBuchungManuellLfdNr = 0;
                this.FkFehlzeitenStammFehlzeitenartLfdNr = 0;
                this.Datum = DateTime.MinValue;
                this.DatumVon = DateTime.MinValue;
                this.DatumBis = DateTime.MinValue;
                this.IsVormittags = false;
                this.IsNachmittags = false;
                this.Farbe = "";
                this.FarbeDark = "";
                this.BezeichnungFehlzeit = "";
                this.BezeichnungMitarbeiter = "";
            }

            /// <summary>
            /// Copies all 14 properties one by one through their setters. The strings are shared
            /// references, but because strings are immutable, changing one row later does not
            /// affect the other.
            /// </summary>
            public void CopyFrom(DataFehlzeitenTagZeile source)
            {
                if (source == null) { Clear(); return; }

                this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
                this.FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
                this.FkFehlzeitenAntragFehlzeitLfdNr = source.FkFehlzeitenAntragFehlzeitLfdNr;
                this.FkFehlzeitenBuchungManuellLfdNr = source.FkFehlzeitenBuchungManuellLfdNr;
                this.FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
                this.Datum = source.Datum;
                this.DatumVon = source.DatumVon;
                this.DatumBis = source.DatumBis;
                this.IsVormittags = source.IsVormittags;
                this.IsNachmittags = source.IsNachmittags;
                this.Farbe = source.Farbe;
                this.FarbeDark = source.FarbeDark;
                this.BezeichnungFehlzeit = source.BezeichnungFehlzeit;
                this.BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            }

            /// <summary>
            /// Only liste[0] is used; a null or empty list resets the row to its Clear defaults.
            /// </summary>
            public void CopyFrom(List<DataFehlzeitenTagZeile> liste)
            {
                if (liste == null || liste.Count < 1) { Clear(); return; }

                CopyFrom(liste[0]);
            }

            #endregion

            #region Properties

            public int FkInternetMandantLohnMitarbeiterLfdNr
            {
                get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
                set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
            }

            public int FkFehlzeitenArbeitsunfaehigLfdNr
            {
                get { return _fkFehlzeitenArbeitsunfaehigLfdNr; }
                set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value); }
            }

            public int FkFehlzeitenAntragFehlzeitLfdNr
            {
                get { return _fkFehlzeitenAntragFehlzeitLfdNr; }
                set { SetProperty(ref _fkFehlzeitenAntragFehlzeitLfdNr, value); }
            }

            public int FkFehlzeitenBuchungManuellLfdNr
            {
                get { return _fkFehlzeitenBuchungManuellLfdNr; }
                set { SetProperty(ref _fkFehlzeitenBuchungManuellLfdNr, value); }
            }

            public int FkFehlzeitenStammFehlzeitenartLfdNr
            {
                get { return _fkFehlzeitenStammFehlzeitenartLfdNr; }
                set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value); }
            }

            /// <summary>
            /// Datum is stored independently of DatumVon and DatumBis; nothing in this class keeps
            /// them consistent with each other.
            /// </summary>
            public DateTime Datum
            {
                get { return _datum; }
                set { SetProperty(ref _datum, value); }
            }

            public DateTime DatumVon
            {
                get { return _datumVon; }
                set { SetProperty(ref _datumVon, value); }
            }

            public DateTime DatumBis
            {
                get { return _datumBis; }
                set { SetProperty(ref _datumBis, value); }
            }

            /// <summary>
            /// IsVormittags and IsNachmittags are separate flags; nothing here stops both from
            /// being true or both from being false.
            /// </summary>
            public bool IsVormittags
            {
                get { return _isVormittags; }
                set { SetProperty(ref _isVormittags, value); }
            }

            public bool IsNachmittags
            {
                get { return _isNachmittags; }
                set { SetProperty(ref _isNachmittags, value); }
            }

            public string BezeichnungMitarbeiter
            {
                get { return _bezeichnungMitarbeiter; }
                set { SetProperty(ref _bezeichnungMitarbeiter, value); }
            }

            public string Farbe
            {
                get { return _farbe; }
                set { SetProperty(ref _farbe, value); }
            }

            public string FarbeDark
            {
                get { return _farbeDark; }
                set { SetProperty(ref _farbeDark, value); }
            }

            public string BezeichnungFehlzeit
            {
                get { return _bezeichnungFehlzeit; }
                set { SetProperty(ref _bezeichnungFehlzeit, value); }
            }

            #endregion
        }

        /// <summary>
        /// One day entry for the calendar dictionary. It holds the day's Datum, a day colour, three
        /// dot colours each with a Dark variant, BezeichnungFeiertag, and three flags.
        /// </summary>
        public class DataFehlzeitenTag : BindableBase
        {

            #region Deklaration von Instanzvariablen

            private bool _isEventBadge;
            private bool _isFeiertag;
            private bool _isUrlaubssperre;

            private DateTime _datum;

            /// <summary>
            /// These "" initializers duplicate what Clear sets in the constructor, so the strings
            /// are non-null both before and after Clear runs.
            /// </summary>
            private string _farbeTag = "";
            private string _farbeTagDark = "";
            private string _farbePunkt1 = "";
            private string _farbePunkt1Dark = "";
            private string _farbePunkt2 = "";
            private string _farbePunkt2Dark = "";
            private string _farbePunkt3 = "";
            private string _farbePunkt3Dark = "";
            private string _bezeichnungFeiertag = "";

            #endregion

            #region Konstruktor

            public DataFehlzeitenTag()
            {
                Clear();
            }

            #endregion

            #region Methoden

            /// <summary>
            /// Resets all 13 properties. Any property added to this class must also be added here
            /// and in CopyFrom, or it will survive a reset or be missed by a copy.
            /// </summary>
            public void Clear()
            {
                this.Datum = DateTime.MinValue;
                this.FarbeTag = "";
                this.FarbeTagDark = "";
                this.FarbePunkt1 = "";
                this.FarbePunkt1Dark = "";
                this.FarbePunkt2 = "";
                this.FarbePunkt2Dark = "";
                this.FarbePunkt3 = "";
                this.FarbePunkt3Dark = "";
                this.BezeichnungFeiertag = "";
                this.IsFeiertag = false;
                this.IsUrlaubssperre = false;
                this.IsEventBadge = false;
            }

            /// <summary>
            /// Copies the same 13 properties that Clear resets, in the same order.
            /// </summary>
            public void CopyFrom(DataFehlzeitenTag source)
            {
                if (source == null) { Clear(); return; }

                this.Datum = source.Datum;
                this.FarbeTag = source.FarbeTag;
                this.FarbeTagDark = source.FarbeTagDark;
                this.FarbePunkt1 = source.FarbePunkt1;
                this.FarbePunkt1Dark = source.FarbePunkt1Dark;
                this.FarbePunkt2 = source.FarbePunkt2;
                this.FarbePunkt2Dark = source.FarbePunkt2Dark;
                this.FarbePunkt3 = source.FarbePunkt3;
                this.FarbePunkt3Dark = source.FarbePunkt3Dark;
                this.BezeichnungFeiertag = source.BezeichnungFeiertag;
                this.IsFeiertag = source.IsFeiertag;
                this.IsUrlaubssperre = source.IsUrlaubssperre;
                this.IsEventBadge = source.IsEventBadge;
            }

            /// <summary>
            /// Follows the same first-element rule as the other list overloads: liste[0] is copied,
            /// and null or empty clears.
            /// </summary>
            public void CopyFrom(List<DataFehlzeitenTag> liste)
            {
                if (liste == null || liste.Count < 1) { Clear(); return; }

                CopyFrom(liste[0]);
            }

            #endregion

            #region Properties

            public DateTime Datum
            {
                get { return _datum; }
                set { SetProperty(ref _datum, value); }
            }

            public string FarbeTag
            {
                get { return _farbeTag; }
                set { SetProperty(ref _farbeTag, value); }
            }
            public string FarbeTagDark
            {
                get { return _farbeTagDark; }
                set { SetProperty(ref _farbeTagDark, value); }
            }

            /// <summary>
            /// Each FarbePunkt colour has a matching Dark property; Clear and CopyFrom handle all
            /// six dot values as three pairs.
            /// </summary>
            public string FarbePunkt1
            {
                get { return _farbePunkt1; }
                set { SetProperty(ref _farbePunkt1, value); }
            }
            public string FarbePunkt1Dark
            {
                get { return _farbePunkt1Dark; }
                set { SetProperty(ref _farbePunkt1Dark, value); }
            }

            public string FarbePunkt2
            {
                get { return _farbePunkt2; }
                set { SetProperty(ref _farbePunkt2, value); }
            }
            public string FarbePunkt2Dark
            {
                get { return _farbePunkt2Dark; }
                set { SetProperty(ref _farbePunkt2Dark, value); }
            }

            public string FarbePunkt3
            {
                get { return _farbePunkt3; }
                set { SetProperty(ref _farbePunkt3, value); }
            }
            public string FarbePunkt3Dark
            {
                get { return _farbePunkt3Dark; }
                set { SetProperty(ref _farbePunkt3Dark, value); }
            }

            public bool IsEventBadge
            {
                get { return _isEventBadge; }
                set { SetProperty(ref _isEventBadge, value); }
            }

            public bool IsFeiertag
            {
                get { return _isFeiertag; }
                set { SetProperty(ref _isFeiertag, value); }
            }

            public bool IsUrlaubssperre
            {
                get { return _isUrlaubssperre; }
                set { SetProperty(ref _isUrlaubssperre, value); }
            }

            public string BezeichnungFeiertag
            {
                get { return _bezeichnungFeiertag; }
                set { SetProperty(ref _bezeichnungFeiertag, value); }
            }

            #endregion
        }
		#endregion
	}
}
