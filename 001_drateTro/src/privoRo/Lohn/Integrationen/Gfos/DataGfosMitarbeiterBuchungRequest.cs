/*
 * Holds a request to book one employee in time tracking: an action from eAktionZeiterfassung, plus
 * a Mandant key, an employee key and a key named FkBridalorIntegrationGfosStammFehlzeitfdNr. Clear
 * sets the action to Keine and every key to 0. CopyFrom copies all four values, or clears when the
 * source is null or the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataGfosMitarbeiterBuchungRequest: BindableBase
    {
        /// <summary>
        /// An enum, so copying it in CopyFrom copies the value itself.
        /// </summary>
        private MyGlobalEnums.eAktionZeiterfassung _aktion;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkBridalorIntegrationGfosStammFehlzeitfdNr;

        public DataGfosMitarbeiterBuchungRequest()
        {
            Clear();
        }

        public void Clear()
        {
            // Keine is the reset value, so a cleared or newly built request carries no action
            // until a caller sets one.
            Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkBridalorIntegrationGfosStammFehlzeitfdNr = 0;
        }

        public void CopyFrom(DataGfosMitarbeiterBuchungRequest source)
        {
            if (source == null) { Clear(); return; }

            // All four members are value types, so after copying, changing this request never
            // changes the source.
            Aktion = source.Aktion;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkBridalorIntegrationGfosStammFehlzeitfdNr = source.FkBridalorIntegrationGfosStammFehlzeitfdNr;
        }

        /// <summary>
        /// For a list of requests only liste[0] is copied; the rest are ignored, and a null first
        /// element clears this request.
        /// </summary>
        public void CopyFrom(List<DataGfosMitarbeiterBuchungRequest> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        // --- Properties (NotifyPropertyChanged) ---
        public MyGlobalEnums.eAktionZeiterfassung Aktion
        {
            get => _aktion;
            set => SetProperty(ref _aktion, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
        }

        public int FkBridalorIntegrationGfosStammFehlzeitfdNr
        {
            get => _fkBridalorIntegrationGfosStammFehlzeitfdNr;
            set => SetProperty(ref _fkBridalorIntegrationGfosStammFehlzeitfdNr, value);
        }
    }
}
