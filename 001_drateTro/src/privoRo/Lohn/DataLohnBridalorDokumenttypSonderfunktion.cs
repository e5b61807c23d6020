/*
 * Holds one Sonderfunktion setting for a Bridalor Dokumenttyp: a row number, the Dokumenttyp
 * reference, an IsZugeordnet flag, a text and a value of the nested eSonderfunktion enum. Clear
 * and a CopyFrom that accepts null manage the state. The static TableSonderfunktion supplies the
 * choices with German and English captions for selection lists.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnBridalorDokumenttypSonderfunktion : BindableBase
    {
        /// <summary>
        /// Member order fixes the numeric values: PersonalakteKind is 0, so it is also the default
        /// of an uninitialized field.
        /// </summary>
        public enum eSonderfunktion
        {
            PersonalakteKind,
            Arbeitsmittelverwaltung
        }

        #region Properties

        #region PrimaryKey

        private int bridalorDokumenttypSonderfunktionLfdNr;
        public int BridalorDokumenttypSonderfunktionLfdNr
        {
            get { return bridalorDokumenttypSonderfunktionLfdNr; }
            set { SetProperty(ref bridalorDokumenttypSonderfunktionLfdNr, value); }
        }

        #endregion PrimaryKey

        #region ForeignKeys

        private int fkBridalorDokumenttypLfdNr;
        public int FkBridalorDokumenttypLfdNr
        {
            get { return fkBridalorDokumenttypLfdNr; }
            set { SetProperty(ref fkBridalorDokumenttypLfdNr, value); }
        }

        #endregion ForeignKeys

        #region Attributes

        private bool isZugeordnet;
        public bool IsZugeordnet
        {
            get { return isZugeordnet; }
            set { SetProperty(ref isZugeordnet, value); }
        }

        private string bezeichnung;
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { SetProperty(ref bezeichnung, value); }
        }

        private eSonderfunktion sonderfunktion;
        public eSonderfunktion Sonderfunktion
        {
            get { return sonderfunktion; }
            set { SetProperty(ref sonderfunktion, value); }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        public DataLohnBridalorDokumenttypSonderfunktion()
        {
            Clear();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Sonderfunktion is reset to PersonalakteKind, the first enum member.
        /// </summary>
        public void Clear()
        {
            BridalorDokumenttypSonderfunktionLfdNr = 0;
            FkBridalorDokumenttypLfdNr = 0;
            IsZugeordnet = false;
            Sonderfunktion = eSonderfunktion.PersonalakteKind;
        }

        #region CopyFrom

        /// <summary>
        /// A null source resets the instance through Clear instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnBridalorDokumenttypSonderfunktion source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorDokumenttypSonderfunktionLfdNr = source.BridalorDokumenttypSonderfunktionLfdNr;
            FkBridalorDokumenttypLfdNr = source.FkBridalorDokumenttypLfdNr;
            IsZugeordnet = source.IsZugeordnet;
            Sonderfunktion = source.Sonderfunktion;
        }

        #endregion CopyFrom

        /// <summary>
        /// Builds a new list on every get, so callers can change or sort their copy without
        /// affecting others. It holds one entry per enum member, two in total.
        /// </summary>
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktion
        {
            get
            {
                return new List<DataCombobox<eSonderfunktion>>
                {
                    new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.PersonalakteKind, BezeichnungDeutsch = "Personalakte Kind",               BezeichnungEnglisch = "Personal file child" },
                    new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.Arbeitsmittelverwaltung, BezeichnungDeutsch = "Arbeitsmittelverwaltung", BezeichnungEnglisch = "Work resource management" }
                };
            }
        }

        #endregion Methods
    }
}
