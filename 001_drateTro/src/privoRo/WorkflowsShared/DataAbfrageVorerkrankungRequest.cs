using privoRo.Global;

using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.WorkflowsShared
{
    /// <summary>
    /// Data-Objekt für Request an Vorerkrankung-File
    /// </summary>
    public class DataAbfrageVorerkrankungRequest
    {
        /// <summary>
        /// enum eArtDerAbfrage
        /// </summary>
        public enum eArtDerAbfrage
        {
            /// <summary>
            /// Unbekannt
            /// </summary>
            Unbekannt = 0,

            /// <summary>
            /// Krankheit in Lohn prüfen
            /// </summary>
            Auto = 1,

            /// <summary>
            /// Prüfung starten Krankheit
            /// </summary>
            Krankheit = 2,

            /// <summary>
            /// Prüfung starten Reha
            /// </summary>
            Reha = 3,

            /// <summary>
            /// Prüfung starten Übergangsgeld
            /// </summary>
            Uebergangsgeld = 4,

            /// <summary>
            /// Alle Prüfungen ignorieren, keine Vorerkrankungsprüfung durchführen.
            /// </summary>
            Ignore = 5
        }

        /// <summary>
        /// Data AU-Zeitraum
        /// </summary>
        public class DataAU
        {
            /// <summary>
            /// Beginn AU-Zeitauem
            /// </summary>
            public DateTime BeginAu { get; set; }

            /// <summary>
            /// Ende AU-Zeitraum
            /// </summary>
            public DateTime EndeAu { get; set; }

            /// <summary>
            /// Freie Bemerkung
            /// </summary>
            public string Bemerkung { get; set; }

            /// <summary>
            /// DeepClone
            /// </summary>
            /// <returns></returns>
            public DataAU DeepClone()
            {
                // MemberwiseClone is enough here because every field is a DateTime or a string,
                // and neither is changed in place.
                return (DataAU)MemberwiseClone();
            }
        }

        /// <summary>
        /// Liste der AUs
        /// </summary>
        public System.Collections.Generic.List<DataAU> AuZeitraeume { get; set; } = new List<DataAU>(); 

        /// <summary>
        /// LohnMandant lfdNr
        /// </summary>
        public int FkMandantLfdNr { get; set; }

        /// <summary>
        /// LohnMitarbeiterLfdNr
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// WorkflowAufgabeLfdNr
        /// </summary>
        public int FkWorkflowAufgabeLfdNr { get; set; }

        /// <summary>
        /// lohn-Fehlzeit-laufende Nummer
        /// </summary>
        public int FkFehlzeitenArbeitsunfaehigLfdNr { get; set; }

        /// <summary>
        /// lohn-Fehlzeit-Zeile-laufende Nummer
        /// </summary>
        public int FkFehlzeitenArbeitsunfaehigZeileLfdNr { get; set; }

        /// <summary>
        /// Art der Vorerkranungsprüfung
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public eArtDerAbfrage Art { get; set; }

        /// <summary>
        /// Begin der Aktuellen Krankheit
        /// </summary>
        public DateTime BeginAktuelleKrankheit { get; set; }

        /// <summary>
        /// DeepClone
        /// </summary>
        /// <returns></returns>
        public DataAbfrageVorerkrankungRequest DeepClone()
        {
            // MemberwiseClone copies the value fields. Without the next line, the clone would
            // share its AU list with the original.
            DataAbfrageVorerkrankungRequest clone = (DataAbfrageVorerkrankungRequest)MemberwiseClone();
            // Each AU entry is cloned, so changes to the clone's periods leave the original
            // untouched. A null list or a null entry throws here.
            clone.AuZeitraeume = AuZeitraeume.Select(au => au.DeepClone()).ToList();
            return clone;
        }
    }
}
