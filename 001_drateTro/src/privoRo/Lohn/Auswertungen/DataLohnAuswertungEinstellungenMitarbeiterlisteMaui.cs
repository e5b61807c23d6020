/*
 * Settings object for an employee-list evaluation that declares no fields of its own.
 * Construction, Clear and CopyFrom all defer to the base settings class.
 */
namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenMitarbeiterlisteMaui : Einstellungen.DataLohnAuswertungEinstellungenBase
    {
        public DataLohnAuswertungEinstellungenMitarbeiterlisteMaui()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenMitarbeiterlisteMaui source)
        {
            // A null source resets this object to its defaults instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
        }
    }
}
