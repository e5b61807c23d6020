using System;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// Clearing a payroll document resets its identity and period, so nothing can still be sent
    /// for the document shown before.
    /// </summary>
    public class DataDmsDocumentLohnTests
    {
        [Fact]
        public void ClearedDocumentNoLongerNamesTheOldDocument()
        {
            var dokument = new DataDmsDocumentLohn { Id = Guid.NewGuid(), Dateiname = "Lohn 03-2024.pdf", Monat = 3, Jahr = 2024 };

            dokument.Clear();

            Assert.Equal((Guid.Empty, "", 0, 0), (dokument.Id, dokument.Dateiname, dokument.Monat, dokument.Jahr));
        }
    }
}
