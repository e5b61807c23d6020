/*
 * Tests two helpers: turning a title into a file name, and pulling folder GUIDs out of QR code
 * texts.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using Xunit;

namespace drateTro.Tests.privoRo
{
    public class MyHelpersTests
    {
        [Fact]
        public void EventTitleBecomesAFileNameWithoutSeparators()
        {
            // The outer spaces are trimmed. The dots, the colon, the backslash and the slash each
            // become an underscore, while the space after the colon stays.
            Assert.Equal("Sommerfest 24_07_2024_ Team_Nord_Süd", MyHelpers.BereinigeDateinamen(" Sommerfest 24.07.2024: Team\\Nord/Süd "));
            Assert.Equal("", MyHelpers.BereinigeDateinamen("  "));
        }

        [Fact]
        public void ScannedPageFindsTheFolderGuidInALaterQrCode()
        {
            var guid = new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301");

            // A text without a GUID is skipped rather than failing.
            var guids = MyHelpers.ExtractGuidsAll(new List<string> { "https://example.org/rechnung/4711", "Mappe " + guid });

            Assert.Equal(new[] { guid }, guids);
        }

        [Fact]
        public void ScannedPageGivesTheGuidsOfAllQrCodes()
        {
            var guid1 = new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            var guid2 = new Guid("9b2c7e41-0d3a-4c55-8f1e-2a6b4d9c0e17");
            var guid3 = new Guid("c1d2e3f4-a5b6-4c7d-8e9f-0a1b2c3d4e5f");

            // Two GUIDs in one text and one in braces all count, in the order they appear.
            var guids = MyHelpers.ExtractGuidsAll(new List<string> { "Mappe " + guid1 + " / " + guid2, "Mappe {" + guid3 + "}" });

            Assert.Equal(new[] { guid1, guid2, guid3 }, guids);
        }
    }
}
