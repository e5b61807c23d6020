/*
 * Collects the lookup data for one Mandant: decimal object ids, four int numbers,
 * Berufsgenossenschaft details, and keyed collections of DataLohnLuG entries such as Mitarbeiter,
 * Lohnarten, Abteilungen and Krankenkassen. The constructor zeroes the numbers and creates every
 * collection empty, so no collection field is null on a new instance. CopyFrom takes over the
 * scalar values it assigns from a source instance. It then refills each existing collection from
 * that source entry by entry, adding the entry objects as they are rather than cloning them.
 */
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnLuGMandant
    {
        /// <summary>
        /// Each decimal id starts at 0 on a new instance, whether or not the constructor assigns
        /// it, because 0 is the default for decimal fields.
        /// </summary>
        public decimal ObjectIdArbeitnehmer;
        public decimal ObjectIdBetriebsstaetten;
        public decimal ObjectIdAusfallschuessel;
        public decimal ObjectIdMitarbeitergruppen;
        public decimal ObjectIdAbteilungen;
        public decimal ObjectIdAzModelle;
        public decimal ObjectIdSetLohnarten;
        public decimal ObjectIdMdtFibuKost;
        public decimal ObjectIdOwneridVerbhauptmitgliedschaft1HaHau;
        public decimal ObjectIdKostenstellenMdtKost;

        /// <summary>
        /// These four numbers are zeroed in the constructor and copied one to one by CopyFrom.
        /// </summary>
        public int MandantZmsdNr;
        public int Mandantennummer;
        public int Beraternummer;
        public int MandantLfdNr;

        /// <summary>
        /// Start as an empty string and 0, and are copied by CopyFrom like the numbers above.
        /// </summary>
        public string BerufsgenossenschaftName { get; set; }
        public int BerufsgenossenschaftBetriebsnummer { get; set; }

        /// <summary>
        /// These are public fields, so outside code can assign a different or null collection.
        /// CopyFrom needs each one to be non-null because it calls Clear on it.
        /// </summary>
        public Dictionary<int, DataLohnLuGAusfallschluessel> Ausfallschluessel;
        /// <summary>
        /// Abteilungen and Kostenstellen are keyed by string and the others by int. Add throws
        /// ArgumentException on a key that is already present.
        /// </summary>
        public Dictionary<string, DataLohnLuGAbteilung> Abteilungen;
        public Dictionary<int, DataLohnLuGLohnart> Lohnarten;
        public Dictionary<int, DataLohnLuGMitarbeiter> Mitarbeiter;
        public Dictionary<int, DataLohnLuGMitarbeitergruppe> Mitarbeitergruppen;
        /// <summary>
        /// Two separate dictionaries of DataLohnLuGLand entries under int keys; CopyFrom refills
        /// each one on its own.
        /// </summary>
        public Dictionary<int, DataLohnLuGLand> LandNationenschluessel;
        public Dictionary<int, DataLohnLuGLand> LandNationsnummer;
        public Dictionary<int, DataLohnLuGReligion> Religionen;
        public Dictionary<int, DataLohnLuGKrankenkasse> Krankenkassen;
        public Dictionary<int, DataLohnLuGArbeitszeitmodell> Arbeitszeitmodelle;
        public Dictionary<int, DataLohnLuGFamilienstand> Familienstaende;
        public Dictionary<string, DataLohnLuGKostenstelle> Kostenstellen;
        public Dictionary<int, DataLohnLuGGruppe> Gruppe01;
        public Dictionary<int, DataLohnLuGGruppe> Gruppe02;
        public Dictionary<int, DataLohnLuGGeschlecht> Geschlechter;
        /// <summary>
        /// A list rather than a dictionary, so it can hold repeated entries and keeps them in
        /// order.
        /// </summary>
        public List<DataLohnLuGKrankenkasseZugeordnet> KrankenkassenZugeordnet;
        public Dictionary<int, DataLohnLuGLeistungsgruppeStatistik> LeistungsgruppeStatistik;
        
        /// <summary>
        /// Every collection is created empty here, so none is null after construction.
        /// </summary>
        public DataLohnLuGMandant()
        {
            ObjectIdArbeitnehmer = 0;
            ObjectIdAusfallschuessel = 0;
            ObjectIdAbteilungen = 0;
            ObjectIdMitarbeitergruppen = 0;
            ObjectIdBetriebsstaetten = 0;
            ObjectIdAzModelle = 0;
            ObjectIdOwneridVerbhauptmitgliedschaft1HaHau = 0;
            ObjectIdKostenstellenMdtKost = 0;
            ObjectIdMdtFibuKost = 0;

            MandantZmsdNr = 0;
            MandantLfdNr = 0;
            Mandantennummer = 0;
            Beraternummer = 0;

            BerufsgenossenschaftName = "";
            BerufsgenossenschaftBetriebsnummer = 0;

            Ausfallschluessel = new Dictionary<int, DataLohnLuGAusfallschluessel>();
            Abteilungen = new Dictionary<string, DataLohnLuGAbteilung>();
            Lohnarten = new Dictionary<int, DataLohnLuGLohnart>();
            Mitarbeiter = new Dictionary<int, DataLohnLuGMitarbeiter>();
            Mitarbeitergruppen = new Dictionary<int, DataLohnLuGMitarbeitergruppe>();
            LandNationenschluessel = new Dictionary<int, DataLohnLuGLand>();
            LandNationsnummer = new Dictionary<int, DataLohnLuGLand>();
            Religionen = new Dictionary<int, DataLohnLuGReligion>();
            Familienstaende = new Dictionary<int, DataLohnLuGFamilienstand>();
            Krankenkassen = new Dictionary<int, DataLohnLuGKrankenkasse>();
            Arbeitszeitmodelle = new Dictionary<int, DataLohnLuGArbeitszeitmodell>();
            Kostenstellen = new Dictionary<string, DataLohnLuGKostenstelle>();
            Gruppe01 = new Dictionary<int, DataLohnLuGGruppe>();
            Gruppe02 = new Dictionary<int, DataLohnLuGGruppe>();
            Geschlechter = new Dictionary<int, DataLohnLuGGeschlecht>();
            KrankenkassenZugeordnet = new List<DataLohnLuGKrankenkasseZugeordnet>();
            LeistungsgruppeStatistik = new Dictionary<int, DataLohnLuGLeistungsgruppeStatistik>();
        }

        /// <summary>
        /// source must not be null, because its members are read without a check. Scalar values are
        /// assigned first, then each collection is cleared and refilled. If this instance itself is
        /// passed in, every collection ends up empty, because each one is cleared before its own
        /// contents are read.
        /// </summary>
        public void CopyFrom(DataLohnLuGMandant source)
        {
            ObjectIdArbeitnehmer = source.ObjectIdArbeitnehmer; 
            ObjectIdAusfallschuessel = source.ObjectIdAusfallschuessel; 
            ObjectIdAbteilungen = source.ObjectIdAbteilungen;
            ObjectIdMitarbeitergruppen = source.ObjectIdMitarbeitergruppen;
            ObjectIdBetriebsstaetten = source.ObjectIdBetriebsstaetten;
            ObjectIdAzModelle = source.ObjectIdAzModelle;
            ObjectIdOwneridVerbhauptmitgliedschaft1HaHau = source.ObjectIdOwneridVerbhauptmitgliedschaft1HaHau;
            ObjectIdKostenstellenMdtKost = source.ObjectIdKostenstellenMdtKost;
            ObjectIdMdtFibuKost = source.ObjectIdMdtFibuKost;
            MandantZmsdNr = source.MandantZmsdNr;
            Mandantennummer = source.Mandantennummer;
            Beraternummer = source.Beraternummer;
            MandantLfdNr = source.MandantLfdNr;

            BerufsgenossenschaftName = source.BerufsgenossenschaftName;
            BerufsgenossenschaftBetriebsnummer = source.BerufsgenossenschaftBetriebsnummer;

            // Clearing first keeps Add from throwing on keys this instance already holds. Keys
            // within one source dictionary are unique, so the refill cannot collide.
            Abteilungen.Clear();
            foreach (KeyValuePair<string, DataLohnLuGAbteilung> kvp in source.Abteilungen)
            {
                Abteilungen.Add(kvp.Key, kvp.Value);
            }
            Ausfallschluessel.Clear();
            foreach (KeyValuePair<int, DataLohnLuGAusfallschluessel> kvp in source.Ausfallschluessel)
            {
                Ausfallschluessel.Add(kvp.Key, kvp.Value);
            }
            Lohnarten.Clear();
            foreach (KeyValuePair<int, DataLohnLuGLohnart> kvp in source.Lohnarten)
            {
                Lohnarten.Add(kvp.Key, kvp.Value);
            }
            Mitarbeiter.Clear();
            foreach (KeyValuePair<int, DataLohnLuGMitarbeiter> kvp in source.Mitarbeiter)
            {
                Mitarbeiter.Add(kvp.Key, kvp.Value);
            }
            Mitarbeitergruppen.Clear();
            foreach (KeyValuePair<int, DataLohnLuGMitarbeitergruppe> kvp in source.Mitarbeitergruppen)
            {
                Mitarbeitergruppen.Add(kvp.Key, kvp.Value);
            }
            // The two Land dictionaries are independent, so refilling LandNationsnummer before
            // LandNationenschluessel does not change the result.
            LandNationsnummer.Clear();
            foreach (KeyValuePair<int, DataLohnLuGLand> kvp in source.LandNationsnummer)
            {
                LandNationsnummer.Add(kvp.Key, kvp.Value);
            }
            LandNationenschluessel.Clear();
            foreach (KeyValuePair<int, DataLohnLuGLand> kvp in source.LandNationenschluessel)
            {
                LandNationenschluessel.Add(kvp.Key, kvp.Value);
            }
            Religionen.Clear();
            foreach (KeyValuePair<int, DataLohnLuGReligion> kvp in source.Religionen)
            {
                Religionen.Add(kvp.Key, kvp.Value);
            }
            Krankenkassen.Clear();
            foreach (KeyValuePair<int, DataLohnLuGKrankenkasse> kvp in source.Krankenkassen)
            {
                Krankenkassen.Add(kvp.Key, kvp.Value);
            }
            Arbeitszeitmodelle.Clear();
            foreach (KeyValuePair<int, DataLohnLuGArbeitszeitmodell> kvp in source.Arbeitszeitmodelle)
            {
                Arbeitszeitmodelle.Add(kvp.Key, kvp.Value);
            }
            Familienstaende.Clear();
            foreach (KeyValuePair<int, DataLohnLuGFamilienstand> kvp in source.Familienstaende)
            {
                Familienstaende.Add(kvp.Key, kvp.Value);
            }
            // Like Abteilungen, this dictionary is keyed by string, so keys are matched by exact
            // string value when refilled.
            Kostenstellen.Clear();
            foreach (KeyValuePair<string, DataLohnLuGKostenstelle> kvp in source.Kostenstellen)
            {
                Kostenstellen.Add(kvp.Key, kvp.Value);
            }
            Gruppe01.Clear();
            foreach (KeyValuePair<int, DataLohnLuGGruppe> kvp in source.Gruppe01)
            {
                Gruppe01.Add(kvp.Key, kvp.Value);
            }
            Gruppe02.Clear();
            foreach (KeyValuePair<int, DataLohnLuGGruppe> kvp in source.Gruppe02)
            {
                Gruppe02.Add(kvp.Key, kvp.Value);
            }
            Geschlechter.Clear();
            foreach (KeyValuePair<int, DataLohnLuGGeschlecht> kvp in source.Geschlechter)
            {
                Geschlechter.Add(kvp.Key, kvp.Value);
            }
            LeistungsgruppeStatistik.Clear();
            foreach (KeyValuePair<int, DataLohnLuGLeistungsgruppeStatistik> kvp in source.LeistungsgruppeStatistik)
            {
                LeistungsgruppeStatistik.Add(kvp.Key, kvp.Value);
            }
            // AddRange keeps the source order and any repeated entries. It throws
            // ArgumentNullException if the source list is null.
            KrankenkassenZugeordnet.Clear();
            KrankenkassenZugeordnet.AddRange(source.KrankenkassenZugeordnet);
        }
    }
}
