/*
 * Adds a settable display name, which subclasses can override, to the generic DataComboboxAuswahl
 * selection item.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.UserControls;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    public class DataComboboxAuswahlClient<T> : DataComboboxAuswahl<T>
    {
        public virtual string DisplayName { get; set; }
    }
}
