/*
 * Checks that clearing a quality-check form sets its entry type to the quality-check form value,
 * even when the form held the text type before.
 */
using privoRo.Lohn.Tickets;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// A quality-check form carries the quality-check entry type.
    /// </summary>
    public class DataBridalorTicketFormQualitaetssicherungTests
    {
        [Fact]
        public void ClearTagsTheFormAsQualityCheck()
        {
            var form = new DataBridalorTicketFormQualitaetssicherung { ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text };

            form.Clear();

            Assert.Equal(DataBridalorTicketChatMessage.eArtEintrag.FormularQualitaetssicherung, form.ArtEintrag);
        }
    }
}
