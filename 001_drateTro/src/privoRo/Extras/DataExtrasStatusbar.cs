/*
 * Declares four plain data carriers for usage tracking: the current user's last action and
 * feature, per-feature counts, per-login usage with version strings, and recent sessions. None of
 * them raises change notifications. Their constructors only set strings to empty, numbers to zero
 * and times to DateTime.MinValue.
 */
using privoRo.Global;
using System;

namespace privoRo.Extras
{
    public class DataExtrasTrackingCurrentUser
    {
        public DataExtrasTrackingCurrentUser()
        {
            LastAction = DateTime.MinValue;
            LastFeature = "";
            LoginName = "";
            SoftwareVersion = "";
        }


        public DateTime LastAction { get; set; }
        public string LastFeature { get; set; }
        public string LoginName { get; set; }
        public string SoftwareVersion { get; set; }
    }

    public class DataExtrasTrackingFeatures
    {
        public DataExtrasTrackingFeatures()
        {
            Feature = "";
            Anzahl = 0;
        }

        public string Feature { get; set; }
        public int Anzahl { get; set; }
    }

    public class DataExtrasTrackingFeatureUsage
    {
        /// <summary>
        /// Public fields rather than properties; the constructor sets each string to empty.
        /// </summary>
        public int ZugriffLoginLfdNr;
        public string LoginName;
        public string VersionClient;
        public string VersionFramework;
        public string VersionOs;
        public string VersionConnection;

        /// <summary>
        /// Stays null until it is assigned, so readers must check for null before indexing.
        /// </summary>
        public int[] Anzahl;

        public DataExtrasTrackingFeatureUsage()
        {
            ZugriffLoginLfdNr = 0;
            LoginName = "";
            VersionClient = "";
            VersionFramework = "";
            VersionOs = "";
            VersionConnection = "";
            Anzahl = null;
        }
    }

    public class DataExtrasTrackingLastSessions
    {
        public DataExtrasTrackingLastSessions()
        {
            LoginName = "";
            SoftwareVersion = "";
            LoginDateTime = DateTime.MinValue;
            Duration = 0;
        }

        public string LoginName { get; set; }
        public string SoftwareVersion { get; set; }
        public DateTime LoginDateTime { get; set; }
        public decimal Duration { get; set; }

    }

}
