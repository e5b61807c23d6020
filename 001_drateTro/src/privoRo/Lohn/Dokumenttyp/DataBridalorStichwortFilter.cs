using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumenttyp
{
    /// <summary>
    /// Verwaltung von Stichworten, anhand derer eine automatische Zuordnung von Dokumenten zu Personalakteneinträgen erfolgt
    /// </summary>
    public class DataBridalorStichwortFilter : BindableBaseBezeichnung
    {
        private int _bridalorStichwortFilterLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private bool _isNegativfilter;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBridalorStichwortFilter()
        {
            // The constructor goes through Clear so that a new instance and a cleared one start
            // from the same defaults.
            Clear();
        }

        /// <summary>
        /// Datenstruktur leeren
        /// </summary>
        public void Clear()
        {
            // The inherited designation fields are reset first, so Clear leaves no text from an
            // earlier filter behind.
            ClearBezeichnung();
            BridalorStichwortFilterLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // False is the default, so a new filter is a normal filter and not a negative one.
            IsNegativfilter = false;
        }//Clear()

        /// <summary>
        /// Datenstruktur von einer Quelle kopieren
        /// </summary>
        /// <param name="source">Quelle</param>
        public void CopyFrom(DataBridalorStichwortFilter source)
        {
            // A null source resets the target instead of throwing, so a failed lookup leaves an
            // empty filter rather than stale values.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base copy carries the designation fields; only the three fields declared here
            // are copied below.
            base.CopyFrom(source);

            BridalorStichwortFilterLfdNr = source.BridalorStichwortFilterLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            IsNegativfilter = source.IsNegativfilter;
        }//CopyFrom()

        /// <summary>
        /// Erstes Listenelement kopieren
        /// </summary>
        /// <param name="liste">Quelle</param>
        public void CopyFrom(List<DataBridalorStichwortFilter> liste)
        {
            // A null or empty list clears the target; otherwise only the first element is used and
            // any further entries are ignored.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Laufende Nummer BridalorStichwortFilter
        /// </summary>
        public int BridalorStichwortFilterLfdNr 
        { 
            get 
            {
                return _bridalorStichwortFilterLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _bridalorStichwortFilterLfdNr, value);
            } 
        }

        /// <summary>
        /// Fremdschlüssel BridalorMandantGruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr 
        { 
            get 
            {
                return _fkBridalorMandantGruppeLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            } 
        }

        /// <summary>
        /// Negativfilter (filtert alle anderen Zuordnungen heraus)
        /// </summary>
        public bool IsNegativfilter
        {
            get
            {
                return _isNegativfilter;
            }

            set
            {
                // SetProperty on the base class receives the field by reference, so all changes go
                // through the binding base.
                this.SetProperty(ref _isNegativfilter, value);
            }
        }
    }//class DataBridalorStichwortFilter
}//namespace privoRo.Lohn.Dokumenttyp
