using System.Collections.Generic;
using System.Collections.ObjectModel;
using privoRo.Global;

using privoRo.DatevReweData;

namespace privoRo.Session
{
    /// <summary>
    /// Mandant Daten
    /// </summary>
    public class SessionDataMandant
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SessionDataMandant()
        {
            MandantLfdNr = 0;
            Mandantennummer = 0;
            BridalorMandantGruppeLfdNr = 0;
            BezeichnungBetrieb = "";
            // DatevReweStamm starts as null. Callers must check it before use.
            DatevReweStamm = null;
            IsMitarbeiterInitialisiert = false;
            IsSmartphoneAccess = false;
            CurrentUserMitarbeiterName = "";
            CurrentUserMitarbeiterLfdNr = 0;
            BezeichnungBetriebInklMandantNr = "";
            // Rechte und Module
            Module = new Dictionary<MyGlobal.eModul, SessionDataMandantModul>();
            // Mitarbeiter
            Mitarbeiter = new ObservableCollection<SessionDataMandantMitarbeiter>();
            Einstellungen = new List<DataGlobalEinstellungen>();
            ExtrasEinstellungenLohnMandant = null;
        }

        /// <summary>
        /// Kopiiert alle Eigenschaften von einem anderen Objekt in dieses erzeugt ggf. neue Referenz- Typen 
        /// </summary>
        /// <param name="source"> Objekt, mit den zu kopierenden Eigenschaften</param>
        public void CopyFrom(SessionDataMandant source)
        {
            MandantLfdNr = source.MandantLfdNr;
            Mandantennummer = source.Mandantennummer;
            BridalorMandantGruppeLfdNr = source.BridalorMandantGruppeLfdNr;
            BezeichnungBetrieb = source.BezeichnungBetrieb;
            // DatevReweStamm and every Module and Mitarbeiter entry below are copied by reference.
            // Afterwards both objects share the same item instances.
            DatevReweStamm = source.DatevReweStamm;
            CurrentUserMitarbeiterName = source.CurrentUserMitarbeiterName;
            CurrentUserMitarbeiterLfdNr = source.CurrentUserMitarbeiterLfdNr;
            IsMitarbeiterInitialisiert = source.IsMitarbeiterInitialisiert;
            IsSmartphoneAccess = source.IsSmartphoneAccess;
            BezeichnungBetriebInklMandantNr = source.BezeichnungBetriebInklMandantNr;
            // The containers are emptied and refilled in place, so this object keeps its own
            // Dictionary and collection instances. Mitarbeiter raises collection change events for
            // each Clear and Add.
            Module.Clear();
            foreach (var kv in source.Module)
            {
                // Using Add on a freshly cleared dictionary cannot throw on duplicates, because
                // source.Module's keys are already unique.
                Module.Add(kv.Key, kv.Value);
            }
            Mitarbeiter.Clear();
            foreach (var item in source.Mitarbeiter)
            {
                Mitarbeiter.Add(item);
            }
            Einstellungen.Clear();
            // No null checks are made here. A null source, or a null collection on the source,
            // throws.
            Einstellungen.AddRange(source.Einstellungen);
            ExtrasEinstellungenLohnMandant = source.ExtrasEinstellungenLohnMandant;
        }
        /// <summary>
        /// Mandant laufende Nummer
        /// </summary>
        public int MandantLfdNr { get; set; }

        /// <summary>
        /// MAndant Nummer
        /// </summary>
        public int Mandantennummer { get; set; }

        /// <summary>
        /// LB Mandantgruppe LfdNr
        /// </summary>
        public int BridalorMandantGruppeLfdNr { get; set; }

        /// <summary>
        /// FbBezeichnung Breieb
        /// </summary>
        public string BezeichnungBetrieb { get; set; }

        /// <summary>
        /// FbBezeichnung Breieb
        /// </summary>
        public string BezeichnungBetriebInklMandantNr { get; set; }
        
        /// <summary>
        /// ist Mitarbeiter in diesem Mandant initialisiert?
        /// </summary>
        public bool IsMitarbeiterInitialisiert { get; set; }

        /// <summary>
        /// Ist Login für Smartphone Zugriff in diesm MAndant gesperrt?
        /// </summary>
        public bool IsSmartphoneAccess { get; set; }

        /// <summary>
        /// LoginMitarbeiterLfdNr
        /// </summary>
        public int CurrentUserMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// MitarbeiterName
        /// </summary>
        public string CurrentUserMitarbeiterName { get; set; }

        /// <summary>
        /// Globale Einstellungen Live
        /// </summary>
        public List<DataGlobalEinstellungen> Einstellungen { get; set; }

        /// <summary>
        /// Module Dictionary
        /// </summary>
        public Dictionary<MyGlobal.eModul, SessionDataMandantModul> Module { get; set; }

        /// <summary>
        /// Mitarbeiter
        /// </summary>
        public ObservableCollection<SessionDataMandantMitarbeiter> Mitarbeiter { get; set; }

        /// <summary>
        /// Datev-Rewe Stamm Daten
        /// </summary>
        public XmlDatevReweStamm DatevReweStamm { get; set; }

        public Extras.DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }

    }
}
