/*
 * Holds a wage-type mapping record with a number of its own, the client group it belongs to and a
 * flag for alphanumeric wage types, on top of the base-class data. The constructor runs Clear,
 * which sets both numbers to 0 and the flag to false. The CopyFrom overloads copy from another
 * instance or from the first item of a list, and clear on null or empty input.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataBridalorLohnartUeberleitung : BindableBaseBezeichnung
    {

        private int _bridalorLohnartUeberleitungLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private bool _isLohnartAlphanumerisch;


        public DataBridalorLohnartUeberleitung()
        {
            Clear();
        }


        public void Clear()
        {
            ClearBezeichnung();

            BridalorLohnartUeberleitungLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            IsLohnartAlphanumerisch = false;
        }


        /// <summary>
        /// A null source resets the object rather than throwing. base.CopyFrom runs before the
        /// three fields of this class are copied.
        /// </summary>
        public void CopyFrom(DataBridalorLohnartUeberleitung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            BridalorLohnartUeberleitungLfdNr = source.BridalorLohnartUeberleitungLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            IsLohnartAlphanumerisch = source.IsLohnartAlphanumerisch;
        }


        /// <summary>
        /// Copies liste[0] only, and a null or empty list leads to Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorLohnartUeberleitung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        public int BridalorLohnartUeberleitungLfdNr
        {
            get { return _bridalorLohnartUeberleitungLfdNr; }
            set { SetProperty(ref _bridalorLohnartUeberleitungLfdNr, value); }
        }


        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }


        public bool IsLohnartAlphanumerisch
        {
            get { return _isLohnartAlphanumerisch; }
            set { SetProperty(ref _isLohnartAlphanumerisch, value); }
        }
    }
}
