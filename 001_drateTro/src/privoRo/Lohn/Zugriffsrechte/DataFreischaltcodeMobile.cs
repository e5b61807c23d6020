/*
 * Holds one mobile device entry: two Fk numbers, the last login time, OS and app version texts,
 * free information and a device hash. The strings hold empty text rather than null both at field
 * initialisation and after Clear. CopyFrom takes all seven values from an instance or from the
 * first list element, and resets through Clear when there is none.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zugriffsrechte
{
    public class DataFreischaltcodeMobile : BindableBase
    {
        private int _fkZugriffLoginLfdNr;
        private int _fkZugriffLoginPushDeviceLfdNr;
        private DateTime _lastLogin;
        private string _versionOs = "";
        private string _versionApp = "";
        private string _information = "";
        private string _freischaltungDeviceHash = "";

        public DataFreischaltcodeMobile()
        {
            Clear();
        }

        /// <summary>
        /// A cleared instance reports DateTime.MinValue for LastLogin and empty strings, not null.
        /// </summary>
        public virtual void Clear()
        {
            FkZugriffLoginLfdNr = 0;
            FkZugriffLoginPushDeviceLfdNr = 0;
            LastLogin = DateTime.MinValue;
            VersionOs = "";
            VersionApp = "";
            Information = "";
            FreischaltungDeviceHash = "";
        }

        /// <summary>
        /// Copies all seven properties. Strings are immutable, so sharing the source's string
        /// references keeps the two instances independent.
        /// </summary>
        public void CopyFrom(DataFreischaltcodeMobile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            FkZugriffLoginPushDeviceLfdNr = source.FkZugriffLoginPushDeviceLfdNr;
            LastLogin = source.LastLogin;
            VersionOs = source.VersionOs;
            VersionApp = source.VersionApp;
            Information = source.Information;
            FreischaltungDeviceHash = source.FreischaltungDeviceHash;
        }

        /// <summary>
        /// Only liste[0] is copied, so with several device rows the rest are dropped. A null or
        /// empty list clears.
        /// </summary>
        public void CopyFrom(List<DataFreischaltcodeMobile> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FkZugriffLoginLfdNr
        {
            get { return _fkZugriffLoginLfdNr; }
            set { SetProperty(ref _fkZugriffLoginLfdNr, value); }
        }

        public int FkZugriffLoginPushDeviceLfdNr
        {
            get { return _fkZugriffLoginPushDeviceLfdNr; }
            set { SetProperty(ref _fkZugriffLoginPushDeviceLfdNr, value); }
        }

        /// <summary>
        /// Letztes Login des Benutzers mit diesem Gerät
        /// </summary>
        public DateTime LastLogin
        {
            get { return _lastLogin; }
            set { SetProperty(ref _lastLogin, value); }
        }

        public string VersionOs
        {
            get { return _versionOs; }
            set { SetProperty(ref _versionOs, value); }
        }

        public string VersionApp
        {
            get { return _versionApp; }
            set { SetProperty(ref _versionApp, value); }
        }

        public string Information
        {
            get { return _information; }
            set { SetProperty(ref _information, value); }
        }

        public string FreischaltungDeviceHash
        {
            get { return _freischaltungDeviceHash; }
            set { SetProperty(ref _freischaltungDeviceHash, value); }
        }
    }
}
