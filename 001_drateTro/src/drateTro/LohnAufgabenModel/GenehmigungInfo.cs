/*
 * Bindable holder of five strings and the HasDate flag. Only Role goes through SetProperty, so of
 * the six values only a change to Role passes through BindableBase.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    // ---------------------------------------------------------------------
    public class GenehmigungInfo
        : BindableBase
    {
        private string _role;
        public string Role { get { return _role; } set { SetProperty(ref _role, value); } }
        /// <summary>
        /// These auto-properties assign their value directly and raise no change notification of
        /// their own.
        /// </summary>
        public string GenehmigungsText { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string Date { get; set; }
        public bool HasDate { get; set; }
    }
}
