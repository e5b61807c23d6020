/*
 * Extends the filter settings of its base class with three integer keys, a date range and an
 * export flag for one run request. Clear and CopyFrom first run the base version and then handle
 * the six members added here, so one call resets or copies both layers. The constructor calls
 * Clear, which, as an override, resets the inherited members too.
 */
using System;
using System.Collections.Generic;
namespace privoRo.Lohn.Auswertungen.Ausfuehren
{
    public class DataLohnAuswertungAusfuehrenRequest : Einstellungen.DataLohnAuswertungEinstellungenFilter
    {
        #region private
        /// <summary>
        /// The keys start at 0, the same value Clear restores.
        /// </summary>
        private int _fkBridalorAuswertungenEinstellungenLfdNr = 0;
        private int _fkDatevCacheBuchungsliste1LfdNr = 0;
        private int _fkDatevCacheBuchungsliste2LfdNr = 0;

        private bool _isExcelExport = false;

        /// <summary>
        /// Both dates start at DateTime.MinValue, and nothing in this class checks that DatumVon
        /// lies before DatumBis.
        /// </summary>
        private DateTime _datumVon = DateTime.MinValue;
        private DateTime _datumBis = DateTime.MinValue;
        #endregion

        #region Constructor
        public DataLohnAuswertungAusfuehrenRequest()
        {
            Clear();
        }

        /// <summary>
        /// Resets the base members first, then the members added here. Without the base.Clear call,
        /// inherited filter values from earlier use would remain.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            FkBridalorAuswertungenEinstellungenLfdNr = 0;
            FkDatevCacheBuchungsliste1LfdNr = 0;
            FkDatevCacheBuchungsliste2LfdNr = 0;
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            IsExcelExport = false;
        }

        /// <summary>
        /// A null source calls the overriding Clear, so both the base and the added members are
        /// reset. Otherwise base.CopyFrom takes the inherited members before the added ones are
        /// assigned through their setters.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungAusfuehrenRequest source)
        {
            if(source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            FkBridalorAuswertungenEinstellungenLfdNr = source.FkBridalorAuswertungenEinstellungenLfdNr;
            FkDatevCacheBuchungsliste1LfdNr = source.FkDatevCacheBuchungsliste1LfdNr;
            FkDatevCacheBuchungsliste2LfdNr = source.FkDatevCacheBuchungsliste2LfdNr;
            IsExcelExport= source.IsExcelExport;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
        }

        /// <summary>
        /// Only the first request of the list is copied, and a null first entry leads to Clear
        /// through the other overload. A null or empty list clears this object instead.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungAusfuehrenRequest> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties
        public int FkBridalorAuswertungenEinstellungenLfdNr
        {
            get { return _fkBridalorAuswertungenEinstellungenLfdNr; }
            set { SetProperty(ref _fkBridalorAuswertungenEinstellungenLfdNr, value); }
        }

        public bool IsExcelExport
        {
            get { return _isExcelExport; }
            set { SetProperty(ref _isExcelExport, value); }
        }

        public int FkDatevCacheBuchungsliste1LfdNr
        {
            get { return _fkDatevCacheBuchungsliste1LfdNr; }
            set { SetProperty(ref _fkDatevCacheBuchungsliste1LfdNr, value); }
        }

        public int FkDatevCacheBuchungsliste2LfdNr
        {
            get { return _fkDatevCacheBuchungsliste2LfdNr; }
            set { SetProperty(ref _fkDatevCacheBuchungsliste2LfdNr, value); }
        }

        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }
        #endregion
    }
}
