/*
 * Holds one dated entry on top of the BindableBaseBezeichnung base: an int number, a foreign
 * number, a date and a list of eBundesland values. The constructor creates the list before calling
 * Clear, because Clear empties that list and would fail on null. CopyFrom takes one instance or
 * the first element of a list, and resets through Clear when it is given nothing.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnBridalorFeiertag : BindableBaseBezeichnung
    {
        #region ----- Variablen -----

        private int _fkMandantLfdNr;
        private int _bridalorFeiertagLfdNr;
        private DateTime _datum;
        #endregion


        #region ----- Init -----

        public DataLohnBridalorFeiertag()
        {
            Bundeslaender = new List<MyGlobalEnums.eBundesland>();

            Clear();
        }

        public virtual void Clear()
        {
            ClearBezeichnung();

            BridalorFeiertagLfdNr = 0;
            FkMandantLfdNr = 0;
            // DateTime.MinValue marks an unset date, since a DateTime cannot be null.
            Datum = DateTime.MinValue;

            Bundeslaender.Clear();
        }

        public void CopyFrom(DataLohnBridalorFeiertag source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            BridalorFeiertagLfdNr = source.BridalorFeiertagLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Datum = source.Datum;

            // The list is emptied and refilled rather than replaced, so this instance keeps its
            // own list object. Later changes to the source's list do not show here.
            Bundeslaender.Clear();
            Bundeslaender.AddRange(source.Bundeslaender);
        }

        public void CopyFrom(List<DataLohnBridalorFeiertag> liste)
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

        public int BridalorFeiertagLfdNr
        {
            get { return this._bridalorFeiertagLfdNr; }
            set { this.SetProperty(ref _bridalorFeiertagLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return this._fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        public DateTime Datum
        {
            get { return this._datum; }
            set { this.SetProperty(ref _datum, value); }
        }

        public List<MyGlobalEnums.eBundesland> Bundeslaender
        {
            get;
            set;
        }
        #endregion

    }
}
