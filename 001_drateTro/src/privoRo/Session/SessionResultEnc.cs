using System;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Data Verschlüsselung für die Wep-API
    /// </summary>
    public class SessionResultEnc
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SessionResultEnc()
        {
            // KeyEncrypted and VectorEncrypted are not initialised and remain null, unlike the
            // three fields here that start as empty strings.
            JsonEncrypted = String.Empty;
            PasswordEncrypted = String.Empty;
            SaltEncrypted = String.Empty;
        }

        /// <summary>
        /// Verschlüsselte Session - Data
        /// </summary>
        public String JsonEncrypted { get; set; }

        /// <summary>
        /// Public Key für Verschlüsselung der Json-Session. Besteht aus einem Verschlüsselungs-Key in Base64 mit einem Verschlüsselungs-Vektor in Base64 mit \ getrennt 
        /// </summary>
        public String KeyEncrypted { get; set; }

        /// <summary>
        /// Public Key für Verschlüsselung der Json-Session. Besteht aus einem Verschlüsselungs-Key in Base64 mit einem Verschlüsselungs-Vektor in Base64 mit \ getrennt 
        /// </summary>
        public String VectorEncrypted { get; set; }

        /// <summary>
        /// Passwort für Verschlüsselung der Session
        /// </summary>
        public String PasswordEncrypted { get; set; }

        /// <summary>
        /// Passwort für Verschlüsselung der Session
        /// </summary>
        public String SaltEncrypted { get; set; }
    }
}
