/*
 * Extends the payroll document with one more integer key, FkAblageFileLfdNr. The constructor sets
 * that key to zero, and CopyFrom first copies everything through the payroll document's overload
 * and then takes the key from the source.
 */
namespace privoRo.Lohn
{
    public class DataDmsDocumentLohnAblageFile : DataDmsDocumentLohn
    {
        private int _fkAblageFileLfdNr;

        public DataDmsDocumentLohnAblageFile()
        {
            FkAblageFileLfdNr = 0;
        }

        public void CopyFrom(DataDmsDocumentLohnAblageFile source)
        {
            base.CopyFrom(source);
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
        }
        #region -------------------  Properties

        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value); }
        }

        #endregion -------------------  Properties
    }
}
