/*
 * Holds the header of one month's pre-entry (Vorerfassung) for a Mandant: identifiers, the period,
 * the creating login, three completion flags and a list of status records, one per Abrechnungsart.
 * The constructor puts every member into a defined empty state: zero numbers, false flags,
 * DateTime.MinValue dates and an empty list. DateTime.MinValue acts as the "not set" marker;
 * DataLohnMonatsdatenVorerfassungMainShort.ImageNameDelete tests dates against the same value. The
 * nested DataAbrufStatus stores release and Festschreibung dates and login numbers, with the same
 * defaults.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn
{
    // Hauptknoten für die Vorerfassung
    public class DataLohnMonatsdatenVorerfassungMain
    {
        public DataLohnMonatsdatenVorerfassungMain()
        {
            FkMandantLfdNr = 0;
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            IsAllesFestgeschrieben = false;
            IsAllesFestgeschriebenKanzlei = false;
            IsFreigegebeneDatenVorhanden = false;
            ZugriffLoginLfdNrAngelegt = 0;
            Zeitraum = DateTime.MinValue;
            DatumAngelegt = DateTime.MinValue;
            // The list starts empty, not null, so entries can be added or iterated at once. The
            // public setter can still replace it with null.
            AbrufStatus = new List<DataAbrufStatus>();
        }
        public int LohnMonatsdatenVorerfassungMainLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public int ZugriffLoginLfdNrAngelegt { get; set; }
        public bool IsAllesFestgeschrieben { get; set; }
        public bool IsAllesFestgeschriebenKanzlei { get; set; }
        public bool IsFreigegebeneDatenVorhanden { get; set; }
        public DateTime Zeitraum { get; set; }
        public DateTime DatumAngelegt { get; set; }
        public List<DataAbrufStatus> AbrufStatus { get; set; }
        /// <summary>
        /// Each entry is tagged by its Abrechnungsart. Nothing here keeps that value unique within
        /// the list, so two entries with the same Abrechnungsart are possible.
        /// </summary>
        public class DataAbrufStatus
        {
            // Speichert Status des Abrufs (Vorerfassung von Kanzlei, welche Status dabei)
            public DataAbrufStatus()
            {
                // MinValue on all three dates means the status has not been released or
                // festgeschrieben yet.
                DatumFreigegeben = DateTime.MinValue;
                DatumFestgeschrieben = DateTime.MinValue;
                DatumFestgeschriebenKanzlei = DateTime.MinValue;
                ZugriffLoginLfdNrFestgeschriebenKanzlei = 0;
                ZugriffLoginLfdNrFestgeschrieben = 0;
                ZugriffLoginLfdNrFreigegeben = 0;
                // Unbekannt marks an entry that is not yet assigned to a billing type.
                Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            }
            public DateTime DatumFreigegeben { get; set; }
            public DateTime DatumFestgeschrieben { get; set; }
            public DateTime DatumFestgeschriebenKanzlei { get; set; }
            public int ZugriffLoginLfdNrFreigegeben { get; set; }
            public int ZugriffLoginLfdNrFestgeschrieben { get; set; }
            public int ZugriffLoginLfdNrFestgeschriebenKanzlei { get; set; }
            public MyGlobalEnums.eAbrechnungsart Abrechnungsart { get; set; }
        }
    }
}
