/*
 * Stores per-company import settings: two int numbers and a nested DataImportJalneVia with two
 * Lohnart numbers and two euro amounts. Each reset ends with ClearImporte and each copy with
 * CopyImporte. Clear sets the nested object to null before calling ClearImporte. CopyFrom copies
 * the numbers, mirrors whether the source has a nested object and its values, then calls
 * CopyImporte. The nested class resets to 2820, 9003, 3.23 and 3, and can compare itself to a
 * saved copy with IsModified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn
{
    /// <summary>
    /// Per-company import settings for canteen meal data. ImportJalneVia is null when no such
    /// import is configured.
    /// </summary>
    public partial class DataLohnImportEinstellungen : Global.BindableBase, Global.IDataStammdaten<DataLohnImportEinstellungen>
    {
        private DataImportJalneVia _importJalneVia;
        private int _internetLohnImportEinstellungLfdNr;
        private int _fkMandantLfdNr;

        public DataLohnImportEinstellungen()
        {
            Clear();
        }

        public void Clear()
        {
            InternetLohnImportEinstellungLfdNr = 0; 
            FkMandantLfdNr  = 0;
            // Setting null rather than resetting the nested values leaves a cleared object with no
            // nested settings at all; a later CopyFrom builds a fresh one if the source has one.
            ImportJalneVia = null;
            // ClearImporte runs last, after the properties of this part are reset.
            ClearImporte();
        }

        public void CopyFrom(DataLohnImportEinstellungen source)
        {
            if (source == null)
            {// leeren
                Clear();
                return;
            }

            InternetLohnImportEinstellungLfdNr = source.InternetLohnImportEinstellungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;

            // A null nested object in the source removes ours as well, so both end with the same
            // presence.
            if (source.ImportJalneVia == null)
                ImportJalneVia = null;
            else
            {
                // An existing nested instance is reused and only its values are overwritten, so
                // the source's instance is never assigned here and anyone holding our nested
                // object sees the new values. A new instance first gets the Clear defaults, such
                // as 2820, which the copy then replaces.
                if (ImportJalneVia is null)
                    ImportJalneVia = new DataImportJalneVia();
                ImportJalneVia.CopyFrom(source.ImportJalneVia);
            }
            // CopyImporte receives the whole source and runs after the nested object is settled.
            CopyImporte(source);
        }

        /// <summary>
        /// First entry only. Null or empty clears the object, which also drops ImportJalneVia.
        /// </summary>
        public void CopyFrom(List<DataLohnImportEinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
              Clear();
              return;
            }

            CopyFrom(liste[0]);
        }

        public DataImportJalneVia ImportJalneVia
        {
            get 
            {
                return _importJalneVia;
            }
            set 
            {
                SetProperty(ref _importJalneVia, value);
            }
        }

        public int InternetLohnImportEinstellungLfdNr
        {
            get { return _internetLohnImportEinstellungLfdNr; }
            set { SetProperty(ref _internetLohnImportEinstellungLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// Holds the Lohnart numbers and two decimal amounts for this import; because the
        /// constructor applies Clear, a new instance carries 2820, 9003, 3.23 and 3.
        /// </summary>
        public class DataImportJalneVia : Global.BindableBase
        {
            private int _lohnartEssenPauschaleSteuer;
            private int _lohnartEssenNettoabzug;
            private decimal _sachbezugMittagessen;
            private decimal _zuzahlungMitarbeiter;

            public DataImportJalneVia()
            {
                Clear();
            }

            public void Clear()
            {
                LohnartEssenPauschaleSteuer = 2820; // 2820 Sachbezug Kantine o. pauschal
                LohnartEssenNettoabzug = 9003; // 9003 Zuschuss Kantine
                SachbezugMittagessen = 3.23m; // 3.23 EUR Sachbezug
                ZuzahlungMitarbeiter = 3m; // 3.00 EUR Zuzahlung
            }

            /// <summary>
            /// Reports whether any of the four values differs from the given copy, and a null copy
            /// counts as modified. Decimal equality ignores scale, so 3m against 3.00m is equal,
            /// while ZuzahlungMitarbeiter 3 against 3.50 returns true.
            /// </summary>
            internal bool IsModified(DataImportJalneVia shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return LohnartEssenPauschaleSteuer != shadowCopy.LohnartEssenPauschaleSteuer
                        || LohnartEssenNettoabzug != shadowCopy.LohnartEssenNettoabzug
                        || SachbezugMittagessen != shadowCopy.SachbezugMittagessen
                        || ZuzahlungMitarbeiter != shadowCopy.ZuzahlungMitarbeiter;
            }

            /// <summary>
            /// A null source resets to the Clear defaults, not to zeros.
            /// </summary>
            public void CopyFrom(DataImportJalneVia source)
            {
                if (source == null)
                {// leeren
                    Clear();
                    return;
                }

                // hier die Instanzvariablen kopieren
                LohnartEssenPauschaleSteuer = source.LohnartEssenPauschaleSteuer;
                LohnartEssenNettoabzug = source.LohnartEssenNettoabzug;
                SachbezugMittagessen = source.SachbezugMittagessen;
                ZuzahlungMitarbeiter = source.ZuzahlungMitarbeiter;
            }

            /// <summary>
            /// Each setter passes the name IsModified to SetPropertyEx along with the field and the
            /// new value.
            /// </summary>
            [DefaultValue(2820)]
            public int LohnartEssenPauschaleSteuer
            {
                get
                {
                    return _lohnartEssenPauschaleSteuer;
                }
                set
                {
                    SetPropertyEx(ref _lohnartEssenPauschaleSteuer, value, nameof(IsModified));
                }
            }

            [DefaultValue(9003)]
            public int LohnartEssenNettoabzug
            {
                get
                {
                    return _lohnartEssenNettoabzug;
                }
                set
                {
                    SetPropertyEx(ref _lohnartEssenNettoabzug, value, nameof(IsModified));
                }
            }

            /// <summary>
            /// Both amounts are decimal, so 3.23 is stored exactly.
            /// </summary>
            public decimal SachbezugMittagessen
            {
                get
                {
                    return _sachbezugMittagessen;
                }
                set
                {
                    SetPropertyEx(ref _sachbezugMittagessen, value, nameof(IsModified));
                }
            }

            public decimal ZuzahlungMitarbeiter
            {
                get
                {
                    return _zuzahlungMitarbeiter;
                }
                set
                {
                    SetPropertyEx(ref _zuzahlungMitarbeiter, value, nameof(IsModified));
                }
            }
        }
    }
}
