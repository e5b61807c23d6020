/*
 * Holds one payment notice: header values such as payer, payee, supplier, document number and
 * date, currency and paid amount, plus a list of detail lines. The header values are plain public
 * fields. Each detail line is a grid row object whose property setters all go through SetProperty
 * from BindableBase. Each line also carries its own row background colour for a grid that reads
 * IGridViewRowColor.
 */
using privoRo.Global;
using System;
using Telerik.Windows.Data;

namespace drateTro.Custom.Bralatra
{
    public class DataRemAdv
    {
        /// <summary>
        /// Header values are public fields, not properties, so changing them goes through no setter
        /// and nothing on the notice itself is raised.
        /// </summary>
        public string Zahlender;
        public string Zahlungsempfaenger;
        public string Lieferant;
        public string Belegnummer;
        public DateTime Belegdatum;
        public string Waehrung;
        public Decimal Zahlbetrag;
        /// <summary>
        /// Telerik's observable collection reports additions and removals to a bound grid, so lines
        /// added after binding show up without rebinding.
        /// </summary>
        public RadObservableCollection<DataZeile> Zeilen;

        public DataRemAdv() : base()
        {
            // Created here, so a new notice always has an empty, non-null line list.
            Zeilen = new RadObservableCollection<DataZeile>();
        }

        /// <summary>
        /// One detail line of the notice. Every setter passes its backing field by ref to
        /// SetProperty instead of assigning it directly, so all writes take the base class's path.
        /// </summary>
        public class DataZeile : BindableBase, IGridViewRowColor
        {
            private string _kaeufer;
            public string Kaeufer
            {
                get { return _kaeufer; }
                set
                {
                    SetProperty(ref _kaeufer, value);
                }
            }

            private string _rechnungsnummer;
            public string Rechnungsnummer
            {
                get { return _rechnungsnummer; }
                set
                {
                    SetProperty(ref _rechnungsnummer, value);
                }
            }

            private DateTime _belegdatum;
            public DateTime Belegdatum
            {
                get { return _belegdatum; }
                set
                {
                    SetProperty(ref _belegdatum, value);
                }
            }

            private int _docCode;
            public int DocCode
            {
                get { return _docCode; }
                set
                {
                    SetProperty(ref _docCode, value);
                }
            }

            private Decimal _betrag;
            public Decimal Betrag
            {
                get { return _betrag; }
                set
                {
                    SetProperty(ref _betrag, value);
                }
            }

            private Decimal _abzug;
            public Decimal Abzug
            {
                get { return _abzug; }
                set
                {
                    SetProperty(ref _abzug, value);
                }
            }

            /// <summary>
            /// Two separate paid amounts are kept; nothing here derives either one from Betrag and
            /// Abzug, so whoever fills the line must set them.
            /// </summary>
            private Decimal _zahlbetrag;
            public Decimal Zahlbetrag
            {
                get { return _zahlbetrag; }
                set
                {
                    SetProperty(ref _zahlbetrag, value);
                }
            }
            private Decimal _zahlbetrag2;
            public Decimal Zahlbetrag2
            {
                get { return _zahlbetrag2; }
                set
                {
                    SetProperty(ref _zahlbetrag2, value);
                }
            }


            /// <summary>
            /// Until it is set, this holds the enum's default value, the member with value 0.
            /// </summary>
            private MyGlobalEnums.eColor _rowBackground;
            public MyGlobalEnums.eColor RowBackground
            {
                get { return _rowBackground; }
                set
                {
                    SetProperty(ref _rowBackground, value);
                }
            }


        }
    }
}
