/*
 * Holds one salary-planning record: its own number, a link to a master record, a client number, a
 * key date and two workflow approval objects. The constructor builds both approval objects and
 * then calls Clear, which resets every field. CopyFrom copies another record's values into this
 * one, including the contents of the approval objects. The list overload takes its values from the
 * first element only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using privoRo.WorkflowsShared;

namespace privoRo.Lohn.Gehaltsplanung
{
    public class DataBridalorGehaltsplanung : BindableBaseBezeichnung
    {
        #region --- Felder ---

        private int _bridalorGehaltsplanungLfdNr;
        private int _fkBridalorGehaltsplanungStammLfdNr;
        private int _fkMandantLfdNr;
        private DateTime _stichtag;

        #endregion

        #region --- Konstruktor ---

        /// <summary>
        /// Both approval objects must exist before Clear runs, because Clear calls Clear on each of
        /// them and would throw on a null reference otherwise.
        /// </summary>
        public DataBridalorGehaltsplanung()
        {
            this.Genehmigt1 = new DataWorkflowGenehmigung();
            this.Abgeschlossen = new DataWorkflowGenehmigung();

            this.Clear();
        }

        #endregion

        #region --- Methoden ---

        public void Clear()
        {
            this.ClearBezeichnung();

            this.BridalorGehaltsplanungLfdNr = 0;
            this.FkBridalorGehaltsplanungStammLfdNr = 0;
            this.FkMandantLfdNr = 0;
            // The key date resets to DateTime.MinValue rather than to a current date, so a cleared
            // record carries no real date.
            this.Stichtag = DateTime.MinValue;
            this.Genehmigt1.Clear();
            this.Abgeschlossen.Clear();
        }

        /// <summary>
        /// A null source resets this record instead of throwing. The approval objects are not
        /// reassigned: their contents are copied into the instances this record already owns, so
        /// the two records never share them.
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanung source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            base.CopyFrom(source);

            this.BridalorGehaltsplanungLfdNr = source.BridalorGehaltsplanungLfdNr;
            this.FkBridalorGehaltsplanungStammLfdNr = source.FkBridalorGehaltsplanungStammLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.Stichtag = source.Stichtag;
            this.Genehmigt1.CopyFrom(source.Genehmigt1);
            this.Abgeschlossen.CopyFrom(source.Abgeschlossen);
        }

        /// <summary>
        /// Example: for a list of three records only liste[0] is copied, and a null or empty list
        /// clears this record.
        /// </summary>
        public void CopyFrom(List<DataBridalorGehaltsplanung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }
            this.CopyFrom(liste[0]);
        }

        #endregion

        #region --- Eigenschaften ---

        public int BridalorGehaltsplanungLfdNr
        {
            get
            { return _bridalorGehaltsplanungLfdNr; }
            set
            {
                SetProperty(ref _bridalorGehaltsplanungLfdNr, value);
            }
        }

        public int FkBridalorGehaltsplanungStammLfdNr
        {
            get
            { return _fkBridalorGehaltsplanungStammLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorGehaltsplanungStammLfdNr, value);
            }
        }
        
        public int FkMandantLfdNr
        {
            get
            { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }
        
        public DateTime Stichtag
        {
            get
            { return _stichtag; }
            set
            {
                SetProperty(ref _stichtag, value);
            }
        }

        /// <summary>
        /// Clear and CopyFrom call into this object, so it has to stay non-null after construction.
        /// </summary>
        public DataWorkflowGenehmigung Genehmigt1
        { get; set; }
        
        public DataWorkflowGenehmigung Abgeschlossen
        { get; set; }

        #endregion
    }

}
