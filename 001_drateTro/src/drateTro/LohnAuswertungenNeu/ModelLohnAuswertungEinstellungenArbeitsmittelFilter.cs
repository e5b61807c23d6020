/*
 * Wraps one Arbeitsmittel settings object for a filter view. The parent model passes its own
 * instance, so filter changes go straight into the object that the parent later saves.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenArbeitsmittelFilter : BindableBase
    {
        private DataLohnAuswertungEinstellungenArbeitsmittel _lohnAuswertungEinstellungenArbeitsmittel;
        public ModelLohnAuswertungEinstellungenArbeitsmittelFilter(DataLohnAuswertungEinstellungenArbeitsmittel lohnAuswertungEinstellungenArbeitsmittel)
        {
            LohnAuswertungEinstellungenArbeitsmittel = lohnAuswertungEinstellungenArbeitsmittel;
        }

        /// <summary>
        /// Replacing this instance detaches the filter from the parent's object.
        /// </summary>
        public DataLohnAuswertungEinstellungenArbeitsmittel LohnAuswertungEinstellungenArbeitsmittel
        {
            get => _lohnAuswertungEinstellungenArbeitsmittel;
            set => SetProperty(ref _lohnAuswertungEinstellungenArbeitsmittel, value);
        }
    }
}
