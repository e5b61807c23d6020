/*
 * Describes one request to the Extras operations: Command picks the operation and the other
 * properties carry the parameters it needs, most of them left at neutral defaults when unused. The
 * constructor puts every value into a fixed starting state: zero, false, empty string,
 * DateTime.MinValue, Guid.Empty or null. A handler can therefore test for an unset parameter.
 * Nested data objects travel as references and stay null unless the caller assigns them.
 */
using System;

//------------------------------------------------------------------------------------------------------------------------
namespace privoRo.Extras
{
    public class ExtrasRequest
    {
        /// <summary>
        /// Members are numbered by position from 0, so inserting one in the middle renumbers every
        /// later member, and anything that stores or sends commands as numbers would then map them
        /// to other operations. NoCommand is 0, the default of an unset field.
        /// </summary>
        public enum eCommand
        {
            NoCommand,
            DeleteZugriffLogin,                                     // Lösche Datensatz Zugriff-Login
            InitialisiereDefaultZugriffsrechte,                     // Initialisiere Default-Zugriffsrechte (Background-Worker-Call!)
            InsertZugriffLogin,                                     // Hinzufügen neuer Datensatz im Zugriff-Login
            SelectMandantenKanzlei,                                 // Lese alle aktiven Firmenstammdaten der Kanzlei alle Benutzer
            SelectFirmenstammMandant,                               // Lies Firmenstammdaten des letzten Benutzers
            SelectZugriffLogin,                                     // Lese Zugriff-Login-Daten des letzten Benutzers
            SelectAllZugriffLogin,                                  // Lese Zugriff-Login-Daten aller Benutzer der Firma
            UpdateZugriffLogin,                                     // Aktualisiere Zugriff-Login-Daten des letzten Benutzers
            UpdateZugriffLoginMandant,                              // Aktualisiere ZugriffLoginMandanten des aktuellen Benutzers
            SendInitialPassword,                                    // Sende neues InitialPassword
            CreateZugriffLogin,                                     // Anlegen neuer Registrierungsanforderung
            RegisterZugriffLogin,                                   // Ändern Passwort und Geburtsdatum bei Registrierungsanforderung
            ResetPasswordStep1,                                     // Step 1 Reset Password
            SelectUserLoginZusatzdaten,                             // Lies UserLogin-Zusatzdaten
            UpdateUserLoginZusatzdaten,                             // Aktualisiere UserLogin-Zusatzdaten
            TrackFeature,                                           // Track Funktion nutzen
            TrackException,                                         // Track Fehler
            SelectTrackingInfo,                                     // Selektiere Tracking-Infos für den Caller
            SelectExceptionInfo,                                    // Selektiere Exception-Infos für den Caller
            SelectFeatureUsage,                                     // Selektiere Nutzung der Funktionen
            ResetPasswordStep2,                                     // Step 2 Reset Password
            SelectSecondMitarbeiterMitarbeiterportal,               // Selektiere den/die Zweitmitarbeiter für Mitarbeiterportal
            AddSecondMitarbeiterMitarbeiterportal,                  // Addiere den/die Zweitmitarbeiter für Mitarbeiterportal
            RemoveSecondMitarbeiterMitarbeiterportal,               // RemoveSecondMitarbeiterMitarbeiterportal
            ExitPageSecondMitarbeiterMitarbeiterportal,             // Verwerfen alle Neuanlagen (Löschen der letzten Einträge, da neu)
            ZugriffLoginStatus,                                     // Selektiere alle Registrierten zusammen und ihrem Status
            ResendInitialPassword,                                  // Sende neues InitialPassword
            ResetErrorCounter,                                      // Reset Fehlerzähler
            ResetSmsUsage,                                          // Reset SMS-Usage
            UpdateZugriffLogin2,                                    // Aktualisiere Zugriff-Login-Daten des letzten Benutzers
            SelectEinstellungen,                                    // Lese Einstellungen aus gv3k
            UpdateEinstellungenFibuMandant,                         // Aktualisiere Einstellungen Fibu-Mandant
            UpdateEinstellungenLohnMandant,                         // Aktualisiere Einstellungen Lohn-Mandant
            UpdateEinstellungenAllgemeinMandant,                    // Aktualisiere Einstellungen Allgemein-Mandant
            UpdateEinstellungenAllgemeinBenutzer,                   // Aktualisiere Einstellungen Allgemein-Benutzer
            RemoveException,                                        // RemoveException
            GetTooltips,                                            // Fragen Tooltips
            SelectAllRollen,                                        // Selektiere alle Rollen (für den Mandenten)
            UpdateRolle,                                            // UpdateRolle
            InsertRolle,                                            // InsertRolle
            RemoveRolle,                                            // DeleteRolle
            RenameRolle,                                            // RenameRolle
            /// <summary>
            /// C# allows the trailing comma after the last member, so new members can be appended
            /// below it without touching this line.
            /// </summary>
            UpdateEinstellungenLohnPersonalakteFelder,
        }

