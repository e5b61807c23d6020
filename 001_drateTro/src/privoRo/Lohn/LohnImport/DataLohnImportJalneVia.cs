using privoRo.Global;

namespace privoRo.Lohn.LohnImport
{
    /// <summary>
    /// One imported JalneVia record: the person it is assigned to and whether a payment is
    /// created for it in the payroll archive. The import page hands the values of a chosen record
    /// on to the selected rows.
    /// </summary>
    public class DataLohnImportJalneVia : BindableBase
    {
        private int _personenId;
        private bool _lohnarchivZahlungErstellen;

        public int PersonenId { get => _personenId; set => SetProperty(ref _personenId, value); }

        public bool LohnarchivZahlungErstellen { get => _lohnarchivZahlungErstellen; set => SetProperty(ref _lohnarchivZahlungErstellen, value); }
    }
}
