/*
 * Links an archive folder to a document type as a bindable record with its own number and two
 * foreign numbers. The constructor calls Clear, so a new object starts with all three numbers at
 * 0.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnBridalorArchivFolderDokumenttypZuordnung : BindableBase
    {
        #region Constructors
        public DataLohnBridalorArchivFolderDokumenttypZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Sets all three numbers back to 0; there is no CopyFrom here, so callers copy the
        /// properties one by one.
        /// </summary>
        public void Clear()
        {
            BridalorArchivFolderDokumenttypZuordnungLfdNr = 0;
            FkBridalorArchivFolderLfdNr = 0;
            FkBridalorDokumenttypLfdNr = 0;
        }
        #endregion

        #region Properties
        int bridalorArchivFolderDokumenttypZuordnungLfdNr;
        public int BridalorArchivFolderDokumenttypZuordnungLfdNr
        {
            get { return bridalorArchivFolderDokumenttypZuordnungLfdNr; }
            set { SetProperty(ref bridalorArchivFolderDokumenttypZuordnungLfdNr, value); }
        }
        int fkBridalorArchivFolderLfdNr;
        public int FkBridalorArchivFolderLfdNr
        {
            get { return fkBridalorArchivFolderLfdNr; }
            set { SetProperty(ref fkBridalorArchivFolderLfdNr, value); }
        }
        int fkBridalorDokumenttypLfdNr;
        public int FkBridalorDokumenttypLfdNr
        {
            get { return fkBridalorDokumenttypLfdNr; }
            set { SetProperty(ref fkBridalorDokumenttypLfdNr, value); }
        }
        #endregion
    }
}
