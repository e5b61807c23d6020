/*
 * Carries one server-to-client answer: a single content, Mandant, folder and Lohn Mandant object,
 * lists of short-form documents and Postarten, a status and a session flag.
 */
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Dms;
using privoRo.Lohn;

namespace privoRo.Dms
{
    public class DmsResult
    {
        #region Defines



		/// <summary>
		/// Statusrückgabe bei der Kommunikation vom Server zum Client.
		/// </summary>
		public enum eStatus
		{
			Unbekannt = 0,
			Ok = 1,
			FehlerBeimSpeichern = 2,
			KeinZugriff = 3
		}

		#endregion

        #region Public Properties

        public DataDmsDocumentContent DmsDocumentContent { get; set; }

        public DataDmsStammMandant DmsStammMandant { get; set; }

        public List<DataDmsDocumentKurzform> DmsDocumenteKurzform { get; set; }

        public List<DataDmsLohnPostart> Postarten { get; set; }

        public DataDmsFolder DmsFolder { get; set; }

        public DataLohnLuGMandant LohnMandant { get; set; }

        public bool IsInvalidSessionId { get; set; }

		public eStatus Status { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Every payload starts as null and Status starts at Unbekannt, so a reader must check
		/// Status and test each payload for null. IsInvalidSessionId is reported separately from
		/// Status.
		/// </summary>
		public DmsResult() : base()
		{
            DmsDocumentContent = null;
            DmsStammMandant = null;
            DmsDocumenteKurzform = null;
            DmsFolder = null;
            LohnMandant = null;
            Postarten = null;
			Status = eStatus.Unbekannt;
            IsInvalidSessionId = false;
        }

		#endregion
	}
}
