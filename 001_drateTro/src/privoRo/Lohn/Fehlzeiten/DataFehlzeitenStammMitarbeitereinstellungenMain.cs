/*
 * Holds a second flat record of integer keys and one text field, again as properties set through
 * SetProperty of BindableBase, with the constructor calling Clear for its starting state. Clear
 * gives eight keys 0, six keys -1, one key 1 and the text an empty string. The two CopyFrom
 * overloads copy every property from one instance or from the first list entry, and they reset
 * through Clear when given null or an empty list. Six of the keys carry DefaultValue and Populate
 * attributes whose values match what Clear sets.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammMitarbeitereinstellungenMain : BindableBase
    {
        private int _fkBridalorFunktionsmatrixGruppePlanungLfdNr;
        private int _fkWorkflowStammFreizeitausgleichLfdNr;
        private int _fkWorkflowStammFehlzeitManuellLfdNr;
        private int _fehlzeitenStammInternetMandantMitarbeiterMainLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkBridalorMitarbeitergruppeDefaultLfdNr;
        private int _fkBridalorMitarbeitergruppeStartseiteLfdNr;

        /// <summary>
        /// The initializers repeat the values Clear sets: -1 for six of these and 1 for the
        /// Bildungsurlaub key, which the DefaultValue(1) attribute further down mirrors.
        /// </summary>
        private int _fkWorkflowStammHomeofficeLfdNr = -1;
        private int _fkWorkflowStammBildungsurlaubLfdNr = 1;
        private int _fkWorkflowStammFortbildungLfdNr = -1;
        private int _fkWorkflowStammSonderurlaubLfdNr = -1;
        private int _fkWorkflowStammUrlaubLfdNr = -1;
        private int _fkWorkflowStammKrankheitLfdNr = -1;
        private int _fkBridalorIntegrationGfosEinstellungenLfdNr = -1;

        /// <summary>
        /// Starts as an empty string rather than null, and Clear restores that, so
        /// BesonderheitenLandzeiterkrankung reads as "" after construction or a reset.
        /// </summary>
        private string _besonderheitenLandzeiterkrankung = "";

        public DataFehlzeitenStammMitarbeitereinstellungenMain ()
        {
            Clear();
        }

        /// <summary>
        /// Assigns through the properties so resets go via SetProperty; any property added to the
        /// class needs a line here and in CopyFrom, or it keeps a stale value after a reset or a
        /// copy.
        /// </summary>
        public void Clear()
        {
            FehlzeitenStammInternetMandantMitarbeiterMainLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkBridalorIntegrationGfosEinstellungenLfdNr = -1;
            FkWorkflowStammKrankheitLfdNr = -1;
            FkWorkflowStammUrlaubLfdNr = -1;
            FkWorkflowStammSonderurlaubLfdNr = -1;
            FkWorkflowStammHomeofficeLfdNr = -1;
            FkWorkflowStammBildungsurlaubLfdNr = 1;
            FkWorkflowStammFortbildungLfdNr = -1;
            FkBridalorFunktionsmatrixGruppePlanungLfdNr = 0;
            FkWorkflowStammFreizeitausgleichLfdNr = 0;
            FkWorkflowStammFehlzeitManuellLfdNr = 0;
            FkBridalorMitarbeitergruppeDefaultLfdNr = 0;
            FkBridalorMitarbeitergruppeStartseiteLfdNr = 0;
            BesonderheitenLandzeiterkrankung = "";
        }

        /// <summary>
        /// A null source resets the object through Clear; otherwise each of the sixteen properties
        /// is taken from source in turn, including the Gfos key that has no JSON default attribute.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammMitarbeitereinstellungenMain source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FehlzeitenStammInternetMandantMitarbeiterMainLfdNr = source.FehlzeitenStammInternetMandantMitarbeiterMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkBridalorIntegrationGfosEinstellungenLfdNr = source.FkBridalorIntegrationGfosEinstellungenLfdNr;
            FkWorkflowStammKrankheitLfdNr = source.FkWorkflowStammKrankheitLfdNr;
            FkWorkflowStammUrlaubLfdNr = source.FkWorkflowStammUrlaubLfdNr;
            FkWorkflowStammSonderurlaubLfdNr = source.FkWorkflowStammSonderurlaubLfdNr;
            FkWorkflowStammHomeofficeLfdNr = source.FkWorkflowStammHomeofficeLfdNr;
            FkWorkflowStammBildungsurlaubLfdNr = source.FkWorkflowStammBildungsurlaubLfdNr;
            FkWorkflowStammFortbildungLfdNr = source.FkWorkflowStammFortbildungLfdNr;
            FkBridalorFunktionsmatrixGruppePlanungLfdNr = source.FkBridalorFunktionsmatrixGruppePlanungLfdNr;
            FkWorkflowStammFreizeitausgleichLfdNr = source.FkWorkflowStammFreizeitausgleichLfdNr;
            FkWorkflowStammFehlzeitManuellLfdNr = source.FkWorkflowStammFehlzeitManuellLfdNr;
            FkBridalorMitarbeitergruppeDefaultLfdNr = source.FkBridalorMitarbeitergruppeDefaultLfdNr;
            FkBridalorMitarbeitergruppeStartseiteLfdNr = source.FkBridalorMitarbeitergruppeStartseiteLfdNr;
            BesonderheitenLandzeiterkrankung = source.BesonderheitenLandzeiterkrankung;
        }

        /// <summary>
        /// Uses only liste[0]: for a list of two records, the second is ignored, and null or an
        /// empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammMitarbeitereinstellungenMain> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FehlzeitenStammInternetMandantMitarbeiterMainLfdNr
        {
            get { return _fehlzeitenStammInternetMandantMitarbeiterMainLfdNr; }
            set { this.SetProperty(ref _fehlzeitenStammInternetMandantMitarbeiterMainLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// Resets to -1 in Clear but has no DefaultValue or JsonProperty attribute. A JSON document
        /// without this member therefore leaves the value the constructor set, which is -1 for an
        /// object Newtonsoft creates through the parameterless constructor.
        /// </summary>
        public int FkBridalorIntegrationGfosEinstellungenLfdNr
        {
            get { return _fkBridalorIntegrationGfosEinstellungenLfdNr; }
            set { this.SetProperty(ref _fkBridalorIntegrationGfosEinstellungenLfdNr, value); }
        }

        public int FkBridalorMitarbeitergruppeDefaultLfdNr
        {
            get { return _fkBridalorMitarbeitergruppeDefaultLfdNr; }
            set { this.SetProperty(ref _fkBridalorMitarbeitergruppeDefaultLfdNr, value); }
        }

        public int FkBridalorMitarbeitergruppeStartseiteLfdNr
        {
            get { return _fkBridalorMitarbeitergruppeStartseiteLfdNr; }
            set { this.SetProperty(ref _fkBridalorMitarbeitergruppeStartseiteLfdNr, value); }
        }

        /// <summary>
        /// Populate makes Newtonsoft set -1 here when the JSON lacks this member; the next five
        /// workflow keys use the same pattern, with 1 instead of -1 for Bildungsurlaub.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammKrankheitLfdNr
        {
            get { return _fkWorkflowStammKrankheitLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammKrankheitLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammUrlaubLfdNr
        {
            get { return _fkWorkflowStammUrlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammUrlaubLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammSonderurlaubLfdNr
        {
            get { return _fkWorkflowStammSonderurlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammSonderurlaubLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammHomeofficeLfdNr
        {
            get { return _fkWorkflowStammHomeofficeLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammHomeofficeLfdNr, value); }
        }

        /// <summary>
        /// The default for this key is 1, unlike the -1 of its neighbours. The field initializer,
        /// Clear and this attribute all agree on it, so JSON without the member gives 1.
        /// </summary>
        [DefaultValue(1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammBildungsurlaubLfdNr
        {
            get { return _fkWorkflowStammBildungsurlaubLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammBildungsurlaubLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkWorkflowStammFortbildungLfdNr
        {
            get { return _fkWorkflowStammFortbildungLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFortbildungLfdNr, value); }
        }

        /// <summary>
        /// The Freizeitausgleich, FehlzeitManuell and Funktionsmatrix keys reset to 0, not -1, and
        /// have no JSON default attribute.
        /// </summary>
        public int FkWorkflowStammFreizeitausgleichLfdNr
        {
            get { return _fkWorkflowStammFreizeitausgleichLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFreizeitausgleichLfdNr, value); }
        }

        public int FkWorkflowStammFehlzeitManuellLfdNr
        {
            get { return _fkWorkflowStammFehlzeitManuellLfdNr; }
            set { this.SetProperty(ref _fkWorkflowStammFehlzeitManuellLfdNr, value); }
        }

        public int FkBridalorFunktionsmatrixGruppePlanungLfdNr
        {
            get { return _fkBridalorFunktionsmatrixGruppePlanungLfdNr; }
            set { this.SetProperty(ref _fkBridalorFunktionsmatrixGruppePlanungLfdNr, value); }
        }
        
        /// <summary>
        /// CopyFrom passes the source string across unchanged, so this may hold null after a copy
        /// even though Clear and the initializer use "".
        /// </summary>
        public string BesonderheitenLandzeiterkrankung { get { return _besonderheitenLandzeiterkrankung; } set { this.SetProperty(ref _besonderheitenLandzeiterkrankung, value); } }
    }
}
