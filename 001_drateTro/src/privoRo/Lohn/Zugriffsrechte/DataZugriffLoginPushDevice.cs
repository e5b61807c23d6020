/*
 * Mirrors one stored push-device record for a login as bindable properties, each set through
 * SetProperty. The constructor runs Clear, so every field starts at an empty value: 0, false, an
 * empty string, Guid.Empty or DateTime.MinValue. Both CopyFrom overloads either take over every
 * value from a source or clear this object. The class has no validation and no derived state, so
 * any value passed in is kept as it is.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Enthält die Tabellenspalten einer Zeile aus der Tabelle zugriff_login_push_device
    /// </summary>
    public class DataZugriffLoginPushDevice : BindableBase
    {
        #region private fields

        private int _zugriffLoginPushDeviceLfdNr;
        private int _fkZugriffLoginLfdNr;
        private bool _isPushEnabled;
        private string _firebaseToken = "";
        private bool _isFirebaseTokenInvalid;
        /// <summary>
        /// Guid.Empty marks a record with no device id; Clear and the initializer both use it.
        /// </summary>
        private Guid _deviceGuid = Guid.Empty;
        private DateTime _lastLogin;
        private string _versionOs = "";
        private string _versionApp = "";
        private string _mobileAesKey = "";
        private string _hardwareModel = "";
        private int _freischaltungZugriffLoginLfdNr;
        private DateTime _freischaltungDatumZeit;
        /// <summary>
        /// This field has no initializer, but the default of Guid is Guid.Empty, the same value
        /// Clear gives it.
        /// </summary>
        private Guid _freischaltungSessionId;
        private string _freischaltungPublicKey = "";

        #endregion private fields
        #region constructors

        public DataZugriffLoginPushDevice()
        {
            // Clear is virtual, so an override in a derived class runs here, before that class's
            // own constructor body.
            Clear();
        }

        #endregion constructors
        #region methods
        /// <summary>
        /// Stellt sicher, dass alle Filed mit Default-Werten gefüllt sind
        /// </summary>
        public virtual void Clear()
        {
            // Resets all fifteen fields through their setters. DateTime.MinValue and Guid.Empty
            // are the empty values, so a caller looking for an unset time or id compares against
            // them.
            ZugriffLoginPushDeviceLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            IsPushEnabled = false;
            IsFirebaseTokenInvalid = false;
            FirebaseToken = "";
            DeviceGuid = Guid.Empty;
            LastLogin = DateTime.MinValue;
            VersionOs = "";
            VersionApp = "";
            MobileAesKey = "";
            HardwareModel = "";
            FreischaltungZugriffLoginLfdNr = 0;
            FreischaltungDatumZeit = DateTime.MinValue;
            FreischaltungSessionId = Guid.Empty;
            FreischaltungPublicKey = "";
        }

        /// <summary>
        /// Stellt sicher, dass die Felder dieses Objekts mit den Feldern entsprechend des Source gefüllt sind
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataZugriffLoginPushDevice source)
        {
            // A null source resets this object instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            // Strings are immutable, and Guid and DateTime are value types, so after the copy this
            // object shares nothing with the source that either side could change.
            ZugriffLoginPushDeviceLfdNr = source.ZugriffLoginPushDeviceLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            IsPushEnabled = source.IsPushEnabled;
            IsFirebaseTokenInvalid = source.IsFirebaseTokenInvalid;
            FirebaseToken = source.FirebaseToken;
            DeviceGuid = source.DeviceGuid;
            LastLogin = source.LastLogin;
            VersionOs = source.VersionOs;
            VersionApp = source.VersionApp;
            MobileAesKey = source.MobileAesKey;
            HardwareModel = source.HardwareModel;
            FreischaltungZugriffLoginLfdNr = source.FreischaltungZugriffLoginLfdNr;
            FreischaltungDatumZeit = source.FreischaltungDatumZeit;
            FreischaltungSessionId = source.FreischaltungSessionId;
            FreischaltungPublicKey = source.FreischaltungPublicKey;
        }

        /// <summary>
        /// Kopiert die Daten des ersten Liste-Element einer List&lt;DataZugriffLoginPushDevice&gt; in dieses Object
        /// </summary>
        /// <param name="liste">Die zu kopierende Liste</param>
        public void CopyFrom(List<DataZugriffLoginPushDevice> liste)
        {
            // Only element 0 is copied and any further elements are ignored; a null or empty list
            // clears this object.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // A null first element reaches the null check of the single-object overload and also
            // ends in Clear.
            CopyFrom(liste[0]);
        }

        #endregion methods

        #region Properties
        public int ZugriffLoginPushDeviceLfdNr
        {
            get => _zugriffLoginPushDeviceLfdNr;
            set => SetProperty(ref _zugriffLoginPushDeviceLfdNr, value);
        }

        public int FkZugriffLoginLfdNr
        {
            get => _fkZugriffLoginLfdNr;
            set => SetProperty(ref _fkZugriffLoginLfdNr, value);
        }

        public bool IsPushEnabled
        {
            get => _isPushEnabled;
            set => SetProperty(ref _isPushEnabled, value);
        }

        public bool IsFirebaseTokenInvalid
        {
            get => _isFirebaseTokenInvalid;
            set => SetProperty(ref _isFirebaseTokenInvalid, value);
        }

        /// <summary>
        /// Setting a new token leaves IsFirebaseTokenInvalid as it was; the two properties are set
        /// independently.
        /// </summary>
        public string FirebaseToken
        {
            get => _firebaseToken;
            set => SetProperty(ref _firebaseToken, value);
        }

        public Guid DeviceGuid
        {
            get => _deviceGuid;
            set => SetProperty(ref _deviceGuid, value);
        }

        public DateTime LastLogin
        {
            get { return _lastLogin; }
            set { SetProperty(ref _lastLogin, value); }
        }

        public string VersionOs
        {
            get => _versionOs;
            set => SetProperty(ref _versionOs, value);
        }

        public string VersionApp
        {
            get => _versionApp;
            set => SetProperty(ref _versionApp, value);
        }

        public string MobileAesKey
        {
            get => _mobileAesKey;
            set => SetProperty(ref _mobileAesKey, value);
        }

        public string HardwareModel
        {
            get => _hardwareModel;
            set => SetProperty(ref _hardwareModel, value);
        }

        public Guid FreischaltungSessionId
        {
            get => _freischaltungSessionId;
            set => SetProperty(ref _freischaltungSessionId, value);
        }

        public int FreischaltungZugriffLoginLfdNr
        {
            get => _freischaltungZugriffLoginLfdNr;
            set => SetProperty(ref _freischaltungZugriffLoginLfdNr, value);
        }

        public DateTime FreischaltungDatumZeit
        {
            get { return _freischaltungDatumZeit; }
            set { SetProperty(ref _freischaltungDatumZeit, value); }
        }

        public string FreischaltungPublicKey
        {
            get => _freischaltungPublicKey;
            set => SetProperty(ref _freischaltungPublicKey, value);
        }
        #endregion Properties
    }
}
