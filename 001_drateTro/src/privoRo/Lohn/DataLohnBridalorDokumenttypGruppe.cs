/*
 * Represents a document type group as a bindable record and gets its label part from
 * BindableBaseBezeichnung. Clear and CopyFrom each handle that base part first, then the group's
 * own numbers and assignment kind. As in the other records here, a null source or an empty list
 * leads to Clear.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnBridalorDokumenttypGruppe : BindableBaseBezeichnung
    {
        #region Constructors
        public DataLohnBridalorDokumenttypGruppe()
        {
            Clear();
        }

        /// <summary>
        /// ClearBezeichnung resets the part held by the base class, and the group's own values go
        /// to 0 and Unbekannt after it.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            this.BridalorDokumenttypGruppeLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkBridalorMandantGruppeLfdNr = 0;
            this.ArtZuordnung = MyGlobalEnums.eBereichZuordnung.Unbekannt;
        }

        /// <summary>
        /// base.CopyFrom takes the base class's part from source first; then the four values
        /// declared in this class are copied.
        /// </summary>
        public void CopyFrom(DataLohnBridalorDokumenttypGruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            this.BridalorDokumenttypGruppeLfdNr = source.BridalorDokumenttypGruppeLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            this.ArtZuordnung = source.ArtZuordnung;
        }

        /// <summary>
        /// Copies only liste[0]; null or an empty list resets the object through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnBridalorDokumenttypGruppe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion
        #region Properties

        public int BridalorDokumenttypGruppeLfdNr
        {
            get { return _bridalorDokumenttypGruppeLfdNr; }
            set { SetProperty(ref _bridalorDokumenttypGruppeLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        MyGlobalEnums.eBereichZuordnung _artZuordnung;
        public MyGlobalEnums.eBereichZuordnung ArtZuordnung
        {
            get { return _artZuordnung; }
            set { SetProperty(ref _artZuordnung, value); }
        }

        /// <summary>
        /// These backing fields are declared after the properties that use them, which C# allows
        /// for fields; their order here has no effect.
        /// </summary>
        int _bridalorDokumenttypGruppeLfdNr;
        int _fkMandantLfdNr;
        int _fkBridalorMandantGruppeLfdNr;

        #endregion
    }
}