        //--------------------------------------------------------------------------------------------------------------
        public ExtrasRequest()
        {
            // The int identifiers all start at 0, the value callers can test as not given.
            MandantLfdNr = 0;
            MandantMitarbeiterLfdNr = 0;
            MandantLfdNrRequest = 0;

            ZugriffLoginLfdNr = 0;

            // PrimaryKey also starts at 0 until a command that needs a key sets it.
            PrimaryKey = 0;

            // Every boolean starts false, so only flags a caller sets explicitly are on.
            IsServerException = false;

            Flag = false;

            Rolle = 0;

            IsFibuImport = false;
            IsLohnImport = false;
            IsZugriffsrechteAdmin = false;

            // Strings start empty instead of null, so they can be compared or concatenated without
            // null checks.
            Funktelefon = "";
            Vorname = "";
            Name = "";
            LoginName = "";

            // Passwort and Zugangscode start empty like the other strings.
            Passwort = "";
            Zugangscode = "";

            Feature = "";
            ExceptionShort = "";
            ExceptionLong = "";
            TooltipHash = "";

            // DateTime.MinValue is the starting birth date when none is given.
            Geburtsdatum = DateTime.MinValue;

            // Nested data objects stay null until the caller sets them, so handlers must check for
            // null before reading them.
            ZugriffLogin = null;
            UserLoginZusatzdaten = null;

            // A period with both ends at MinValue is the unset range.
            PeriodeVon = DateTime.MinValue;
            PeriodeBis = DateTime.MinValue;

            // Guid.Empty is the starting session id until the caller supplies one.
            SessionId = Guid.Empty;

            // A request built without setting Command carries NoCommand.
            Command = eCommand.NoCommand;
            // Sprache defaults to deutsch from MyGlobal.eSprache.
            Sprache = privoRo.Global.MyGlobal.eSprache.deutsch;

            // ExtrasEinstellungenLohnMandant is not set here and keeps the null default of a
            // reference property.
            ExtrasRolleVerwalten = null;
        }

        //--------------------------------------------------------------------------------------------------------------
        public int MandantLfdNr { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public int MandantMitarbeiterLfdNr { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public int MandantLfdNrRequest { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public int ZugriffLoginLfdNr { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public int PrimaryKey { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool Flag { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsFibuImport { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsLohnImport { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsZugriffsrechteAdmin { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsServerException { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public int Rolle { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string Funktelefon { get; set; }
        /// <summary>
        /// Vorname and Name start as empty strings from the constructor and are null only if a
        /// caller assigns null.
        /// </summary>
        public string Vorname { get; set; }
        public string Name { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string LoginName { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string Passwort { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string Zugangscode { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string Feature { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string ExceptionShort { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string ExceptionLong { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string TooltipHash { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DateTime Geburtsdatum { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasZugriffLogin ZugriffLogin { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public Session.DataUserLoginZusatzdaten UserLoginZusatzdaten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasRolleVerwalten ExtrasRolleVerwalten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DateTime PeriodeVon { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DateTime PeriodeBis { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public Guid SessionId { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public privoRo.Global.MyGlobal.eSprache Sprache { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public eCommand Command { get; set; }
    }
}
