/*
 * Holds one DATEV absence key with a number, a short name and a flag on top of the inherited
 * Bezeichnung part. The constructor runs Clear, and CopyFrom copies the base part and then the
 * three fields, resetting the record on a null source.
 */
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluesselDatev : BindableBaseBezeichnung
    {
        public DataFehlzeitenStammAusfallschluesselDatev()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            Nummer = 0;
            Kurzname = "";
            IsAusfallschluesselKuerzung = false;
        }

        public void CopyFrom(DataFehlzeitenStammAusfallschluesselDatev source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            Nummer = source.Nummer;
            Kurzname = source.Kurzname;
            IsAusfallschluesselKuerzung = source.IsAusfallschluesselKuerzung;
        }

        public int Nummer { get { return _nummer; } set { SetProperty(ref _nummer, value, "Nummer"); } }
        private int _nummer;

        public string Kurzname { get { return _kurzname; } set { SetProperty(ref _kurzname, value, "Kurzname"); } }
        private string _kurzname = "";

        public bool IsAusfallschluesselKuerzung { get { return _isAusfallschluesselKuerzung; } set { SetProperty(ref _isAusfallschluesselKuerzung, value, "IsAusfallschluesselKuerzung"); } }
        private bool _isAusfallschluesselKuerzung = false;

        public string TextSchwarz
        {
            get
            {
                // Builds the display text from BezeichnungGlobal and the short name. For example,
                // "Urlaub" and Kurzname "U" give "Urlaub (U)", and an empty Kurzname still yields
                // the parentheses: "Urlaub ()".
                return BezeichnungGlobal + " (" + Kurzname + ")";
            }
        }
    }
}
