/*
 * Represents one grid row of a function matrix for the client side, with an employee, their
 * client, and an array of column assignment objects. The row color comes from RowBackground, which
 * depends only on FkInternetMandantMitarbeiterLfdNr. Clear and CopyFrom change the existing column
 * objects in place instead of replacing the array, so the Spalten array must be set first, with
 * the column count the grid expects.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Funktionsmatrix
{
    /// <summary>
    /// Implements IGridViewRowColor, which RowBackground satisfies.
    /// </summary>
    public class DataLohnBridalorFunktionsmatrixZeileClient : BindableBase, IGridViewRowColor
    {
        #region Eigenschaften

        private int _mitarbeiternummer;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        /// <summary>
        /// Never created by this class; it stays null until the Spalten setter assigns an array.
        /// </summary>
        private DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient[] _spalten;
        private string _mitarbeitername = "";

        #endregion

        #region Konstruktor und Methoden

        public DataLohnBridalorFunktionsmatrixZeileClient() { Clear(); }

        public void Clear()
        {
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;
            // A null array is skipped; otherwise each column object is cleared in place, and the
            // array and its length stay the same.
            if (Spalten != null)
            {
                foreach (DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient spalte in Spalten)
                {
                    spalte.Clear();
                }
            }
        }

        public void CopyFrom(DataLohnBridalorFunktionsmatrixZeileClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;

            // Columns are copied only when both arrays exist; if either is null, this row's
            // columns are left as they were, not cleared.
            if (source.Spalten != null && Spalten != null)
            {
                // Only the shorter length is copied. For example, with 3 source columns and 5 own
                // columns, columns 0 to 2 are copied and columns 3 and 4 stay cleared; with 5
                // source and 3 own, source columns 3 and 4 are ignored.
                int ii = System.Math.Min(source.Spalten.Length, Spalten.Length);
                // Every own column is cleared first, so any column beyond the overlap does not
                // keep data from an earlier row.
                foreach (DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient spalte in Spalten)
                {
                    spalte.Clear();
                }
                for (int i=0;i< ii; i++)
                {
                    Spalten[i].CopyFrom(source.Spalten[i]);
                }
            }
        }

        public void CopyFrom(List<DataLohnBridalorFunktionsmatrixZeileClient> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        #endregion

        #region Öffentliche Properties

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            // SetPropertyEx is also given nameof(RowBackground) because RowBackground is computed
            // from this value and has no setter of its own.
            set { SetPropertyEx(ref _fkInternetMandantMitarbeiterLfdNr, value, nameof(RowBackground)); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value); }
        }

        /// <summary>
        /// Any positive id gives Standard; 0, the value after Clear, or any negative value gives
        /// SchriftFett. For example, 17 gives Standard and 0 gives SchriftFett.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                if (FkInternetMandantMitarbeiterLfdNr > 0)
                {
                    return MyGlobalEnums.eColor.Standard;
                }
                else
                {
                    return MyGlobalEnums.eColor.SchriftFett;
                }
            }
        }

        /// <summary>
        /// Assigning here replaces the whole array reference, while Clear and CopyFrom only change
        /// the elements already in it.
        /// </summary>
        public DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient[] Spalten
        {
            get { return _spalten; }
            set { SetProperty(ref _spalten, value); }
        }

        #endregion
    }
}
