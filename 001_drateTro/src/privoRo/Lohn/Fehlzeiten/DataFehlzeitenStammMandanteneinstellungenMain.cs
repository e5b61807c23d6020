/*
 * Holds the main Mandant-level settings for Fehlzeiten. These are numbers pointing at workflow
 * records of several kinds, at an integration settings record and at a colour palette record, plus
 * two colour strings and three default strings. Clear resets all seventeen properties, and the
 * constructor calls it. CopyFrom copies the same seventeen, either from one source or from the
 * first element of a list. An enum and a static combobox table describe where data comes from,
 * each table entry pairing an enum value with a text key.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammMandanteneinstellungenMain : BindableBase
    {
        public DataFehlzeitenStammMandanteneinstellungenMain()
        {
            // Calling Clear here gives the five string properties an empty string instead of null.
            Clear();
        }

        public void Clear()
        {
            // Every property reset here is also copied in CopyFrom. A new property must be added
            // to both methods, or one of them will leave it out.
            FehlzeitenStammMandantMainLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorIntegrationGfosEinstellungenLfdNr = 0;
            FkWorkflowStammKrankheitLfdNr = 0;
            FkWorkflowStammUrlaubLfdNr = 0;
            FkWorkflowStammSonderurlaubLfdNr = 0;
            FkWorkflowStammHomeofficeLfdNr = 0;
            FkWorkflowStammBildungsurlaubLfdNr = 0;

            FkWorkflowStammFortbildungLfdNr = 0;

            FkWorkflowStammFreizeitausgleichLfdNr = 0;
            FkWorkflowStammFehlzeitManuellLfdNr = 0;
            FkBridalorFarbePaletteVertretungLfdNr = 0;
            // Strings are set to empty rather than left null, so a cleared instance holds no null
            // string.
            FarbeVertretung = "";
            FarbeVertretungDark = "";
            GfosDefaultAbteilung = "";
            GfosDefaultKostenstelle = "";
            GfosDefaultOrganisationseinheit = "";
        }

        public void CopyFrom(DataFehlzeitenStammMandanteneinstellungenMain source)
        {
            // A null source resets the instance instead of throwing.
            if (source == null) 
            {
                Clear();
            } else 
            {
                FehlzeitenStammMandantMainLfdNr = source.FehlzeitenStammMandantMainLfdNr;
                FkMandantLfdNr = source.FkMandantLfdNr;
                FkBridalorIntegrationGfosEinstellungenLfdNr = source.FkBridalorIntegrationGfosEinstellungenLfdNr;
                FkWorkflowStammKrankheitLfdNr = source.FkWorkflowStammKrankheitLfdNr;
                FkWorkflowStammUrlaubLfdNr = source.FkWorkflowStammUrlaubLfdNr;
                FkWorkflowStammSonderurlaubLfdNr = source.FkWorkflowStammSonderurlaubLfdNr;
                FkWorkflowStammHomeofficeLfdNr = source.FkWorkflowStammHomeofficeLfdNr;
                FkWorkflowStammBildungsurlaubLfdNr = source.FkWorkflowStammBildungsurlaubLfdNr;

                FkWorkflowStammFortbildungLfdNr = source.FkWorkflowStammFortbildungLfdNr;

                FkWorkflowStammFreizeitausgleichLfdNr = source.FkWorkflowStammFreizeitausgleichLfdNr;
                FkWorkflowStammFehlzeitManuellLfdNr = source.FkWorkflowStammFehlzeitManuellLfdNr;
                FkBridalorFarbePaletteVertretungLfdNr = source.FkBridalorFarbePaletteVertretungLfdNr;
                FarbeVertretung = source.FarbeVertretung;
                FarbeVertretungDark = source.FarbeVertretungDark;
                // The three default strings are copied in a different order than Clear resets
                // them; each still receives the source's value.
                GfosDefaultKostenstelle = source.GfosDefaultKostenstelle;
                GfosDefaultAbteilung = source.GfosDefaultAbteilung;
                GfosDefaultOrganisationseinheit = source.GfosDefaultOrganisationseinheit;
            }
        }

        /// <summary>
        /// Uses only the first element. Null or an empty list clears the instance, and a list of
        /// two copies entry 0 and drops entry 1.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammMandanteneinstellungenMain> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                // A null first element reaches the null branch of the single-item CopyFrom and
                // clears the instance.
                CopyFrom(liste[0]);
            }
        }

        private int _fehlzeitenStammMandantMainLfdNr;

        public int FehlzeitenStammMandantMainLfdNr
        {
            get { return _fehlzeitenStammMandantMainLfdNr; }
            set { this.SetProperty(ref _fehlzeitenStammMandantMainLfdNr, value); }
        }

        private int _fkMandantLfdNr;

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// This and the following workflow numbers each select one workflow record for one kind; 0
        /// is their cleared value.
        /// </summary>
        private int _fkWorkflowStammKrankheitLfdNr;

        public int FkWorkflowStammKrankheitLfdNr
        {
            get { return _fkWorkflowStammKrankheitLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammKrankheitLfdNr, value); }
        }

        private int _fkWorkflowStammUrlaubLfdNr;

        public int FkWorkflowStammUrlaubLfdNr
        {
            get { return _fkWorkflowStammUrlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammUrlaubLfdNr, value); }
        }

        private int _fkWorkflowStammFreizeitausgleichLfdNr;

        public int FkWorkflowStammFreizeitausgleichLfdNr
        {
            get { return _fkWorkflowStammFreizeitausgleichLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFreizeitausgleichLfdNr, value); }
        }

        private int _fkWorkflowStammSonderurlaubLfdNr;

        public int FkWorkflowStammSonderurlaubLfdNr
        {
            get { return _fkWorkflowStammSonderurlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammSonderurlaubLfdNr, value); }
        }

        private int _fkWorkflowStammHomeofficeLfdNr;

        public int FkWorkflowStammHomeofficeLfdNr
        {
            get { return _fkWorkflowStammHomeofficeLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammHomeofficeLfdNr, value); }
        }

        private int _fkWorkflowStammBildungsurlaubLfdNr;
        public int FkWorkflowStammBildungsurlaubLfdNr
        {
            get { return _fkWorkflowStammBildungsurlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammBildungsurlaubLfdNr, value); }
        }

        private int _fkWorkflowStammFortbildungLfdNr;

        public int FkWorkflowStammFortbildungLfdNr
        {
            get { return _fkWorkflowStammFortbildungLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFortbildungLfdNr, value); }
        }

        

        private int _fkWorkflowStammFehlzeitManuellLfdNr;

        public int FkWorkflowStammFehlzeitManuellLfdNr
        {
            get { return _fkWorkflowStammFehlzeitManuellLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFehlzeitManuellLfdNr, value); }
        }

        private int _fkBridalorFarbePaletteVertretungLfdNr;

        public int FkBridalorFarbePaletteVertretungLfdNr
        {
            get { return _fkBridalorFarbePaletteVertretungLfdNr; }
            set { this.SetProperty(ref _fkBridalorFarbePaletteVertretungLfdNr, value); }
        }

        private int _fkBridalorIntegrationGfosEinstellungenLfdNr;

        public int FkBridalorIntegrationGfosEinstellungenLfdNr
        {
            get { return _fkBridalorIntegrationGfosEinstellungenLfdNr; }
            set { this.SetProperty(ref _fkBridalorIntegrationGfosEinstellungenLfdNr, value); }
        }

        /// <summary>
        /// Colour kept as a plain string; Clear sets it to empty rather than to any default colour,
        /// and FarbeVertretungDark is handled the same way.
        /// </summary>
        private string _farbeVertretung;

        public string FarbeVertretung
        {
            get { return _farbeVertretung; }
            set { this.SetProperty(ref _farbeVertretung, value); }
        }

        private string _farbeVertretungDark;

        public string FarbeVertretungDark
        {
            get { return _farbeVertretungDark; }
            set { this.SetProperty(ref _farbeVertretungDark, value); }
        }

        /// <summary>
        /// The three default strings are emptied by Clear and copied unchanged by CopyFrom; nothing
        /// in this class checks their content.
        /// </summary>
        private string _gfosDefaultKostenstelle;

        public string GfosDefaultKostenstelle
        {
            get { return _gfosDefaultKostenstelle; }
            set { this.SetProperty(ref _gfosDefaultKostenstelle, value); }
        }

        private string _gfosDefaultAbteilung;

        public string GfosDefaultAbteilung
        {
            get { return _gfosDefaultAbteilung; }
            set { this.SetProperty(ref _gfosDefaultAbteilung, value); }
        }

        private string _gfosDefaultOrganisationseinheit;


        public string GfosDefaultOrganisationseinheit
        {
            get { return _gfosDefaultOrganisationseinheit; }
            set { this.SetProperty(ref _gfosDefaultOrganisationseinheit, value); }
        }

        /// <summary>
        /// Numbered 0 to 4 with Unbekannt as 0, so an uninitialised field of this type reads as
        /// Unbekannt.
        /// </summary>
        public enum eDatenherkunft
        {
            Unbekannt = 0,
            BridalorFehlzeitenverwaltung = 1,
            Standardimport = 2,
            Datev = 3,
            AbgeleitetAusSollzeiten = 4
        }

        /// <summary>
        /// The expression body builds the list anew on every read, so edits to the returned list do
        /// not persist. It holds four entries in the value order 0, 3, 1, 2, and value 4 has no
        /// entry, so a lookup of that value in the table finds nothing. JsonIgnore keeps the
        /// property out of Newtonsoft serialization.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenherkunft>> TableDatenherkunft => new List<DataCombobox<eDatenherkunft>>()
        {
            new DataCombobox<eDatenherkunft>() {Wert= eDatenherkunft.Unbekannt, BezeichnungKey= "Combobox-Unbekannt"},
            new DataCombobox<eDatenherkunft>() {Wert= eDatenherkunft.Datev, BezeichnungKey= "Combobox-Datev"},
            new DataCombobox<eDatenherkunft>() {Wert= eDatenherkunft.BridalorFehlzeitenverwaltung, BezeichnungKey = "Combobox-BridalorFehlzeitenverwaltung"},
            new DataCombobox<eDatenherkunft>() {Wert= eDatenherkunft.Standardimport, BezeichnungKey = "Combobox-Standardimport"}
        };
    }
}
