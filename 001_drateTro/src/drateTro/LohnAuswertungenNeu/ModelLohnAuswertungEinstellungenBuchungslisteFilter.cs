/*
 * Holds the values the Buchungsliste filter view edits: the settings object, the shared account
 * lists and the interval choices, all passed in by ModelLohnAuswertungEinstellungenBuchungsliste.
 * A changed interval selection is written straight into the settings object, so the parent model
 * sees it without a separate save step.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class
        ModelLohnAuswertungEinstellungenBuchungslisteFilter : BindableBase
    {
        /// <summary>
        /// Stores the given instances without copying, so both models work on the same lists and
        /// the same settings object.
        /// </summary>
        public ModelLohnAuswertungEinstellungenBuchungslisteFilter(
            DataLohnAuswertungEinstellungenBuchungsliste lohnAuswertungEinstellungenBuchungsliste,
            List<DataLohnLuGFibukonto> tableAllLohnLugKontonummern,
            List<DataLohnLuGFibukonto> tableSelectedLohnLugKontonummern,
            RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>> auswertungsintervalle,
            DataCombobox<MyGlobalEnums.eAuswertungsintervallListen> selectedAuswertungIntervall)
        {
            LohnAuswertungEinstellungenBuchungsliste = lohnAuswertungEinstellungenBuchungsliste;
            SelectedAuswertungIntervall = selectedAuswertungIntervall;
            Auswertungsintervalle = auswertungsintervalle;
            TableSelectedLohnLugKontonummern = tableSelectedLohnLugKontonummern;
            TableAlleLohnLugKontonummer = tableAllLohnLugKontonummern;

            // WhenAnyValue also emits the current value on subscribe, so the initial interval is
            // written once right away. A null selection is skipped and leaves the stored interval
            // unchanged. The callback writes to the settings object passed to the constructor, not
            // to the property, so assigning LohnAuswertungEinstellungenBuchungsliste later does
            // not redirect it.
            this.WhenAnyValue(x => x.SelectedAuswertungIntervall).Subscribe( interval =>
            {
                if (interval == null) return;

                lohnAuswertungEinstellungenBuchungsliste.Auswertungsintervall = interval.Wert;
            });
        }

        private DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>
            selectedAuswertungIntervall;

        private DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>
            _selectedAuswertungIntervall;
        
        /// <summary>
        /// Set through SetProperty so that the subscription in the constructor sees each change.
        /// </summary>
        public DataCombobox<MyGlobalEnums.eAuswertungsintervallListen> SelectedAuswertungIntervall
        {
            get => _selectedAuswertungIntervall;
            set => SetProperty(ref _selectedAuswertungIntervall, value);
        }

        private DataLohnAuswertungEinstellungenBuchungsliste _lohnAuswertungEinstellungenBuchungsliste;
        public DataLohnAuswertungEinstellungenBuchungsliste LohnAuswertungEinstellungenBuchungsliste
        {
            get => _lohnAuswertungEinstellungenBuchungsliste;
            set => SetProperty(ref _lohnAuswertungEinstellungenBuchungsliste, value);
        }

        public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>> Auswertungsintervalle
        {
            get; set;
        }
        
        /// <summary>
        /// Same list instance as the parent's selected accounts, so writes here are visible there.
        /// </summary>
        public List<DataLohnLuGFibukonto> TableSelectedLohnLugKontonummern
        {
            get;set;
        }
        
        public List<DataLohnLuGFibukonto> TableAlleLohnLugKontonummer
        {
            get;set;
        }
    }
}
