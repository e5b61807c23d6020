using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    /// Where the employee lives, as geocoded from the address; 0 when the address has not been
    /// located. The residence map shows a pin only for located employees.
    /// </summary>
    public partial class DataLohnLuGMitarbeiter
    {
        private decimal _geocodeLatitude;
        private decimal _geocodeLongitude;

        public decimal GeocodeLatitude { get { return _geocodeLatitude; } set { SetProperty(ref _geocodeLatitude, value); } }
        public decimal GeocodeLongitude { get { return _geocodeLongitude; } set { SetProperty(ref _geocodeLongitude, value); } }
    }
}
