using System.IO;
using privoRo.Ablage;
using privoRo.Global;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The file format of a filed document, taken from the file name on upload and turned back into
    /// the extension of the save dialog.
    /// </summary>
    public class DataAblageFileTests
    {
        [Fact]
        public void UploadedFileKeepsItsFormatAndIsSavedWithItsUsualExtension()
        {
            MyGlobalEnums.eDateiformat format = DataAblageFile.ConvertFileExtension(Path.GetExtension("Scan Lohn.JPEG"));

            Assert.Equal(MyGlobalEnums.eDateiformat.Jpeg, format);
            Assert.Equal(".jpg", DataAblageFile.ConvertFileExtension(format));
        }

        [Fact]
        public void FileWithoutKnownExtensionIsUnknownAndSavedWithout()
        {
            Assert.Equal(MyGlobalEnums.eDateiformat.Unbekannt, DataAblageFile.ConvertFileExtension(Path.GetExtension("Setup.exe")));
            Assert.Equal(MyGlobalEnums.eDateiformat.Unbekannt, DataAblageFile.ConvertFileExtension(Path.GetExtension("Lohnzettel")));
            Assert.Equal("", DataAblageFile.ConvertFileExtension(MyGlobalEnums.eDateiformat.Unbekannt));
        }
    }
}
