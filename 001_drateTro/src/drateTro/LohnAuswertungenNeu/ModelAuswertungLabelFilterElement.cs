/*
 * Extends the inherited task filter element with an integer count and a colour string, each stored
 * through the inherited SetProperty when assigned.
 */
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelAuswertungLabelFilterElement : ModelAufgabenFilterElement
    {
        private int _anzahl;
        private string _farbe;

        public int Anzahl
        {
            get { return _anzahl; }
            set { SetProperty(ref _anzahl, value); }
        }

        public string Farbe
        {
            get { return _farbe; }
            set { SetProperty(ref _farbe, value); }
        }
    }
}
