/*
 * Holds one record of four int numbers, an int Mitarbeiternummer, two strings and a bool, and
 * supplies a grid row color through IGridViewRowColor. Clear sets the numbers to 0, the strings to
 * empty and the flag to false, and the constructor calls it. CopyFrom copies from one instance or
 * from the first element of a list, and resets through Clear on null or empty input. The row color
 * is not stored; it is read from IsAusgeschieden each time.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnBridalorMitarbeitergruppeMitarbeiter : BindableBase, IGridViewRowColor
    {
        #region ----- Variablen -----
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorMitarbeitergruppeLfdNr;
        private int _bridalorMitarbeitergruppeMitarbeiterLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _mitarbeiternummer;
        private bool _isAusgeschieden;
        /// <summary>
        /// The field is set to empty both here and in Clear, so the string is never null, even
        /// before Clear runs.
        /// </summary>
        private string _kurzname2 = "";
        private string _bezeichnungBetrieb = "";
        #endregion


        #region ----- Init -----

        public DataLohnBridalorMitarbeitergruppeMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Unlike the Bezeichnung-based classes, this one calls no base reset. All eight fields are
        /// set here.
        /// </summary>
        public void Clear()
        {
            BridalorMitarbeitergruppeMitarbeiterLfdNr = 0;
            FkBridalorMitarbeitergruppeLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Mitarbeiternummer = 0;
            Kurzname2 = "";
            BezeichnungBetrieb = "";
            IsAusgeschieden = false;
        }

        /// <summary>
        /// All eight fields are copied. RowBackground needs no copy, because it follows the copied
        /// IsAusgeschieden.
        /// </summary>
        public void CopyFrom(DataLohnBridalorMitarbeitergruppeMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorMitarbeitergruppeMitarbeiterLfdNr = source.BridalorMitarbeitergruppeMitarbeiterLfdNr;
            FkBridalorMitarbeitergruppeLfdNr = source.FkBridalorMitarbeitergruppeLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Kurzname2 = source.Kurzname2;
            BezeichnungBetrieb = source.BezeichnungBetrieb;
            IsAusgeschieden = source.IsAusgeschieden;
        }

        public void CopyFrom(List<DataLohnBridalorMitarbeitergruppeMitarbeiter> liste)
        {
            // Only liste[0] is copied. With two entries the second is ignored, and with Count 0
            // the instance is cleared.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region ----- Properties ------

        public int BridalorMitarbeitergruppeMitarbeiterLfdNr
        {
            get { return this._bridalorMitarbeitergruppeMitarbeiterLfdNr; }
            set { this.SetProperty(ref _bridalorMitarbeitergruppeMitarbeiterLfdNr, value); }
        }
        public int FkBridalorMitarbeitergruppeLfdNr
        {
            get { return this._fkBridalorMitarbeitergruppeLfdNr; }
            set { this.SetProperty(ref _fkBridalorMitarbeitergruppeLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this._fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return this._fkInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        ///     Mitarbeiternummer
        /// </summary>
        public int Mitarbeiternummer
        {
            get { return this._mitarbeiternummer; }
            set { this.SetProperty(ref _mitarbeiternummer, value); }
        }

        public string Kurzname2
        {
            get { return this._kurzname2; }
            set { this.SetProperty(ref _kurzname2, value); }
        }


        public string BezeichnungBetrieb
        {
            get { return this._bezeichnungBetrieb; }
            set { this.SetProperty(ref _bezeichnungBetrieb, value); }
        }

        public bool IsAusgeschieden
        {
            get { return this._isAusgeschieden; }
            set { this.SetProperty(ref _isAusgeschieden, value); }
        }

        /// <summary>
        /// The value is computed on every read and has no field or setter. IsAusgeschieden true
        /// gives SchriftGrau, and false gives Schwarz.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground
        {
            get 
            { 
                if(IsAusgeschieden)
                {
                    return MyGlobalEnums.eColor.SchriftGrau;
                }
                else
                {
                    return MyGlobalEnums.eColor.Schwarz;
                }

            }
        }
        #endregion

    }
}
