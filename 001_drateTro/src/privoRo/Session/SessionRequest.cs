using System;

using privoRo.Global;

namespace privoRo.Session
{
    /// <summary>
    /// Request für Login durch Client.
    /// Login für gv3kClient Anwendung
    /// </summary>
    /// <remarks>
    /// Ablauf:
    /// Login LogMeIn mit: Login + Password, Request: Action = "Login" Action = "Login" 
    /// - DataUserResultLogin
    /// -   wenn Result.RequireFirebaseToken, dann Anwendung:
    /// -     Firebase Service aufrufen und Token erfragen
    /// -     Token mit Action = "FireBaseToken" an LogMeinIn übergeben
    /// -   wenn Result.LoginSuccessfull, dann Anwendung:
    /// -     Mandanten vorhanden: SessionLfdNr behalten, 
    /// -     MandantenListe abfragen mit Action = "Mandanten"
    /// -     DataUserResultMandanten
    /// -    -ist MandantenLfdNr = 0 und es gibt nur einen Mandant, dann mit diese LfdNr fortfahren
    /// -   wenn Result.TwoFaktorCodeRequired, dann Anwendung:
    /// -     Benutzer muss 2 Faktor Code per SMS bekommen und eintragen
    /// -     Mit SessionLfdNr und Code Login2Weiter abfragen mit Action = "Dialog2Weiter"
    /// -   wenn Result.IsPasswordExpired, dann Anwendung:
    /// -     Benutzer muss Passwort ändern
    /// -     Mit Action "SetPasswordWdh" abherr senden. Sollte durch das UI beim einlesen des neuen Passworts erfolgen
    /// -     Wenn der Benutzer Passwort geändert hat 
    /// -     Mit SessionLfdNr und dem alten und dem neuen PassWort mit Action = "SetPassord" senden
    /// -     Passwort als Result.NewPassword wieder zurück Prüfen, ob das Passwort Result.NewPassord mit dem Aktulle eingtragenen übereinstimmt. Wenn nicht muss die Eingabe wiederholt werden. wenn ja, Passwort übernehmen und Login durchführen
    /// </remarks>
    ///  <example>spezielle Ablauf mit Otp
    /// 1) LogMeIn mit: Login + Password, Request: Action = "Login", Result: AntwortAusbuchenTelekom für SMS
    /// 2) Benutzer muss SMS Code zugeschickt bekommen und eintragen
    /// 3) Nach eingabe des Codes Login mit LogInWeiter abfragen -> Löst Session.OtpStage = 1 aus
    /// 4) wenn Result.NewKennwort = true, dann muss der Benutzer neuen Passwort eingeben 
    /// 5) nach Eingabe des "alten" Passworts, kann wird erstmal Action="SetPasswordWdh" mit "alten" Passwort aufgerufen. Das sollte beim setzen des Focus im Feld für neues Passwort vorgenommen werden. Damit wird die Verbindungsberechtigung geprüft und ein Einmalpasswort kuzrfristig freigeschaltet. Nach dem Abfragen des "alten" Passworts wird dann das angebote "neue" Passwort mit Action="SetPasswordWdh" an den Server gesendet. Mit den ermittelten neuen Passwort wird dann ein  Login mit Action="Login" durchgeführt.
    /// 5) Wenn Passwordwechsel erfolgreich dann nachfolgend in anderen Fällen Login mit Action = "LogInWeiter"
    /// </example>
    public class SessionRequest
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SessionRequest()
        {
            // Guid.Empty for SessionId and DeviceGuid means "not set", as at the first Login call
            // before the server has issued a session.
            SessionId = Guid.Empty;
            User = "";
            Password = "";
            // ZweiterFaktor stays empty until the user has entered a code sent by SMS.
            ZweiterFaktor = "";
            CryptoboxSerial = "";
            Version = "";
            VersionFrameworkBuild = 0;
            VersionOs = "";
            VersionConnection = "";
            HardwareModel = "";
            DeviceGuid = Guid.Empty;
            FirebaseToken = "";
            RemoteIp = "";
            // A MandantLfdNr of 0 means no tenant was chosen. If exactly one tenant exists, the
            // flow continues with that tenant's number.
            MandantLfdNr = 0;
            DeviceToken = "";
        }

        /// <summary>
        /// Die Session ID, die vom Server bei 
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// Device Guid wird für einmalige Activierung nach Smartphone Neustart benötigt. Wenn vorhanden wird dieser zusätzlich geprüft. 
        /// </summary>
        public Guid DeviceGuid { get; set; }

        /// <summary>
        /// ClientArt - App oder Web
        /// App= gv3k Client-App
        /// </summary>
        public string VersionConnection { get; set; }

        /// <summary>
        /// User
        /// </summary>
        public string User { get; set; }

        /// <summary>
        ///  Passwort.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Crypto Box Seriennummer. Wenn Lizensiert leer lassen
        /// </summary>
        public string CryptoboxSerial { get; set; }

        /// <summary>
        /// Version der Software
        /// </summary> 
        public string Version { get; set; }

        /// <summary>
        /// Hardware Modell, z.B. iPhone 14
        /// </summary>
        public string HardwareModel { get; set; }

        /// <summary>
        /// Version der Software
        /// </summary> 
        public int VersionFrameworkBuild { get; set; }

        /// <summary>
        ///  Maximale Größe von Attachmnets (Base64 Dokunmente) die vom Client zum Server gesendet werden
        ///  kann
        /// </summary>
        public System.Int32 MaxDocumentSize { get; set; }

        /// <summary>
        /// Betriebssystem
        /// </summary> 
        public string VersionOs { get; set; }

        /// <summary>
        /// Firebase Token
        /// </summary>
        public string FirebaseToken { get; set; }

        /// <summary>
        /// 2. Faktor Code
        /// </summary>
        public string ZweiterFaktor { get; set; }

        /// <summary>
        /// remote IP
        /// </summary>
        public string RemoteIp { get; set; }
        
        /// <summary>
        /// mandantLfdNr
        /// </summary>
        public int MandantLfdNr { get; set; }

        /// <summary>
        /// Device Token. Ist ggf. erzwungen
        /// </summary>
        public string DeviceToken { get; set; }
    }
}
