/*
 * Links a licence to a document type group as a bindable record of three numbers. Clear sets them
 * to 0, and CopyFrom passes this object and the source to a private Copy that moves the three
 * values.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnBridalorDokumenttypLizenzZuordnung : BindableBase
    {
        #region Constructors
        public DataLohnBridalorDokumenttypLizenzZuordnung()
        {
            Clear();
        }

        public void Clear()
        {
            this.BridalorDokumenttypGruppeLizenzZuordnungLfdNr = 0;
            this.FkBridalorLizenzLfdNr = 0;
            this.FkBridalorDokumenttypGruppeLfdNr = 0;
        }

        /// <summary>
        /// Has no null check of its own: the source goes straight to Copy, which reads its three
        /// properties.
        /// </summary>
        public void CopyFrom(DataLohnBridalorDokumenttypLizenzZuordnung source)
        {
            Copy(this, source);
        }

        /// <summary>
        /// Assigns through the target's setters, so each value goes through SetProperty just as a
        /// single change would.
        /// </summary>
        void Copy(DataLohnBridalorDokumenttypLizenzZuordnung target, DataLohnBridalorDokumenttypLizenzZuordnung source)
        {
            target.BridalorDokumenttypGruppeLizenzZuordnungLfdNr = source.BridalorDokumenttypGruppeLizenzZuordnungLfdNr;
            target.FkBridalorLizenzLfdNr = source.FkBridalorLizenzLfdNr;
            target.FkBridalorDokumenttypGruppeLfdNr = source.FkBridalorDokumenttypGruppeLfdNr;
        }
        #endregion
        #region Properties
        int bridalorDokumenttypGruppeLizenzZuordnungLfdNr;
        public int BridalorDokumenttypGruppeLizenzZuordnungLfdNr
        {
            get { return bridalorDokumenttypGruppeLizenzZuordnungLfdNr; }
            set { SetProperty(ref bridalorDokumenttypGruppeLizenzZuordnungLfdNr, value); }
        }
        int fkBridalorLizenzLfdNr;
        public int FkBridalorLizenzLfdNr
        {
            get { return fkBridalorLizenzLfdNr; }
            set { SetProperty(ref fkBridalorLizenzLfdNr, value); }
        }
        int fkBridalorDokumenttypGruppeLfdNr;
        public int FkBridalorDokumenttypGruppeLfdNr
        {
            get { return fkBridalorDokumenttypGruppeLfdNr; }
            set { SetProperty(ref fkBridalorDokumenttypGruppeLfdNr, value); }
        }
        #endregion
    }
}
