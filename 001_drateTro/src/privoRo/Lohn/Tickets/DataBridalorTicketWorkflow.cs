/*
 * Holds one link record of four integer keys as a bindable object: its own running number and the
 * foreign keys of a ticket, a Mandant group and a workflow. Clear, called by the constructor, sets
 * all four to zero. CopyFrom takes another instance or the first list entry, and it clears on null
 * or on an empty list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketWorkflow : privoRo.Global.BindableBase
    {
        private int _fkBridalorTicketLfdNr;
        private int _bridalorTicketWorkflowLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkWorkflowLfdNr;


        public DataBridalorTicketWorkflow()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorTicketWorkflowLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkWorkflowLfdNr = 0;
        }

        /// <summary>
        /// All four keys are copied, including the record's own BridalorTicketWorkflowLfdNr, so
        /// afterwards the target has the same identity as the source and not just the same links.
        /// </summary>
        public void CopyFrom(DataBridalorTicketWorkflow source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketWorkflowLfdNr = source.BridalorTicketWorkflowLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkWorkflowLfdNr = source.FkWorkflowLfdNr;
        }

        /// <summary>
        /// For a list holding two workflow links, the first is copied and the second is dropped. A
        /// null or empty list sets all four keys to zero.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketWorkflow> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorTicketWorkflowLfdNr
        {
            get { return _bridalorTicketWorkflowLfdNr; }
            set { this.SetProperty(ref this._bridalorTicketWorkflowLfdNr, value, "BridalorTicketWorkflowLfdNr"); }
        }

        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { this.SetProperty(ref this._fkBridalorTicketLfdNr, value, "FkBridalorTicketLfdNr"); }
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref this._fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }
        public int FkWorkflowLfdNr
        {
            get { return _fkWorkflowLfdNr; }
            set { this.SetProperty(ref this._fkWorkflowLfdNr, value, "FkWorkflowLfdNr"); }
        }
    }
}
