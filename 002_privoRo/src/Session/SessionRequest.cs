/*
 * Carries the login data of a session request: session id, user and password, a serial, version
 * details for the client, framework, OS and connection, a flag to skip loading employees, and a
 * Mandant key.
 */
using System;

namespace privoRo.Session
{
    public class SessionRequest
    {
        public SessionRequest()
        {
            // MaxDocumentSize is not set here and so starts at zero.
            SessionId = Guid.Empty;
            User = "";
            Password = "";
            CryptoboxSerial = "";
            Version = "";
            VersionFrameworkBuild = 0;
            VersionOs = "";
            VersionConnection = "";
            IsMitarbeiterNichtLaden = false;
            MandantLfdNr = 0;
        }

        public Guid SessionId { get; set; }

        public string VersionConnection { get; set; }
        
        public string User { get; set; }

        public string Password { get; set; }

        public string CryptoboxSerial { get; set; }

        public string Version { get; set; }

        public int VersionFrameworkBuild { get; set; }

        public int MaxDocumentSize { get; set; }

        public string VersionOs { get; set; }

        public bool IsMitarbeiterNichtLaden { get; set; }

        public int MandantLfdNr { get; set; }
    }
}
