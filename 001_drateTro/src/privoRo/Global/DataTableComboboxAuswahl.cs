using System.Collections.ObjectModel;

namespace privoRo.Global
{
    /// <summary>
    /// A list of int choices for a combo box, each with its value (Wert) and its label.
    /// </summary>
    public class DataTableComboboxAuswahl : ObservableCollection<DataComboboxAuswahl<int>>
    {
    }
}
