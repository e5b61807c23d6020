/*
 * Holds a bindable row of five integer keys and one eGueltigkeit value. Clear sets every key to 0
 * and Gueltigkeit to eGueltigkeit.Default, and the constructor runs Clear so new rows start in
 * that state. CopyFrom overwrites all six values through the property setters, either from another
 * row or from the first entry of a list, and a null source resets the row.
 */
namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsMandantStammRegelmatrixMitarbeiter : privoRo.Global.BindableBase
    {

        private int _qsMandantStammRegelmatrixMitarbeiterLfdNr;
        private int _fkQsMandantStammRegelmatrixLfdNr;
        private int _fkQsStammRegelLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        /// <summary>
        /// Clear sets this to eGueltigkeit.Default explicitly, so a new or reset row does not
        /// depend on which enum member has the value zero.
        /// </summary>
        private privoRo.Global.MyGlobalEnums.eGueltigkeit _gueltigkeit;


        public DataQsMandantStammRegelmatrixMitarbeiter()
        {
            Clear();
        }

        public void Clear()
        {
            QsMandantStammRegelmatrixMitarbeiterLfdNr = 0;
            FkQsMandantStammRegelmatrixLfdNr = 0;
            FkQsStammRegelLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Gueltigkeit = privoRo.Global.MyGlobalEnums.eGueltigkeit.Default;
        }

        public void CopyFrom(DataQsMandantStammRegelmatrixMitarbeiter source)
        {
            if (source == null)
            {
                // A null source gives the same result as calling Clear, not an exception.
                this.Clear();
                return;
            }

            // Every value is assigned through its property, so each passes through SetProperty as
            // an outside assignment would. All six are value types, so the two rows share no state
            // afterwards.
            QsMandantStammRegelmatrixMitarbeiterLfdNr = source.QsMandantStammRegelmatrixMitarbeiterLfdNr;
            FkQsMandantStammRegelmatrixLfdNr = source.FkQsMandantStammRegelmatrixLfdNr;
            FkQsStammRegelLfdNr = source.FkQsStammRegelLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;

            Gueltigkeit = source.Gueltigkeit;
        }

        public void CopyFrom(System.Collections.Generic.List<DataQsMandantStammRegelmatrixMitarbeiter> liste, bool isClearOnEmpty = true)
        {
            // A null or empty list resets the row only when isClearOnEmpty is true. Given a list
            // of two rows, this row takes the values of liste[0] and the second row is ignored.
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

        public int QsMandantStammRegelmatrixMitarbeiterLfdNr
        {
            get { return _qsMandantStammRegelmatrixMitarbeiterLfdNr; }
            set { SetProperty(ref _qsMandantStammRegelmatrixMitarbeiterLfdNr, value); }
        }

        public int FkQsMandantStammRegelmatrixLfdNr
        {
            get { return _fkQsMandantStammRegelmatrixLfdNr; }
            set { SetProperty(ref _fkQsMandantStammRegelmatrixLfdNr, value); }
        }

        public int FkQsStammRegelLfdNr
        {
            get { return _fkQsStammRegelLfdNr; }
            set { SetProperty(ref _fkQsStammRegelLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public privoRo.Global.MyGlobalEnums.eGueltigkeit Gueltigkeit
        {
            get { return _gueltigkeit; }
            set { SetProperty(ref _gueltigkeit, value); }
        }
        
      
    }
}
