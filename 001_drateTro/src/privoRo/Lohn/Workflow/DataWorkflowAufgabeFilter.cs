/*
 * Holds the settings used to filter a task list: the number of a chosen filter preset, a sort
 * order, and lists of task categories and task states. The constructor creates both lists before
 * calling Clear, because Clear empties them in place and would throw on a null list. CopyFrom
 * replaces all values from another filter, or from the first entry of a list, and resets on null
 * or empty input.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowAufgabeFilter : Global.BindableBase
    {

        #region "Lokale Variablen"

        private int _fkBridalorWorkflowAufgabeFilterPreset;
        private DataWorkflowAufgabeFilterPreset.eSortierung _sortierung;
        private List<DataWorkflowAufgabeFilterPreset.eAufgabenstatus> _aufgabenStatus;

        #endregion

        #region "Konstructor"

        public DataWorkflowAufgabeFilter()
        {
            AufgabenKategorien = new List<WorkflowsShared.DataWorkflowAufgabe.eAufgabeKategorie>();
            Aufgabenstatus = new List<DataWorkflowAufgabeFilterPreset.eAufgabenstatus>();
            Clear();
        }
        #endregion

        #region "Methoden"

        /// <summary>
        /// Sortierung goes back to Keine and the preset number to zero. The two lists keep their
        /// objects and are only emptied.
        /// </summary>
        public void Clear()
        {
            FkBridalorWorkflowAufgabeFilterPreset = 0;
            Sortierung = DataWorkflowAufgabeFilterPreset.eSortierung.Keine;
            AufgabenKategorien.Clear();
            Aufgabenstatus.Clear();
        }

        public void CopyFrom(DataWorkflowAufgabeFilter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkBridalorWorkflowAufgabeFilterPreset = source.FkBridalorWorkflowAufgabeFilterPreset;
            Sortierung = source.Sortierung;
            // Both lists are emptied and refilled in place rather than replaced. This instance
            // keeps its own list objects, and later changes to the source's lists do not reach it.
            AufgabenKategorien.Clear();
            AufgabenKategorien.AddRange(source.AufgabenKategorien);
            Aufgabenstatus.Clear();
            Aufgabenstatus.AddRange(source.Aufgabenstatus);
        }

        /// <summary>
        /// Only index 0 is used; a null or empty list resets the filter.
        /// </summary>
        public void CopyFrom(List<DataWorkflowAufgabeFilter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



        #endregion

        #region "Properties"


        public int FkBridalorWorkflowAufgabeFilterPreset
        {
            get { return _fkBridalorWorkflowAufgabeFilterPreset; }
            set { SetProperty(ref _fkBridalorWorkflowAufgabeFilterPreset, value); }
        }

        public DataWorkflowAufgabeFilterPreset.eSortierung Sortierung
        {
            get { return _sortierung; }
            set { SetProperty(ref _sortierung, value); }
        }

        public List<DataWorkflowAufgabeFilterPreset.eAufgabenstatus> Aufgabenstatus
        {
            get { return _aufgabenStatus; }
            set { SetProperty(ref _aufgabenStatus, value); }
        }


        /// <summary>
        /// Unlike Aufgabenstatus, this list is an auto-property and is not routed through
        /// SetProperty.
        /// </summary>
        public List<WorkflowsShared.DataWorkflowAufgabe.eAufgabeKategorie> AufgabenKategorien { get; set; }



        #endregion
    }
}
