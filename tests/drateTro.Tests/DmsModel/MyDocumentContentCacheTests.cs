/*
 * Checks MyDocumentContentCache, a static cache that both stores and serves document contents.
 * Because the cache is static, its entries outlive a test. That is why each test uses its own
 * numbers or a new Guid.
 */
using System;
using drateTro.DmsModel;
using privoRo.Dms;
using Xunit;

namespace drateTro.Tests.DmsModel
{
    public class MyDocumentContentCacheTests
    {
        [Fact]
        public void AddedDocumentIsServedFromTheCacheByItsNumber()
        {
            var content = new DataDmsDocumentContent { Content = new byte[] { 1, 2, 3 } };
            MyDocumentContentCache.AddDocument(new DataDocumentCache { DmsDocumentInfoLfdNr = 4711, DmsDocumentContent = content });

            var result = MyDocumentContentCache.GetDocument(new DataDmsDocumentKurzform { DmsDocumentInfoLfdNr = 4711 });

            Assert.Same(content, result);
        }

        [Fact]
        public void ContentIdWinsOverTheNumbersAndTheFirstEntryStays()
        {
            // Both entries carry the same content id, and the second entry also has number 4712. A
            // lookup that gives both the content id and 4712 still returns the first entry's
            // content. So the content id is tried before the numbers, and adding a duplicate does
            // not replace the stored entry.
            var contentId = Guid.NewGuid();
            var byContentId = new DataDmsDocumentContent();
            var byNumber = new DataDmsDocumentContent();
            MyDocumentContentCache.AddDocument(new DataDocumentCache { DmsDocumentContentId = contentId, DmsDocumentContent = byContentId });
            MyDocumentContentCache.AddDocument(new DataDocumentCache { DmsDocumentContentId = contentId, DmsDocumentContentLfdNr = 4712, DmsDocumentContent = byNumber });

            var result = MyDocumentContentCache.GetDocument(new DataDmsDocumentKurzform { ContentId = contentId, DmsDocumentContentLfdNr = 4712 });

            Assert.Same(byContentId, result);
        }
    }
}
