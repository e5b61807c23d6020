/*
 * Holds one certificate record for a login: its own number, the login number it belongs to, a
 * creation date and a public key as bytes. Clear resets these four values. The two CopyFrom
 * overloads copy them from a single record or from the first record in a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Zugriff
{
    public class DataZugriffLoginZertifikat : BindableBase
    {
        private int _zugriffLoginZertifikatLfdNr;
        private int _fkZugriffLoginLfdNr;
        private DateTime _creationDate;
        private byte[] _publicKey;

        public DataZugriffLoginZertifikat()
        {
            Clear();
        }

        public void Clear()
        {
            ZugriffLoginZertifikatLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            // DateTime.MinValue and a null key mark a cleared record.
            CreationDate = DateTime.MinValue;
            PublicKey = null;
        }

        public void CopyFrom(DataZugriffLoginZertifikat source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZugriffLoginZertifikatLfdNr = source.ZugriffLoginZertifikatLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            CreationDate = source.CreationDate;
            // ToArray gives the copy its own byte array, so changing the source key afterwards
            // does not alter this one.
            PublicKey = source.PublicKey == null ? null : source.PublicKey.ToArray();
        }

        /// <summary>
        /// Only the first list element is copied; further elements are ignored. A null or empty
        /// list clears, and a null first element also clears through CopyFrom(null).
        /// </summary>
        public void CopyFrom(List<DataZugriffLoginZertifikat> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int ZugriffLoginZertifikatLfdNr
        {
            get { return _zugriffLoginZertifikatLfdNr; }
            set { SetProperty(ref _zugriffLoginZertifikatLfdNr, value); }
        }

        public int FkZugriffLoginLfdNr
        {
            get { return _fkZugriffLoginLfdNr; }
            set { SetProperty(ref _fkZugriffLoginLfdNr, value); }
        }

        public DateTime CreationDate
        {
            get { return _creationDate; }
            set { SetProperty(ref _creationDate, value); }
        }

        /// <summary>
        /// The getter hands out the stored array itself, so a caller that changes its bytes changes
        /// this record's key.
        /// </summary>
        public byte[] PublicKey
        {
            get { return _publicKey; }
            set { SetProperty(ref _publicKey, value); }
        }
    }
}
