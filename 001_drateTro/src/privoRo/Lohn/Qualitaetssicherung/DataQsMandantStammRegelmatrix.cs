/*
 * Holds a bindable pair of integer keys, QsMandantStammRegelmatrixLfdNr and FkMandantLfdNr. Clear
 * sets both to 0, and CopyFrom takes both from another instance or from the first entry of a list,
 * resetting on a null source.
 */
namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsMandantStammRegelmatrix : privoRo.Global.BindableBase
    {
        private int _qsMandantStammRegelmatrixLfdNr;
        private int _fkMandantLfdNr;


        public DataQsMandantStammRegelmatrix()
        {
            Clear();
        }

        public void Clear()
        {
            QsMandantStammRegelmatrixLfdNr = 0;
            FkMandantLfdNr = 0;
        }

        public void CopyFrom(DataQsMandantStammRegelmatrix source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            QsMandantStammRegelmatrixLfdNr = source.QsMandantStammRegelmatrixLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }

        /// <summary>
        /// A null or empty list resets both keys only when isClearOnEmpty is true; otherwise they
        /// keep their values. For a longer list, only liste[0] is read.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataQsMandantStammRegelmatrix> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    this.Clear();
                }
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        public int QsMandantStammRegelmatrixLfdNr
        {
            get { return _qsMandantStammRegelmatrixLfdNr; }
            set { SetProperty(ref _qsMandantStammRegelmatrixLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }


    }
}
