/*
 * Links a Mandant to a Fehlzeitenart by their numbers and adds a global label and a
 * Kanzleifehlzeit flag. Clear and CopyFrom reset or copy all five properties, each through
 * SetProperty.
 */
namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammFehlzeitenVerwalten : Global.BindableBase
    {
        public DataFehlzeitenStammFehlzeitenVerwalten()
        {
            // Calling Clear in the constructor turns BezeichnungGlobal from null into an empty
            // string, sets all numbers to 0 and sets the flag to false.
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammFehlzeitenVerwaltenLfdNr = 0;
            FkMandantLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            BezeichnungGlobal = "";
            IsKanzleifehlzeit = false;
        }

        public void CopyFrom(DataFehlzeitenStammFehlzeitenVerwalten source)
        {
            // A null source resets all five properties instead of throwing; otherwise each
            // property is copied one by one.
            if (source == null)
            {
                Clear();
            }
            else
            {
                FehlzeitenStammFehlzeitenVerwaltenLfdNr = source.FehlzeitenStammFehlzeitenVerwaltenLfdNr;
                FkMandantLfdNr = source.FkMandantLfdNr;
                FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
                BezeichnungGlobal = source.BezeichnungGlobal;
                IsKanzleifehlzeit = source.IsKanzleifehlzeit;
            }
        }

        private int fehlzeitenStammFehlzeitenVerwaltenLfdNr;

        public int FehlzeitenStammFehlzeitenVerwaltenLfdNr
        {
            get { return fehlzeitenStammFehlzeitenVerwaltenLfdNr; }
            set { SetProperty(ref fehlzeitenStammFehlzeitenVerwaltenLfdNr, value); }
        }

        private int fkMandantLfdNr;

        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value); }
        }

        private int fkFehlzeitenStammFehlzeitenartLfdNr;

        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get { return fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { SetProperty(ref fkFehlzeitenStammFehlzeitenartLfdNr, value); }
        }

        /// <summary>
        /// Unlike the int and bool fields, this string field starts as null, which is why Clear
        /// assigns it an empty string.
        /// </summary>
        private string bezeichnungGlobal;

        public string BezeichnungGlobal
        {
            get { return bezeichnungGlobal; }
            set { SetProperty(ref bezeichnungGlobal, value); }
        }

        private bool isKanzleifehlzeit;

        public bool IsKanzleifehlzeit
        {
            get { return isKanzleifehlzeit; }
            set { SetProperty(ref isKanzleifehlzeit, value); }
        }

    }
}
