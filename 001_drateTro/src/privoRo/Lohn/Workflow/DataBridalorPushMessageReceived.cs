/*
 * Records the receipt of one push message: the message key, the time it was received, and a
 * free-text status and remark. Clear sets 0, DateTime.MinValue and empty strings. CopyFrom copies
 * all four values or clears on null, and the list overload uses only the first element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Workflow
{
    public class DataBridalorPushMessageReceived : Global.BindableBase
    {
        #region Fields 

        private int _fkbridalorPushMessageLfdNr;
        private DateTime _datumEmpfangen;
        private string _status;
        private string _bemerkung;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts from the cleared state, so the strings are empty rather than null.
        /// </summary>
        public DataBridalorPushMessageReceived()
        {
            Clear();
        }

        #endregion     

        #region Properties 


        public int FkBridalorPushMessageLfdNr { get => _fkbridalorPushMessageLfdNr; set => SetProperty(ref _fkbridalorPushMessageLfdNr, value); }
        public DateTime DatumEmpfangen { get => _datumEmpfangen; set => SetProperty(ref _datumEmpfangen, value); }
        /// <summary>
        /// Free text rather than an enum. Clear leaves it empty.
        /// </summary>
        public string Status { get => _status; set => SetProperty(ref _status, value); }
        public string Bemerkung { get => _bemerkung; set => SetProperty(ref _bemerkung, value); }

        #endregion

        #region Methods 
        public void Clear()
        {
            FkBridalorPushMessageLfdNr = 0;
            DatumEmpfangen = DateTime.MinValue;
            Status = string.Empty;
            Bemerkung = string.Empty;
        }

        public void CopyFrom(DataBridalorPushMessageReceived? source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            FkBridalorPushMessageLfdNr= source.FkBridalorPushMessageLfdNr;
            DatumEmpfangen= source.DatumEmpfangen;
            Status = source.Status;
            Bemerkung= source.Bemerkung;
        }

        /// <summary>
        /// Only liste[0] is copied. A null or empty list resets the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorPushMessageReceived>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion
    }
}
