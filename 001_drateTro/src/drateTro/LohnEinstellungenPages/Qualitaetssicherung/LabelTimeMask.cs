using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>Masked input of a day and month (dd.MM) of a rule's period.</summary>
    public class LabelTimeMask : RadMaskedTextInput
    {
        public LabelTimeMask()
        {
            Mask = "##.##";
        }
    }
}
