/*
 * Keeps six default flags of a trip, each behind a property that passes its field and its own name
 * to SetProperty. ClearVorbelegung turns all six off, and CopyVorbelegung takes all six over from
 * another trip. Both are private and are called from elsewhere in this partial class; they write
 * through the properties, so every change also goes through SetProperty. A new default flag needs
 * a field, a property and a line in each of the two methods.
 */
namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// The defaults of a new trip that every trip day takes over when the trip's master page is
    /// left: meal cuts, additional meal allowance and overnight stays (also in the lorry).
    /// </summary>
    public partial class DataReisekostenClientReiseBase
    {
        private bool _isVorbelegungFruehstuck;
        private bool _isVorbelegungMittagessen;
        private bool _isVorbelegungAbendessen;
        private bool _isVorbelegungVma;
        private bool _isVorbelegungUebernachtung;
        private bool _isVorbelegungUebernachtungLkw;

        /// <summary>
        /// The property name is passed as a string literal; renaming a property without its string
        /// passes the old name to SetProperty.
        /// </summary>
        public bool IsVorbelegungFruehstuck { get { return _isVorbelegungFruehstuck; } set { SetProperty(ref _isVorbelegungFruehstuck, value, "IsVorbelegungFruehstuck"); } }
        public bool IsVorbelegungMittagessen { get { return _isVorbelegungMittagessen; } set { SetProperty(ref _isVorbelegungMittagessen, value, "IsVorbelegungMittagessen"); } }
        public bool IsVorbelegungAbendessen { get { return _isVorbelegungAbendessen; } set { SetProperty(ref _isVorbelegungAbendessen, value, "IsVorbelegungAbendessen"); } }
        public bool IsVorbelegungVma { get { return _isVorbelegungVma; } set { SetProperty(ref _isVorbelegungVma, value, "IsVorbelegungVma"); } }
        public bool IsVorbelegungUebernachtung { get { return _isVorbelegungUebernachtung; } set { SetProperty(ref _isVorbelegungUebernachtung, value, "IsVorbelegungUebernachtung"); } }
        public bool IsVorbelegungUebernachtungLkw { get { return _isVorbelegungUebernachtungLkw; } set { SetProperty(ref _isVorbelegungUebernachtungLkw, value, "IsVorbelegungUebernachtungLkw"); } }

        /// <summary>
        /// Afterwards no meal cut, additional meal allowance or overnight stay is set as a default.
        /// </summary>
        private void ClearVorbelegung()
        {
            IsVorbelegungFruehstuck = false;
            IsVorbelegungMittagessen = false;
            IsVorbelegungAbendessen = false;
            IsVorbelegungVma = false;
            IsVorbelegungUebernachtung = false;
            IsVorbelegungUebernachtungLkw = false;
        }

        /// <summary>
        /// Source must not be null, or the first read throws NullReferenceException; copying from
        /// the same trip reassigns the values unchanged.
        /// </summary>
        private void CopyVorbelegung(DataReisekostenClientReiseBase source)
        {
            IsVorbelegungFruehstuck = source.IsVorbelegungFruehstuck;
            IsVorbelegungMittagessen = source.IsVorbelegungMittagessen;
            IsVorbelegungAbendessen = source.IsVorbelegungAbendessen;
            IsVorbelegungVma = source.IsVorbelegungVma;
            IsVorbelegungUebernachtung = source.IsVorbelegungUebernachtung;
            IsVorbelegungUebernachtungLkw = source.IsVorbelegungUebernachtungLkw;
        }
    }
}
