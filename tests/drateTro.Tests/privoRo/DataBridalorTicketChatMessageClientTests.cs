/*
 * Checks that a ticket chat entry read by Json.NET fills its nested quality-check form, down to
 * the remark of that form's single row.
 */
using Newtonsoft.Json;
using privoRo.Lohn.Tickets;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// Ticket chat entries arrive from the server as JSON.
    /// </summary>
    public class DataBridalorTicketChatMessageClientTests
    {
        [Fact]
        public void EntryWithQualityCheckFormLoads()
        {
            var geladen = JsonConvert.DeserializeObject<DataBridalorTicketChatMessageClient>("{\"FormQualitaetssicherung\":{\"Zeilen\":[{\"Bemerkung\":\"A\"}]}}");

            Assert.Equal("A", Assert.Single(geladen.FormQualitaetssicherung.Zeilen).Bemerkung);
        }
    }
}
