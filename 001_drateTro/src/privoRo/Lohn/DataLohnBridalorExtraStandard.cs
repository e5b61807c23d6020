/*
 * Holds one record of five values, an int number and four strings, as a bindable object, and every
 * property writes through SetProperty onto its own field. The constructor calls Clear, so a new
 * instance starts at 0 with empty strings rather than null. CopyFrom copies all five values from
 * another instance, and when given null it falls back to Clear.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnBridalorExtraStandard : BindableBase
    {
        #region ----- Variable -----

        private int bridalorExtraStandardLfdNr;
        private string verzeichnisname;
        private string dateiname;
        private string xsdSchema;
        private string imageDelete;

        #endregion

        #region ----- Init -----

        public DataLohnBridalorExtraStandard()
        {
            Clear();
        }

        /// <summary>
        /// Clear is virtual and is called from the constructor, so an override in a derived class
        /// runs before that class's own constructor body. The strings are reset to empty, never to
        /// null.
        /// </summary>
        public virtual void Clear()
        {
            BridalorExtraStandardLfdNr = 0;
            Verzeichnisname = "";
            Dateiname = "";
            XsdSchema = "";
            ImageDelete = "";
        }

        public void CopyFrom(DataLohnBridalorExtraStandard source)
        {
            // A null source resets this instance instead of throwing, so callers need no null
            // check of their own.
            if (source == null)
            {
                Clear();
                return;
            }

            this.BridalorExtraStandardLfdNr = source.BridalorExtraStandardLfdNr;
            this.Verzeichnisname = source.Verzeichnisname;
            this.Dateiname = source.Dateiname;
            this.XsdSchema = source.XsdSchema;
            this.ImageDelete = source.ImageDelete;
            
        }

        #endregion

        #region ----- Property -----

        public int BridalorExtraStandardLfdNr
        {
            get { return bridalorExtraStandardLfdNr; }
            set { SetProperty(ref bridalorExtraStandardLfdNr, value); }
        }

        public string Verzeichnisname
        {
            get { return verzeichnisname; }
            set { SetProperty(ref verzeichnisname, value); }
        }

        public string Dateiname
        {
            get { return dateiname; }
            set { SetProperty(ref dateiname, value); }
        }

        public string XsdSchema
        {
            get { return xsdSchema; }
            set { SetProperty(ref xsdSchema, value); }
        }

        public string ImageDelete
        {
            get { return imageDelete; }
            set { SetProperty(ref imageDelete, value); }
        }

        #endregion
    }
}
