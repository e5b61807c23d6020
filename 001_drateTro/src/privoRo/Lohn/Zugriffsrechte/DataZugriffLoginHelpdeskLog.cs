/*
 * Holds one log entry as fifteen bindable properties: five LfdNr numbers, two Guids, two
 * DateTimes, a code hash, the action kind with its separate text, a counter, a login name and a
 * remote IP text. Clear gives every property an empty value. CopyFrom copies all fifteen from an
 * instance or from the first list element, clearing on missing input. Only ArtVorgang has its own
 * JSON handling and is written as a member name instead of a number.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Entity bridalor.zugriff_login_helpdesk_log
    /// </summary>
    public class DataZugriffLoginHelpdeskLog : BindableBase
    {
        /// <summary>
        /// Members are numbered by position, from Unbekannt 0 to BarcodeLoeschen 9. Inserting a
        /// member shifts the numbers of every later one; the JSON of ArtVorgang is unaffected
        /// because it uses names.
        /// </summary>
        public enum eArtVorgang
        {
            Unbekannt,
            CodeFuerPasswortVergessen,
            PasswortZuruecksetzen,
            DeviceAktiviert,
            PasswortAendern,
            ZuVieleFehlerversuche,
            DeviceGesperrt,
            BenutzerEntsperren,
            BenutzerSperren,
            BarcodeLoeschen
        }

        private int _zugriffLoginHelpdeskLogLfdNr;
        private int _fkZugriffLoginModifiedLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkZugriffLoginLfdNr;
        private int _fehlerZaehler;
        private Guid _sessionIdModified;
        private Guid _deviceId;
        private DateTime _datumZeitModifed;
        private DateTime _codePasswortVergessenGueltigBis;
        private string _codePasswortVergessenHash = "";
        private eArtVorgang _artVorgang;
        private string _artVorgangBezeichnung = "";
        private string _loginName = "";
        private string _remoteIp = "";

        public DataZugriffLoginHelpdeskLog()
        {
            Clear();
        }

        /// <summary>
        /// Resets to empty markers rather than nulls: 0 for numbers, Guid.Empty for both Guids,
        /// DateTime.MinValue for both dates, empty text for the strings and Unbekannt for
        /// ArtVorgang.
        /// </summary>
        public virtual void Clear()
        {
            ZugriffLoginHelpdeskLogLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            FkZugriffLoginModifiedLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            SessionIdModified = Guid.Empty;
            DatumZeitModifed = DateTime.MinValue;
            CodePasswortVergessenGueltigBis = DateTime.MinValue;
            DeviceId = Guid.Empty;
            CodePasswortVergessenHash = "";
            LoginName = "";
            ArtVorgang = eArtVorgang.Unbekannt;
            ArtVorgangBezeichnung = "";
            FehlerZaehler = 0;
            RemoteIp = "";
        }

        /// <summary>
        /// Copies all fifteen properties one by one. A null source clears the instance instead.
        /// </summary>
        public void CopyFrom(DataZugriffLoginHelpdeskLog source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZugriffLoginHelpdeskLogLfdNr = source.ZugriffLoginHelpdeskLogLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            FkZugriffLoginModifiedLfdNr = source.FkZugriffLoginModifiedLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            SessionIdModified = source.SessionIdModified;
            DatumZeitModifed = source.DatumZeitModifed;
            CodePasswortVergessenGueltigBis = source.CodePasswortVergessenGueltigBis;
            DeviceId = source.DeviceId;
            CodePasswortVergessenHash = source.CodePasswortVergessenHash;
            ArtVorgang = source.ArtVorgang;
            ArtVorgangBezeichnung = source.ArtVorgangBezeichnung;
            LoginName = source.LoginName;
            FehlerZaehler = source.FehlerZaehler;
            RemoteIp = source.RemoteIp;
        }

        public void CopyFrom(List<DataZugriffLoginHelpdeskLog> liste)
        {
            // Only liste[0] is used. A null or empty list, or a null first element, clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int ZugriffLoginHelpdeskLogLfdNr
        {
            get { return _zugriffLoginHelpdeskLogLfdNr; }
            set { SetProperty(ref _zugriffLoginHelpdeskLogLfdNr, value); }
        }

        public int FkZugriffLoginModifiedLfdNr
        {
            get { return _fkZugriffLoginModifiedLfdNr; }
            set { SetProperty(ref _fkZugriffLoginModifiedLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkZugriffLoginLfdNr
        {
            get { return _fkZugriffLoginLfdNr; }
            set { SetProperty(ref _fkZugriffLoginLfdNr, value); }
        }

        public int FehlerZaehler
        {
            get { return _fehlerZaehler; }
            set { SetProperty(ref _fehlerZaehler, value); }
        }

        public Guid SessionIdModified
        {
            get { return _sessionIdModified; }
            set { SetProperty(ref _sessionIdModified, value); }
        }

        public DateTime DatumZeitModifed
        {
            get { return _datumZeitModifed; }
            set { SetProperty(ref _datumZeitModifed, value); }
        }

        public DateTime CodePasswortVergessenGueltigBis
        {
            get { return _codePasswortVergessenGueltigBis; }
            set { SetProperty(ref _codePasswortVergessenGueltigBis, value); }
        }

        public string CodePasswortVergessenHash
        {
            get { return _codePasswortVergessenHash; }
            set { SetProperty(ref _codePasswortVergessenHash, value); }
        }

        public Guid DeviceId
        {
            get { return _deviceId; }
            set { SetProperty(ref _deviceId, value); }
        }

        /// <summary>
        /// ART_VORGANG 
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtVorgang ArtVorgang
        {
            // Because of StringEnumConverter, this value is serialized as the member name, for
            // example PasswortAendern instead of 4. Renaming a member changes the written text,
            // and text that still holds the old name can no longer be read back.
            get { return _artVorgang; }
            set { SetProperty(ref _artVorgang, value); }
        }

        public string ArtVorgangBezeichnung
        {
            // Kept beside ArtVorgang as free text and copied separately. Nothing in the class
            // fills it from the enum, so setting ArtVorgang leaves it unchanged, and a source
            // whose two values disagree passes that disagreement on through CopyFrom.
            get { return _artVorgangBezeichnung; }
            set { SetProperty(ref _artVorgangBezeichnung, value); }
        }

        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }

        public string RemoteIp
        {
            get { return _remoteIp; }
            set { SetProperty(ref _remoteIp, value); }
        }
    }
}
