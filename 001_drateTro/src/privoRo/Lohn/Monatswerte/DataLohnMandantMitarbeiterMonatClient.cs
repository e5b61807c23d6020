/*
 * Extends DataLohnMandantMitarbeiterMonat with an employee number and name, layering its own Clear
 * and CopyFrom on top of the base class's versions so one call handles inherited and added fields
 * together.
 */
namespace privoRo.Lohn.Monatswerte
{
    public class DataLohnMandantMitarbeiterMonatClient : DataLohnMandantMitarbeiterMonat
    {
        int _mitarbeiterNummer = 0;
        public int MitarbeiterNummer
        {
            get => _mitarbeiterNummer;
            set => SetProperty(ref _mitarbeiterNummer, value);
        }

        string _mitarbeiterName = "";
        public string MitarbeiterName
        {
            get => _mitarbeiterName;
            set => SetProperty(ref _mitarbeiterName, value);
        }

        public DataLohnMandantMitarbeiterMonatClient( )
        {
            Clear( );
        }

        /// <summary>
        /// Overrides the base Clear and calls it first, so one Clear call resets the inherited
        /// values as well as MitarbeiterName and MitarbeiterNummer.
        /// </summary>
        public override void Clear( )
        {
            base.Clear( );
            MitarbeiterName = string.Empty;
            MitarbeiterNummer = 0;
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnMandantMitarbeiterMonatClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base part is copied first, then the two added fields; a null source takes the
            // Clear path above instead.
            base.CopyFrom(source);
            MitarbeiterName = source.MitarbeiterName;
            MitarbeiterNummer = source.MitarbeiterNummer;
        }
    }
}
