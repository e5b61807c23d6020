/*
 * Carries the answer to a session request: the session id and an EncryptedSessionId string, flags
 * for a required SMS step, superuser and employee logins, the language, the Mandanten keyed by an
 * int, and an error code.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Session
{
    public class SessionResult
    {
        public int ZugriffLoginLfdNr;

        public SessionResult()
        {
            // ErrorCode None and Guid.Empty are the starting values. Sprache is not set and holds
            // the enum's default value.
            SessionId = Guid.Empty;
            IsSmsRequired = false;
            IsSuperuser = false;
            IsMitarbeiter = false;
            ErrorCode = eErrorCode.None;
            EncryptedSessionId = "";
            Mandanten = new Dictionary<int, SessionDataMandant>();
            ZugriffLoginLfdNr = 0;
        }

        public Guid SessionId { get; set; }

        public string EncryptedSessionId { get; set; }

        public bool IsSmsRequired { get; set; }

        public bool IsSuperuser { get; set; }

        public bool IsMitarbeiter { get; set; }

        public MyGlobal.eSprache Sprache { get; set; }

        public Dictionary<int,SessionDataMandant> Mandanten { get; set; }

        public eErrorCode ErrorCode { get; set; }

        public enum eErrorCode
        {
            None,
            InvalidUserName,
            InvalidPassword,
            TelekomLoginFailed,
            TelekomSmsNichtVerschickt,
            TelekomToManyRequests,
            KobilRequestFailed,
            InvalidMeldaviaDongle,
            InvalidBarcode
        }
    }
}
