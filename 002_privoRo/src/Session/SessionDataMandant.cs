/*
 * Holds a Mandant's session data: its keys and business name, three settings objects, a general
 * settings list, a module map keyed by eModul, the employee list, a role map and an
 * XmlDatevReweStamm object. The constructor creates every collection empty but leaves the three
 * settings objects and DatevReweStamm null, so readers must check those before use. CopyFrom
 * refills the existing collections instead of replacing them.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Extras;
using privoRo.DatevReweData;

namespace privoRo.Session
{
    public class SessionDataMandant
    {
        public int MandantLfdNr;
        public SessionDataMandant()
        {
            MandantLfdNr = 0;
            Mandantennummer = 0;
            BezeichnungBetrieb = "";
            DatevReweStamm = null;
            IsMitarbeiterInitialisiert = false;
            ExtrasEinstellungenLohnMandant = null;
            ExtrasEinstellungenFibuMandant = null;
            ExtrasEinstellungenAllgemeinMandant = null;
            Module = new Dictionary<MyGlobal.eModul, SessionDataMandantModul>();
            Mitarbeiter = new ObservableCollection<SessionDataMandantMitarbeiter>();
            Einstellungen = new List<DataGlobalEinstellungen>();
            Rollen = new Dictionary<int, string>();
        }

        /// <summary>
        /// Scalars and the settings objects are assigned directly, so the objects end up shared
        /// with source. The four collections keep their own instances but are filled with the
        /// source's element references, so an ObservableCollection bound elsewhere stays the same
        /// object.
        /// </summary>
        public void CopyFrom(SessionDataMandant source)
        {
            MandantLfdNr = source.MandantLfdNr;
            Mandantennummer = source.Mandantennummer;
            BezeichnungBetrieb = source.BezeichnungBetrieb;
            DatevReweStamm = source.DatevReweStamm;
            IsMitarbeiterInitialisiert = source.IsMitarbeiterInitialisiert;
            ExtrasEinstellungenLohnMandant = source.ExtrasEinstellungenLohnMandant;
            ExtrasEinstellungenFibuMandant = source.ExtrasEinstellungenFibuMandant;
            ExtrasEinstellungenAllgemeinMandant = source.ExtrasEinstellungenAllgemeinMandant;

            // Clearing first stops Add from throwing on keys already present here. The source's
            // keys are unique, so the refill itself cannot collide.
            Module.Clear();
            foreach (KeyValuePair<MyGlobal.eModul, SessionDataMandantModul> mod in source.Module)
                Module.Add(mod.Key, mod.Value);

            Mitarbeiter.Clear();
            foreach (SessionDataMandantMitarbeiter mit in source.Mitarbeiter)
                Mitarbeiter.Add(mit);

            Einstellungen.Clear();
            Einstellungen.AddRange(source.Einstellungen);

            Rollen.Clear();
            foreach (KeyValuePair<int, string> rol in source.Rollen)
                Rollen.Add(rol.Key, rol.Value);
        }

        public int Mandantennummer { get; set; }
        public string BezeichnungBetrieb { get; set; }
        public bool IsMitarbeiterInitialisiert { get; set; }
        public DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }
        public DataExtrasEinstellungenFibuMandant ExtrasEinstellungenFibuMandant { get; set; }
        public DataExtrasEinstellungenAllgemeinMandant ExtrasEinstellungenAllgemeinMandant { get; set; }
        public List<DataGlobalEinstellungen> Einstellungen { get; set; }
        public Dictionary<MyGlobal.eModul, SessionDataMandantModul> Module { get; set; }
        public ObservableCollection<SessionDataMandantMitarbeiter> Mitarbeiter { get; set; }
        public Dictionary<int, string> Rollen { get; set; }
        public XmlDatevReweStamm DatevReweStamm { get; set; }
    }
}
