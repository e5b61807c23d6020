/*
 * Carries the answer to an Extras request: Status reports the outcome, and whichever data
 * properties the operation fills hold the returned lists and objects. The constructor sets every
 * collection and data object to null rather than to an empty list, so unfilled parts stay null and
 * readers must check before iterating. IsInvalidSessionId and SessionId travel next to Status as
 * separate values.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Extras
{
    public class ExtrasResult
    {
        /// <summary>
        /// Unbekannt is 0 and the constructor default, so a result whose Status was never set reads
        /// as Unbekannt. Ok and KeinFehler are distinct members and compare unequal. Members are
        /// numbered by position, so reordering renumbers them.
        /// </summary>
        public enum eStatus
        {
            Unbekannt,
            Ok,
            KeinZugriff,
            DoppelterDatensatz,
            UngueltigeRegistrierung,
            RegistrierungAbgelaufen,
            RegistrierungErfolgreich,
            UngueltigerZugangscode,
            BenutzerNichtGefunden,
            BenutzerGesperrt,
            PasswortZuKurz,
            BridalorApiException,
            BridalorApiNichtErreichbar,   
            KeinFehler,
            KeineTelefonnummerHinterlegt,
        }


        //--------------------------------------------------------------------------------------------------------------
        public ExtrasResult()
        {
            // Lists start null, not empty, so iterating one the handler did not fill throws a
            // NullReferenceException unless the reader checks first.
            ExtrasMandantenKurzform = null;
            ExtrasUnternehmensstammdaten = null;
            ExtrasZugriffLogin = null;
            ExtrasLoginKurzform = null;
            ExtrasRollenstammdaten = null;

            ExtrasCurrentUsers = null;
            ExtrasUsersZeitreihe = null;
            ExtrasExceptions = null;
            ExtrasTrackingLastSessions = null;

            // Status stays Unbekannt until a handler assigns an outcome.
            Status = eStatus.Unbekannt;
            // The session flag starts false and is kept apart from Status, so both have to be
            // read.
            IsInvalidSessionId = false;
            UserLoginZusatzdaten = null;
            ZugriffLogin = null;

            Features = null;
            ExtrasTrackingFeatureUsage = null;

            ExtrasZugriffLoginMandant = null;
            ExtrasZugriffLoginStatus = null;
            // SmsFunktelefon is the only string and starts empty instead of null.
            SmsFunktelefon = "";

            ExtrasRolleVerwalten = null;

            // This flag starts false and is true only when a handler sets it.
            IsLohnUndGehaltStammdatenserverAktiv = false;

            // Guid.Empty is the starting session id; ExtrasEinstellungenLohnMandant, not set here,
            // keeps its null default.
            SessionId = Guid.Empty;
        }


        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasTrackingFeatureUsage> ExtrasTrackingFeatureUsage { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<string> Features { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasMandantKurzform> ExtrasMandantenKurzform { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasZugriffLogin> ExtrasZugriffLogin { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasLoginKurzform> ExtrasLoginKurzform { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasUnternehmensstammdaten ExtrasUnternehmensstammdaten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasRollenstammdaten> ExtrasRollenstammdaten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasTrackingCurrentUser> ExtrasCurrentUsers { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasTrackingLastSessions> ExtrasTrackingLastSessions { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasUsersZeitreihe> ExtrasUsersZeitreihe { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasException> ExtrasExceptions { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasZugriffLoginMandant> ExtrasZugriffLoginMandant { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public Session.DataUserLoginZusatzdaten UserLoginZusatzdaten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasZugriffLogin ZugriffLogin { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasZugriffLoginStatus ExtrasZugriffLoginStatus { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasRolleVerwalten> ExtrasRolleVerwalten { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public string SmsFunktelefon { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsInvalidSessionId { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public bool IsLohnUndGehaltStammdatenserverAktiv { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public Guid SessionId { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public eStatus Status { get; set; }
    }
}
