namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// The owner of an absence type (the client, or 0 for the office-wide types) and the share
    /// of a day that one entered day of this type counts as in the imported time records
    /// (1 = a full day).
    /// </summary>
    public partial class DataFehlzeitenStammFehlzeitenart
    {
        private int _fkMandantLfdNr;
        private decimal _faktor;

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public decimal Faktor
        {
            get => _faktor;
            set => SetProperty(ref _faktor, value);
        }
    }
}
