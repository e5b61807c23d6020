/*
 * Holds a date range as VonDatum and BisDatum in a bindable object. Clear, called from the
 * constructor, sets both dates to DateTime.MinValue. The CopyFrom overloads copy both dates from
 * another instance or from the first list element, and they clear on null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataGfosMitarbeiterTagesbuchungenRequest : Global.BindableBase
    {
        #region constructor
        public DataGfosMitarbeiterTagesbuchungenRequest()
        {
            Clear();
        }

        public void Clear()
        {
            VonDatum = DateTime.MinValue;
            BisDatum = DateTime.MinValue;
        }

        public void CopyFrom(DataGfosMitarbeiterTagesbuchungenRequest source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            VonDatum = source.VonDatum;
            BisDatum = source.BisDatum;
        }

        public void CopyFrom(List<DataGfosMitarbeiterTagesbuchungenRequest> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        /// <summary>
        /// Both dates are kept as given; nothing here checks that VonDatum is not after BisDatum.
        /// </summary>
        DateTime _vonDatum;
        public DateTime VonDatum
        {
            get => _vonDatum;
            set => SetProperty(ref _vonDatum, value);
        }

        DateTime _bisDatum;
        public DateTime BisDatum
        {
            get => _bisDatum;
            set => SetProperty(ref _bisDatum, value);
        }

    }
}
