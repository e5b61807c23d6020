/*
 * Assigns a document type to a document type group as a bindable record, with a flag and a
 * deletion rule for that assignment. The constructor runs Clear, which sets the rule to Standard
 * rather than Unbekannt, so a new object has a concrete rule. CopyFrom copies all five values, and
 * a null source leads to Clear. TableLoeschregel offers the enum values as combobox entries.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnBridalorDokumenttypGruppeZuordnung : BindableBase
    {
        #region Constructors
        /// <summary>
        /// Unbekannt is 0, the enum's default, but Clear chooses Standard (1) as the starting rule.
        /// </summary>
        public enum eLoeschregel 
        {
            Unbekannt = 0,
            Standard = 1,
        }

        public DataLohnBridalorDokumenttypGruppeZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Unlike the document type class, this assignment starts with IsZugriffSteuerberater set
        /// to false.
        /// </summary>
        public void Clear()
        {
            this.BridalorDokumenttypGruppeZuordnungLfdNr = 0;
            this.FkBridalorDokumenttypGruppeLfdNr = 0;
            this.FkBridalorDokumenttypLfdNr = 0;
            this.IsZugriffSteuerberater = false;
            this.Loeschregel = eLoeschregel.Standard;
        }

        /// <summary>
        /// Copies all five values one by one; null resets the object through Clear, and no list
        /// overload exists for this class.
        /// </summary>
        public void CopyFrom(DataLohnBridalorDokumenttypGruppeZuordnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            this.BridalorDokumenttypGruppeZuordnungLfdNr = source.BridalorDokumenttypGruppeZuordnungLfdNr;
            this.FkBridalorDokumenttypGruppeLfdNr = source.FkBridalorDokumenttypGruppeLfdNr;
            this.FkBridalorDokumenttypLfdNr = source.FkBridalorDokumenttypLfdNr;
            this.IsZugriffSteuerberater = source.IsZugriffSteuerberater;
            this.Loeschregel = source.Loeschregel;
        }
        #endregion
        #region Properties
        int bridalorDokumenttypGruppeZuordnungLfdNr;
        public int BridalorDokumenttypGruppeZuordnungLfdNr
        {
            get { return bridalorDokumenttypGruppeZuordnungLfdNr; }
            set { SetProperty(ref bridalorDokumenttypGruppeZuordnungLfdNr, value); }
        }
        int fkBridalorDokumenttypGruppeLfdNr;
        public int FkBridalorDokumenttypGruppeLfdNr
        {
            get { return fkBridalorDokumenttypGruppeLfdNr; }
            set { SetProperty(ref fkBridalorDokumenttypGruppeLfdNr, value); }
        }
        int fkBridalorDokumenttypLfdNr;
        public int FkBridalorDokumenttypLfdNr
        {
            get { return fkBridalorDokumenttypLfdNr; }
            set { SetProperty(ref fkBridalorDokumenttypLfdNr, value); }
        }
        bool isZugriffSteuerberater;
        public bool IsZugriffSteuerberater
        {
            get { return isZugriffSteuerberater; }
            set { SetProperty(ref isZugriffSteuerberater, value); }
        }
        eLoeschregel loeschregel;
        public eLoeschregel Loeschregel
        {
            get { return loeschregel; }
            set { SetProperty(ref loeschregel, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each read builds a new list of two entries, one for each enum value with a text key for
        /// the label. A caller can change the list it gets without affecting later reads.
        /// </summary>
        public static List<DataCombobox<eLoeschregel>> TableLoeschregel
        {
            get
            {
                return new List<DataCombobox<eLoeschregel>>()
                {
                    new DataCombobox<eLoeschregel>(){ Wert = eLoeschregel.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eLoeschregel>(){ Wert = eLoeschregel.Standard, BezeichnungKey = "Combobox-Standard" },
                };
            }
        }
        #endregion
    }
}
