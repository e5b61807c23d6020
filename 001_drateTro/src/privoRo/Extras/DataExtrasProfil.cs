/*
 * Models an access profile: a running number, client and client-group keys, two flags, a map from
 * field number to access level and a list of execute-right numbers. Name handling is inherited.
 * The constructor creates both collections before calling Clear, because Clear and CopyFrom only
 * empty and refill them and never replace them. After a copy, this instance therefore keeps its
 * own collection objects, filled with the source's entries.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Extras
{
    public class DataExtrasProfil : Global.BindableBaseBezeichnung
    {
        private bool _isProfilFuerMinimaleZugriffsrechte;
        private bool _isSmartphoneAccess;
        private int _bridalorProfilLfdNr;
        private int _fkMandantLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;

        public DataExtrasProfil()
        {
            // Without these two assignments, Clear would call Clear on null collections and throw.
            ListeBridalorFeldStammdatenSelected = [];
            ListeExtrasZugriffExecuteLfdNr = [];
            Clear();
        }

        public void Clear()
        {

            ClearBezeichnung();

            BridalorProfilLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            IsProfilFuerMinimaleZugriffsrechte = false;
            IsSmartphoneAccess = false;

            ListeBridalorFeldStammdatenSelected.Clear();
            ListeExtrasZugriffExecuteLfdNr.Clear();
        }

        public void CopyFrom(DataExtrasProfil source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            BridalorProfilLfdNr = source.BridalorProfilLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            IsProfilFuerMinimaleZugriffsrechte = source.IsProfilFuerMinimaleZugriffsrechte;
            IsSmartphoneAccess = source.IsSmartphoneAccess;

            // Emptying the target first is what allows the loop below to use Add. No leftover key
            // can collide with a source key, and the source dictionary itself holds unique keys.
            ListeBridalorFeldStammdatenSelected.Clear();
            ListeExtrasZugriffExecuteLfdNr.Clear();
            // The map is copied entry by entry into this instance's own dictionary, so later
            // changes to either profile's map do not reach the other.
            foreach (KeyValuePair<int, MyGlobalEnums.eZugriff> item in source.ListeBridalorFeldStammdatenSelected)
            {
                ListeBridalorFeldStammdatenSelected.Add(item.Key, item.Value);
            }
            ListeExtrasZugriffExecuteLfdNr.AddRange(source.ListeExtrasZugriffExecuteLfdNr);
        }

        public void CopyFrom(List<DataExtrasProfil> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorProfilLfdNr
        {
            get { return _bridalorProfilLfdNr; }
            set { SetProperty(ref _bridalorProfilLfdNr, value); }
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

        public bool IsProfilFuerMinimaleZugriffsrechte
        {
            get { return _isProfilFuerMinimaleZugriffsrechte; }
            set { SetProperty(ref _isProfilFuerMinimaleZugriffsrechte, value); }
        }

        public bool IsSmartphoneAccess
        {
            get { return _isSmartphoneAccess; }
            set { SetProperty(ref _isSmartphoneAccess, value); }
        }

        /// <summary>
        /// Maps int numbers to eZugriff values. A public setter exists, but Clear and CopyFrom
        /// assume the dictionary is non-null.
        /// </summary>
        public Dictionary<int, MyGlobalEnums.eZugriff> ListeBridalorFeldStammdatenSelected { get; set; }

        public List<int> ListeExtrasZugriffExecuteLfdNr { get; set; }

    }
}
