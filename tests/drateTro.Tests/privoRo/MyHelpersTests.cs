/*
 * Checks two helpers: turning a title into a file name, and collecting GUIDs from a list of
 * scanned texts.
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
            // Leading and trailing spaces are trimmed, and dots, the colon and both slashes become
            // underscores, while inner spaces and umlauts stay as they are.
            Assert.Equal("Sommerfest 24_07_2024_ Team_Nord_Süd", MyHelpers.BereinigeDateinamen(" Sommerfest 24.07.2024: Team\\Nord/Süd "));
            Assert.Equal("", MyHelpers.BereinigeDateinamen("  "));
        }

        [Fact]
        public void ScannedPageFindsTheFolderGuidInALaterQrCode()
        {
            var guid = new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301");

            var guids = MyHelpers.ExtractGuidsAll(new List<string> { "https://example.org/rechnung/4711", "Mappe " + guid });

            Assert.Equal(new[] { guid }, guids);
        }
    }
}
