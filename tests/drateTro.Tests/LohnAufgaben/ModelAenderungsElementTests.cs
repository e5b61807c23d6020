/*
 * Checks how ModelAenderungsElement turns a new value into display text through its combo box
 * choices.
 */
using drateTro.LohnAufgabenModel;
using privoRo.Global;
using Telerik.Windows.Data;
using Xunit;

namespace drateTro.Tests.LohnAufgaben
{
    public class ModelAenderungsElementTests
    {
        [Fact]
        public void NeuerWertAsSelectionShowsItsLabelOrNothing()
        {
            var element = new ModelAenderungsElement
            {
                ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>
                {
                    new DataComboboxAuswahl<int> { Wert = 1, Bezeichnung = "ledig" },
                    new DataComboboxAuswahl<int> { Wert = 2, Bezeichnung = "verheiratet" },
                },
            };

            // An int that matches a choice's Wert shows that choice's Bezeichnung. An int with no
            // match, such as 7, shows an empty string, and so does null. A string is shown as it
            // stands.
            Assert.Equal("verheiratet", element.GetDisplayName(2));
            Assert.Equal("", element.GetDisplayName(7));
            Assert.Equal("12.5", element.GetDisplayName("12.5"));
            Assert.Equal("", element.GetDisplayName(null));
        }
    }
}
