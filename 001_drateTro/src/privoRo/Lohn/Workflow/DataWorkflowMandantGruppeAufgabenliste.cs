/*
 * Holds a task list record: its own number, keys to a client group, a workflow action and an
 * employee, an action Guid, and a list of subtasks. Each subtask has an order number, a remark and
 * a nested DataWorkflowGenehmigung. Both classes follow one pattern. The constructor creates the
 * owned objects and then calls Clear, Clear resets the inherited fields through ClearBezeichnung
 * and then its own values, and CopyFrom copies from one instance or from the first list element,
 * clearing on null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using privoRo.Global;

using privoRo.WorkflowsShared;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowMandantGruppeAufgabenliste : BindableBaseBezeichnung
    {

        /// <summary>
        /// The list must exist before Clear runs, because Clear calls ListeTeilaufgaben.Clear();
        /// swapping these two lines would throw a NullReferenceException.
        /// </summary>
        public DataWorkflowMandantGruppeAufgabenliste()
        {
            ListeTeilaufgaben = new List<DataTeilaufgabe>();
            Clear();
        }


        public void Clear()
        {
            ClearBezeichnung();
            WorkflowMandantGruppeAufgabenlisteLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorWorkflowStammActionLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            WorkflowActionGuid = Guid.Empty;
            ListeTeilaufgaben.Clear();
        }





        /// <summary>
        /// Scalars are copied by value, but the list is filled with the source's DataTeilaufgabe
        /// references, so both instances share the same subtask objects and a change to one shows
        /// in both. Clearing first keeps earlier entries from piling up, and the target keeps its
        /// own list object.
        /// </summary>
        public void CopyFrom(DataWorkflowMandantGruppeAufgabenliste source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            WorkflowMandantGruppeAufgabenlisteLfdNr = source.WorkflowMandantGruppeAufgabenlisteLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorWorkflowStammActionLfdNr = source.FkBridalorWorkflowStammActionLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            WorkflowActionGuid = source.WorkflowActionGuid;
            ListeTeilaufgaben.Clear();
            ListeTeilaufgaben.AddRange(source.ListeTeilaufgaben);
        }


        /// <summary>
        /// Copies only liste[0]; null or an empty list clears everything, including the subtask
        /// list.
        /// </summary>
        public void CopyFrom(List<DataWorkflowMandantGruppeAufgabenliste> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);

        }


        
        /// <summary>
        /// Backing field for FkBridalorWorkflowStammActionLfdNr, declared apart from its property
        /// further down.
        /// </summary>
        private int _fkBridalorWorkflowStammActionLfdNr;

        private int _workflowMandantGruppeAufgabenliste;
        public int WorkflowMandantGruppeAufgabenlisteLfdNr
        {
            get => _workflowMandantGruppeAufgabenliste;
            set => SetProperty(ref _workflowMandantGruppeAufgabenliste, value);
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        public int FkBridalorWorkflowStammActionLfdNr
        {
            get => _fkBridalorWorkflowStammActionLfdNr;
            set => SetProperty(ref _fkBridalorWorkflowStammActionLfdNr, value);
        }

        private Guid _workflowActionGuid;
        public Guid WorkflowActionGuid
        {
            get => _workflowActionGuid;
            set => SetProperty(ref _workflowActionGuid, value);
        }



        /// <summary>
        /// Clear and both CopyFrom overloads call methods on this list, so it must not be set to
        /// null.
        /// </summary>
        public List<DataTeilaufgabe> ListeTeilaufgaben { get; set; }

        public class DataTeilaufgabe : BindableBaseBezeichnung
        {



            /// <summary>
            /// TeilaufgabeErledigt is created before Clear because Clear calls its Clear method.
            /// </summary>
            public DataTeilaufgabe()
            {
                TeilaufgabeErledigt = new DataWorkflowGenehmigung();
                Clear();
            }


            public void Clear()
            {
                ClearBezeichnung();
                Reihenfolge = 0;
                Bemerkung = string.Empty;
                TeilaufgabeErledigt.Clear();

            }





            /// <summary>
            /// Unlike the outer list copy, the nested DataWorkflowGenehmigung is copied into this
            /// subtask's own object through its CopyFrom, so that part is not shared with the
            /// source.
            /// </summary>
            public void CopyFrom(DataTeilaufgabe source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                base.CopyFrom(source);
                Reihenfolge = source.Reihenfolge;
                Bemerkung = source.Bemerkung;
                TeilaufgabeErledigt.CopyFrom(source.TeilaufgabeErledigt);
            }


            public void CopyFrom(List<DataTeilaufgabe> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }

                CopyFrom(liste[0]);

            }



        

            private int _reihenfolge;
            public int Reihenfolge
            {
                get => _reihenfolge;
                set => SetProperty(ref _reihenfolge, value);
            }


            /// <summary>
            /// Clear and CopyFrom call into this object, so setting it to null would make them
            /// throw.
            /// </summary>
            public DataWorkflowGenehmigung TeilaufgabeErledigt { get; set; }
            private string _bemerkung;
            public string Bemerkung
            {
                get => _bemerkung;
                set => SetProperty(ref _bemerkung, value);
            }
        }

    }
}
