/*
 * Keeps one DataAufgabenkategorieDetails entry for each DataWorkflowAufgabe.eAufgabeKategorie key
 * in a dictionary. The constructor creates the dictionary once; Clear and CopyFrom afterwards only
 * empty and refill it. The nested details class follows the same Clear and CopyFrom pattern for
 * its three properties.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dashboard;

public class DataDashboardWidgetAufgabenZusatzinfo : BindableBase
    {
        public DataDashboardWidgetAufgabenZusatzinfo()
        {
            // Created before Clear, which calls DictAufgabeDetails.Clear() and would otherwise
            // throw.
            DictAufgabeDetails = new Dictionary<DataWorkflowAufgabe.eAufgabeKategorie, DataAufgabenkategorieDetails>();
            Clear();
        }

        public void Clear()
        {
            DictAufgabeDetails.Clear();
        }

        public void CopyFrom(DataDashboardWidgetAufgabenZusatzinfo source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Entries are added one by one into this object's own dictionary. The values are
            // references, so both dictionaries then point at the same DataAufgabenkategorieDetails
            // objects. Add cannot meet a duplicate key, because the target was just emptied and
            // the source keys are unique.
            DictAufgabeDetails.Clear();
            foreach(KeyValuePair<DataWorkflowAufgabe.eAufgabeKategorie, DataAufgabenkategorieDetails> detail in source.DictAufgabeDetails)
            {
                DictAufgabeDetails.Add(detail.Key, detail.Value);
            }           
        }

        /// <summary>
        /// Only liste[0] is copied; a null or empty list clears.
        /// </summary>
        public void CopyFrom(List<DataDashboardWidgetAufgabenZusatzinfo> liste)
        {
            if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public Dictionary<DataWorkflowAufgabe.eAufgabeKategorie, DataAufgabenkategorieDetails> DictAufgabeDetails { get; set; }

        public class DataAufgabenkategorieDetails : BindableBase
        {
            public DataAufgabenkategorieDetails()
            {
                Clear();
            }

            public void Clear()
            {
                Anzahl = 0;
                // AufgabeKategorie lives in the entry and also serves as the dictionary key;
                // nothing in this class keeps the two equal.
                AufgabeKategorie = DataWorkflowAufgabe.eAufgabeKategorie.Unbekannt;
                Bezeichnung = "";
            }

            public void CopyFrom(DataAufgabenkategorieDetails source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                Anzahl = source.Anzahl;
                AufgabeKategorie = source.AufgabeKategorie;
                Bezeichnung = source.Bezeichnung;
            }
            public void CopyFrom(List<DataAufgabenkategorieDetails> liste)
            {
                if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
                CopyFrom(liste[0]);
            }

            private int _anzahl;
            public int Anzahl
            {
                get { return _anzahl; }
                set { SetProperty(ref _anzahl, value); }
            }

            private DataWorkflowAufgabe.eAufgabeKategorie _aufgabeKategorie;
            public DataWorkflowAufgabe.eAufgabeKategorie AufgabeKategorie
            {
                get { return _aufgabeKategorie; }
                set { SetProperty(ref _aufgabeKategorie, value); }
            }

            private string _bezeichnung = "";
            [DefaultValue("")]
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            public string Bezeichnung
            {
                get { return _bezeichnung; }
                set { SetProperty(ref _bezeichnung, value); }
            }
        }
    }
