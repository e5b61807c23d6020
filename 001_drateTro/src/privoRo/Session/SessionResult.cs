using System;
using System.Collections.Generic;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Login Session Result
    /// </summary>
    public class SessionResult
    {
        /// <summary>
        /// enum für Fehlercodes
        /// </summary>
        public enum eErrorCode
        {
            /// <summary>
            /// kein Fehler
            /// </summary>
            None = 0,
            /// <summary>
            /// Benutzer nicht erkannt
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            InvalidUserName = 1,
            /// <summary>
            /// Passwort falsch
            /// </summary>
            InvalidPassword = 2,
            /// <summary>
            /// Telekom Login
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            TelekomLoginFailed = 3,
            /// <summary>
            /// Telekom Sms nicht versendet
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            TelekomSmsNichtVerschickt = 4,
            /// <summary>
            /// Zu viele Anfragen
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            TelekomToManyRequests = 5,
            /// <summary>
            /// ADMIN: Kein Zugriff auf Kobil Lizenz-Server.
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            KobilRequestFailed = 6,
            /// <summary>
            /// Ungültiger Meldavia-Dongle
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            InvalidMeldaviaDongle = 7,
            /// <summary>
            /// Ungültiger Barcode eingegeben
            /// </summary>
            [Obsolete(message: "Nicht Verwenden", error: false)]
            InvalidBarcode = 8,
            /// <summary>
            /// Zu viele fehlerhafte Anmeldeversuche - Zugriffslogin gesperrt
            /// </summary>
            TooManyIncorrectLogins = 9,
            /// <summary>
            /// Anfrage nicht valide
            /// </summary>
            InvalidRequest = 10,
            /// <summary>
            /// Der Zugriffslogin (PasswortAlt) wurde zur erstmaligen Anmeldung hinterlegt, ist aber noch nicht über die Webseite (externer Zugriff auf Lohn) freigeschaltet.
            /// </summary>
            FreischaltungErforderlich = 11,
            /// <summary>
            /// Kein Einmalpasswort möglich
            /// </summary>
            KeinEinmalpasswortMoeglich = 12,
            /// <summary>
            /// Passord abgelaufen
            /// </summary>
            PasswordExpired = 13,
            /// <summary>
            /// Ungültige SessionID
            /// </summary>
            InvalidSessionId = 14,
            /// <summary>
            /// Zugriff gesperrt
            /// </summary>
            UserIsLocked = 15,
            /// <summary>
            /// Kein 2. Faktor hinterlegt!
            /// </summary>
            KeinZweiterFaktorHinterlegt = 16
        }

        /// <summary>
        ///  Konstruktor
        /// </summary>
        public SessionResult()
        {
            // Every flag starts false and ErrorCode starts as None, so a freshly constructed
            // result reads as having no error and requiring no further step.
            SessionId = Guid.Empty;
            IsSmsRequired = false;
            IsTotpRequired = false;
            IsSuperuser = false;
            IsMitarbeiter = false;
            IsTestserver = false;
            IsPasswortErforderlichWennKeineBiometrischeHandysperre = false;
            IsPasswortErforderlichWennKeineHandysperre = false;
            IsDatenschutzerklaerungAnzeigen = false;
            ErrorCode = SessionResult.eErrorCode.None;
            EncryptedSessionId = "";
            // Mandanten is keyed by an int. CopyFrom on SessionDataMandant does not populate this
            // dictionary.
            Mandanten = new Dictionary<int, SessionDataMandant>();
            ZugriffLoginLfdNr = 0;
            LoginName = "";
            BearerToken = "";
            EncryptionId = Guid.Empty;
            // The key and vector start as null, not empty arrays. Code that reads them must check
            // for null.
            EncryptionKey = null;
            EncryptionVector = null;
        }

        /// <summary>
        /// SessionId im Klartext
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// Mit Passwort verschlüsselte SessionId
        /// </summary>
        public string EncryptedSessionId { get; set; }

        /// <summary>
        /// eindeutige ID des Schlüssels
        /// </summary>
        public Guid EncryptionId { get; set; }

        /// <summary>
        /// Byte Array Key für die Verschlüsselung der Session.
        /// </summary>
        public byte[] EncryptionKey { get; set; }

        /// <summary>
        /// Byte Array Vecekor für die Verschlüsselung der Session.
        /// </summary>
        public byte[] EncryptionVector { get; set; }

        /// <summary>
        /// Nachfolgernde SMS erforderlich?
        /// </summary>
        public bool IsSmsRequired { get; set; }

        /// <summary>
        /// Ist Google Authentification required TOTP?
        /// </summary>
        public bool IsTotpRequired { get; set; }

        /// <summary>
        /// Superuser zur Administartion?
        /// </summary>
        public bool IsSuperuser { get; set; }

        /// <summary>
        /// Mitarbeiteranmeldung?
        /// </summary>
        public bool IsMitarbeiter { get; set; }

        /// <summary>
        /// Testserver? TOTP wird deaktiviert.
        /// </summary>
        public bool IsTestserver { get; set; }

        /// <summary>
        /// Zeige Datenschutzerklärung an?
        /// </summary>
        public bool IsDatenschutzerklaerungAnzeigen { get; set; }
        
        /// <summary>
        /// Wird eine pw-Eingabe verlangt wenn keine biometrische Zugriffssperre aufgrund fehlender Hardware möglich ist?
        /// </summary>
        public bool IsPasswortErforderlichWennKeineHandysperre { get; set; } 

        /// <summary>
        /// Wird eine pw-Eingabe verlangt wenn keine biometrische Zugriffssperre eingrichtet wurde?
        /// </summary>
        public bool IsPasswortErforderlichWennKeineBiometrischeHandysperre { get; set; } 

        /// <summary>
        /// ZugriffLoginLfdNr
        /// </summary>
        public int ZugriffLoginLfdNr { get; set; }

        /// <summary>
        /// LoginName
        /// </summary>
        public String LoginName { get; set; }

        /// <summary>
        /// WebApiToken
        /// </summary>
        public string BearerToken { get; set; } 


        /// <summary>
        /// Sprache
        /// </summary>
        public MyGlobal.eSprache Sprache { get; set; }

        /// <summary>
        /// Mandanten
        /// </summary>
        public Dictionary<int, SessionDataMandant> Mandanten { get; set; }

        /// <summary>
        ///Fehler Code
        /// </summary>
        public eErrorCode ErrorCode { get; set; }
    }
}
