/*
 * Bindable pair of a string Bezeichnung and a decimal Anspruch. Both setters route their changes
 * through BindableBase.SetProperty rather than assigning the fields directly, unlike the plain
 * auto-property holders beside it in this namespace.
 */
using privoRo.Global;

namespace drateTro.LohnAufgabenModel
{
    // ---------------------------------------------------------------------
    public class UrlaubskontingentInfo : BindableBase
    {
        // -------------------------------------------------------
        private string _bezeichnung;
        /// <summary>
        /// Anspruch is a decimal, so fractional amounts such as 12.5 are kept exactly rather than
        /// forced to whole numbers.
        /// </summary>
        private decimal _anspruch;
        // ------------------------------------------ public members ------------------------
        // -------------------------------------------------------------------------
        public string Bezeichnung { get { return _bezeichnung; } set { SetProperty(ref _bezeichnung, value); } }
        // -------------------------------------------------------------------------
        public decimal Anspruch { get { return _anspruch; } set { SetProperty(ref _anspruch, value); } }
        // ------------------------------------------ private members -----------------------
        // ------------------------------------------ internal members ----------------------
    }
}
