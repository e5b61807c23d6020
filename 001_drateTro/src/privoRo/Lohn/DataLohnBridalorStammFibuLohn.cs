/*
 * Holds one settings record of two int numbers, two enum choices and six flags, plus static lists
 * that pair each enum value with a text key for a combobox. Clear sets every flag to false and
 * both numbers to 0, but sets the enums to non-zero values, and the constructor runs Clear so a
 * new object starts there. CopyFrom copies a single instance or the first element of a list, and
 * clears when given null or an empty list. The static lists are rebuilt on every read and excluded
 * from JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnBridalorStammFibuLohn : BindableBase
    {
        #region ----- Enums -----

        /// <summary>
        /// The values are fixed numbers from 0 to 4. Keine is 0 and so equals
        /// default(eFibuanbindung), which is not the value Clear sets.
        /// </summary>
        public enum eFibuanbindung
        {
            Keine = 0,
            DatevDrJalneVia = 1,
            DatevExtern = 2,
            Infor = 3,
            Andere = 4,
        }

        /// <summary>
        /// The values are numbered 0 to 2. As with eFibuanbindung, the zero value Keine is not the
        /// one Clear picks.
        /// </summary>
        public enum eDmsAnbindung
        {
            Keine = 0,
            Datev = 1,
            Xml = 2,
        }

        #endregion

        #region ----- Variablen -----
        /// <summary>
        /// This field backs BridalorStammLohnFibuLfdNr; the field name has Lohn and Fibu in the
        /// other order.
        /// </summary>
        private int _bridalorStammLohnFibuLfdNr;
        private int _fkMandantLfdNr;
        private eFibuanbindung _fibuanbindung;
        private eDmsAnbindung _dmsAnbindung;
        private bool _isBeleg1EnthaeltigAbrechnungsmonatLohn;
        private bool _isSplitbuchungenErzeugen;
        private bool _isReisekostenKeineUebergabeBeiRechnungFirma;
        private bool _isReisekostenKeineUebergabeBeiKreditkarteFirma;
        private bool _isReisekostenKeineUebergabeBeiBarzahlungFirma;
        private bool _isReisekostenVorlaufJeMonat;

        #endregion

        #region ----- Init -----

        public DataLohnBridalorStammFibuLohn()
        {
            Clear();
        }

        /// <summary>
        /// Clear is not virtual and calls no base reset method.
        /// </summary>
        public void Clear()
        {
            BridalorStammLohnFibuLfdNr = 0;
            FkMandantLfdNr = 0;
            // Clear does not reset to zero. A reset record defaults to DatevDrJalneVia and Datev,
            // which matches the DefaultValue attributes below; both must be kept in line with each
            // other.
            Fibuanbindung = eFibuanbindung.DatevDrJalneVia;
            DmsAnbindung = eDmsAnbindung.Datev;
            IsBeleg1EnthaeltigAbrechnungsmonatLohn = false;
            IsSplitbuchungenErzeugen = false;
            IsReisekostenKeineUebergabeBeiRechnungFirma = false;
            IsReisekostenKeineUebergabeBeiKreditkarteFirma = false;
            IsReisekostenKeineUebergabeBeiBarzahlungFirma = false;
            IsReisekostenVorlaufJeMonat = false;
        }

        /// <summary>
        /// All ten values are copied field by field. A null source clears instead, which leaves the
        /// enums at their Clear values rather than at 0.
        /// </summary>
        public void CopyFrom(DataLohnBridalorStammFibuLohn source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorStammLohnFibuLfdNr = source.BridalorStammLohnFibuLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            // Enum values are copied as they are, including any value outside the named range that
            // was set by a cast.
            Fibuanbindung = source.Fibuanbindung;
            DmsAnbindung = source.DmsAnbindung;
            IsBeleg1EnthaeltigAbrechnungsmonatLohn = source.IsBeleg1EnthaeltigAbrechnungsmonatLohn;
            IsSplitbuchungenErzeugen = source.IsSplitbuchungenErzeugen;
            IsReisekostenKeineUebergabeBeiRechnungFirma = source.IsReisekostenKeineUebergabeBeiRechnungFirma;
            IsReisekostenKeineUebergabeBeiKreditkarteFirma = source.IsReisekostenKeineUebergabeBeiKreditkarteFirma;
            IsReisekostenKeineUebergabeBeiBarzahlungFirma = source.IsReisekostenKeineUebergabeBeiBarzahlungFirma;
            IsReisekostenVorlaufJeMonat = source.IsReisekostenVorlaufJeMonat;
        }

        /// <summary>
        /// With a list of two records only liste[0] is used, and null or Count 0 clears.
        /// </summary>
        public void CopyFrom(List<DataLohnBridalorStammFibuLohn> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region ----- Properties ------

        public int BridalorStammLohnFibuLfdNr
        {
            get { return this._bridalorStammLohnFibuLfdNr; }
            set { this.SetProperty(ref _bridalorStammLohnFibuLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return this._fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// DefaultValue only describes the default for tools and serializers that read the
        /// attribute. It does not set the field, which gets DatevDrJalneVia from Clear.
        /// </summary>
        [DefaultValue(eFibuanbindung.DatevDrJalneVia)]
        public eFibuanbindung Fibuanbindung
        {
            get { return this._fibuanbindung; }
            set { this.SetProperty(ref _fibuanbindung, value); }
        }

        /// <summary>
        /// As with Fibuanbindung, Clear supplies Datev and this attribute only records it.
        /// </summary>
        [DefaultValue(eDmsAnbindung.Datev)]
        public eDmsAnbindung DmsAnbindung
        {
            get { return this._dmsAnbindung; }
            set { this.SetProperty(ref _dmsAnbindung, value); }
        }

        /// <summary>
        /// ist Beleg 1 enthälttigAbrechnungsmonateLohn wo 1.1.lfd Monat ist und letzter Lohnmonat ist letzte Lohnmonat der Abrechnung
        /// ansonsten ist letztes Buchungsdatum letztes Lohnmonat des Geschäftsjahrs
        /// </summary>
        public bool IsBeleg1EnthaeltigAbrechnungsmonatLohn
        {
            get { return this._isBeleg1EnthaeltigAbrechnungsmonatLohn; }
            set { this.SetProperty(ref _isBeleg1EnthaeltigAbrechnungsmonatLohn, value); }
        }

        /// <summary>
        /// erzeugt Splitbuchungen für [Fibu Splitbuchungen unterteilen nach]
        /// </summary>
        public bool IsSplitbuchungenErzeugen
        {
            get { return this._isSplitbuchungenErzeugen; }
            set { this.SetProperty(ref _isSplitbuchungenErzeugen, value); }
        }

        /// <summary>
        /// The three Reisekosten flags each stand alone, and this class allows any combination,
        /// including all three true.
        /// </summary>
        public bool IsReisekostenKeineUebergabeBeiRechnungFirma
        {
            get { return this._isReisekostenKeineUebergabeBeiRechnungFirma; }
            set { this.SetProperty(ref _isReisekostenKeineUebergabeBeiRechnungFirma, value); }
        }


        public bool IsReisekostenKeineUebergabeBeiKreditkarteFirma
        {
            get { return this._isReisekostenKeineUebergabeBeiKreditkarteFirma; }
            set { this.SetProperty(ref _isReisekostenKeineUebergabeBeiKreditkarteFirma, value); }
        }

        public bool IsReisekostenKeineUebergabeBeiBarzahlungFirma
        {
            get { return this._isReisekostenKeineUebergabeBeiBarzahlungFirma; }
            set { this.SetProperty(ref _isReisekostenKeineUebergabeBeiBarzahlungFirma, value); }
        }

        /// <summary>
        /// jeden Monat eine Vorlaufbuchung mit Datum vom Reisekosten Erfassungsmonat
        /// </summary>
        public bool IsReisekostenVorlaufJeMonat
        {
            get { return this._isReisekostenVorlaufJeMonat; }
            set { this.SetProperty(ref _isReisekostenVorlaufJeMonat, value); }
        }

        /// <summary>
        /// A new list of five entries is built on every read, one per eFibuanbindung value in
        /// numeric order 0 to 4, so a caller may change the list it gets without affecting others.
        /// JsonIgnore keeps it out of Json.NET output.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFibuanbindung>> TableFibuanbindung
        {
            get
            {
                return new List<DataCombobox<eFibuanbindung>>
                {
                    new DataCombobox<eFibuanbindung>{Wert = eFibuanbindung.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eFibuanbindung>{Wert = eFibuanbindung.DatevDrJalneVia, BezeichnungKey = "Combobox-DatevDrJalneVia" },
                    new DataCombobox<eFibuanbindung>{Wert = eFibuanbindung.DatevExtern, BezeichnungKey = "Combobox-DatevExtern" },
                    new DataCombobox<eFibuanbindung>{Wert = eFibuanbindung.Infor, BezeichnungKey = "Combobox-Infor" },
                    new DataCombobox<eFibuanbindung>{Wert = eFibuanbindung.Andere, BezeichnungKey = "Combobox-Andere" }
                };
            }
        }

        /// <summary>
        /// The "Combobox-Keine" key is shared with TableFibuanbindung. The Datev entry uses its own
        /// "Combobox-Datev" key, not the DatevDrJalneVia key.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataLohnBridalorStammFibuLohn.eDmsAnbindung>> TableDmsAnbindung
        {
            get
            {
                // The three entries, one per eDmsAnbindung value in order 0 to 2, are also built
                // fresh on each read, so each caller gets its own list.
                return new List<DataCombobox<DataLohnBridalorStammFibuLohn.eDmsAnbindung>>
                {
                    new DataCombobox<DataLohnBridalorStammFibuLohn.eDmsAnbindung>{Wert = DataLohnBridalorStammFibuLohn.eDmsAnbindung.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<DataLohnBridalorStammFibuLohn.eDmsAnbindung>{Wert = DataLohnBridalorStammFibuLohn.eDmsAnbindung.Datev, BezeichnungKey = "Combobox-Datev" },
                    new DataCombobox<DataLohnBridalorStammFibuLohn.eDmsAnbindung>{Wert = DataLohnBridalorStammFibuLohn.eDmsAnbindung.Xml, BezeichnungKey = "Combobox-Xml" },
                };
            }
        }

        #endregion
    }
}
