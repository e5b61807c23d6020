/*
 * Holds three integer keys and a text label as properties written through SetProperty of
 * BindableBase. The constructor calls Clear, which sets the keys to 0 and the label to an empty
 * string. Unlike the two other records, it has only a single-instance CopyFrom and no JSON default
 * attributes.
 */
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammMitarbeiterportal : BindableBase
    {
        private int fehlzeitenStammFehlzeitenMitarbeiterportalLfdNr;
        private int fkMandantLfdNr;
        private int fkFehlzeitenStammFehlzeitenartLfdNr;
        /// <summary>
        /// Has no initializer, so it is null only until the constructor's Clear call sets it to "".
        /// </summary>
        private string bezeichnungGlobal;

        public DataFehlzeitenStammMitarbeiterportal ()
        {
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammFehlzeitenMitarbeiterportalLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            FkMandantLfdNr = 0;
            BezeichnungGlobal = "";
        }

        /// <summary>
        /// A null source resets through Clear; otherwise all four properties are copied, and a null
        /// label in source arrives here as null.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammMitarbeiterportal source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FehlzeitenStammFehlzeitenMitarbeiterportalLfdNr = source.FehlzeitenStammFehlzeitenMitarbeiterportalLfdNr;
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            BezeichnungGlobal = source.BezeichnungGlobal;
        }

        public int FehlzeitenStammFehlzeitenMitarbeiterportalLfdNr
        {
            get { return fehlzeitenStammFehlzeitenMitarbeiterportalLfdNr; }
            set { this.SetProperty(ref fehlzeitenStammFehlzeitenMitarbeiterportalLfdNr, value);  }
        }

        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { this.SetProperty(ref fkMandantLfdNr, value); }
        }

        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get { return fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { this.SetProperty(ref fkFehlzeitenStammFehlzeitenartLfdNr, value); }
        }

        public string BezeichnungGlobal
        {
            get { return bezeichnungGlobal; }
            set { this.SetProperty(ref bezeichnungGlobal, value); }
        }
    }
}
