/*
 * Holds the fields every template generation request shares: the employee key, the filing key, the
 * Mandant key and the follow-up processing mode. Subclasses override
 * TableAblageFileSpecialFunction to name their special functions and add typed CopyFrom overloads
 * that call the single-object copy here. Clear runs from the constructor and resets the keys to
 * zero and the mode to Keine.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestBase : Global.BindableBase
    {
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkAblageFileLfdNr;
        private int _fkMandantLfdNr;
        private eWeiterverarbeiterung _weiterverarbeitung;

        public DataDokumentvorlageRequestBase()
        {
            Clear();
        }

        public virtual void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkAblageFileLfdNr = 0;
            Weiterverarbeitung = eWeiterverarbeiterung.Keine;
        }

        public void CopyFrom(DataDokumentvorlageRequestBase source)
        {
            if (source == null) { Clear(); return; }

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            Weiterverarbeitung = source.Weiterverarbeitung;
        }

        /// <summary>
        /// Subclasses need their own list overloads because List&lt;T&gt; is invariant: a List of a
        /// subclass cannot be passed here.
        /// </summary>
        public void CopyFrom(List<DataDokumentvorlageRequestBase> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
            return;
        }

        public virtual List<Global.MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            // A new empty list is built on each call, so the base type has no special functions
            // and changes to the result are lost.
            get => new List<Global.MyGlobalEnums.eSpecialFunction>();
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
        }

        public int FkAblageFileLfdNr
        {
            get => _fkAblageFileLfdNr;
            set => SetProperty(ref _fkAblageFileLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public eWeiterverarbeiterung Weiterverarbeitung
        {
            get => _weiterverarbeitung;
            set => SetProperty(ref _weiterverarbeitung, value);
        }

        public enum eWeiterverarbeiterung
        {
            Keine,
            Unterschriftsmappe,
            AufgabeZurKenntnis,
            ElektronischeUnterschrift,
        }
    }
}
