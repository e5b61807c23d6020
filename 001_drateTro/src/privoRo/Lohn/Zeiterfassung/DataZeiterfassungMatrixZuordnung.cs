/*
 * Holds one time-tracking matrix assignment as a bindable record with an Id, an assigned Id, an
 * order value, begin and end absence texts, two NFC-token flags and an action. Every property
 * writes through SetProperty from BindableBase. The constructor runs Clear, so a new object starts
 * with empty strings, zeros and the action Keine. CopyFrom accepts a single source or a list, uses
 * only the list's first entry, and falls back to Clear in both cases when there is nothing to
 * copy.
 */
using privoRo.Global;

namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// Ermittelte Zuordnung der Zeiterfassung
    /// </summary>
	public class DataZeiterfassungMatrixZuordnung : BindableBase
    {


        /// <summary>
        /// Starting from Clear instead of field defaults means the two text properties hold empty
        /// strings rather than null from the start.
        /// </summary>
        public DataZeiterfassungMatrixZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Resets the seven mapping fields and the action, but never assigns
        /// InternetMandantMitarbeiterLfdNr or MandantLfdNr, so those keep whatever value they held.
        /// </summary>
        public void Clear()
        {
            Id = 0;
            ZugeordneteId = 0;
            Reihenfolge = 0;
            BezeichnungFehlzeitBeginn = "";
            BezeichnungFehlzeitEnde = "";
            IsNfcTokenBeginnErforderlich = false;
            IsNfcTokenEndeErforderlich = false;
            Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine;
        }

        /// <summary>
        /// Copies the same eight values that Clear resets, one by one. A null source is treated as
        /// an empty record and clears this object instead of throwing.
        /// </summary>
        public void CopyFrom(DataZeiterfassungMatrixZuordnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Id = source.Id;
            ZugeordneteId = source.ZugeordneteId;
            Reihenfolge = source.Reihenfolge;
            BezeichnungFehlzeitBeginn = source.BezeichnungFehlzeitBeginn;
            BezeichnungFehlzeitEnde = source.BezeichnungFehlzeitEnde;
            IsNfcTokenBeginnErforderlich = source.IsNfcTokenBeginnErforderlich;
            IsNfcTokenEndeErforderlich = source.IsNfcTokenEndeErforderlich;
            Aktion = source.Aktion;
        }

        /// <summary>
        /// Loads this object from a list. Null or an empty list clears it, so afterwards it holds
        /// either the first entry's values or the defaults.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataZeiterfassungMatrixZuordnung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Entries after the first are ignored, so for a list of three assignments only
            // liste[0] is copied, and the list's order decides which one is used.
            CopyFrom(liste[0]);
        }

        private MyGlobalEnums.eAktionZeiterfassung _aktion;
        public MyGlobalEnums.eAktionZeiterfassung Aktion
        {
            get
            {
                return _aktion;
            }
            set
            {
                SetProperty(ref _aktion, value);
            }
        }


        private bool _isNfcTokenBeginnErforderlich;
        public bool IsNfcTokenBeginnErforderlich
        {
            get
            {
                return _isNfcTokenBeginnErforderlich;
            }
            set
            {
                SetProperty(ref _isNfcTokenBeginnErforderlich, value);
            }
        }

        private bool _isNfcTokenEndeErforderlich;
        public bool IsNfcTokenEndeErforderlich
        {
            get
            {
                return _isNfcTokenEndeErforderlich;
            }
            set
            {
                SetProperty(ref _isNfcTokenEndeErforderlich, value);
            }
        }


        private int _id;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                SetProperty(ref _id, value);
            }
        }


        private int _zugeordneteId;

        public int ZugeordneteId
        {
            get
            {
                return _zugeordneteId;
            }
            set
            {
                SetProperty(ref _zugeordneteId, value);
            }
        }

        private int _reihenfolge;

        public int Reihenfolge
        {
            get
            {
                return _reihenfolge;
            }
            set
            {
                SetProperty(ref _reihenfolge, value);
            }
        }

        /// <summary>
        /// Neither Clear nor either CopyFrom overload touches this value or MandantLfdNr, so both
        /// survive a reset or a copy and must be set separately.
        /// </summary>
        private int _internetMandantMitarbeiterLfdNr;

        public int InternetMandantMitarbeiterLfdNr
        {
            get
            {
                return _internetMandantMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _internetMandantMitarbeiterLfdNr, value);
            }
        }


        private int _mandantLfdNr;

        public int MandantLfdNr
        {
            get
            {
                return _mandantLfdNr;
            }
            set
            {
                SetProperty(ref _mandantLfdNr, value);
            }
        }

        private string _bezeichnungFehlzeitBeginn;
        public string BezeichnungFehlzeitBeginn
        {
            get
            {
                return _bezeichnungFehlzeitBeginn;
            }
            set
            {
                SetProperty(ref _bezeichnungFehlzeitBeginn, value);
            }
        }

        private string _bezeichnungFehlzeitEnde;
        public string BezeichnungFehlzeitEnde
        {
            get
            {
                return _bezeichnungFehlzeitEnde;
            }
            set
            {
                SetProperty(ref _bezeichnungFehlzeitEnde, value);
            }
        }

    }
}
