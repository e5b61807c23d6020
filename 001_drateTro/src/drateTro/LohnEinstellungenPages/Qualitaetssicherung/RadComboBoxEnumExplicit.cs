using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>Combo box of the explicitly listed values of an enum.</summary>
    public class RadComboBoxEnumExplicit : RadComboBox
    {
    }
}
