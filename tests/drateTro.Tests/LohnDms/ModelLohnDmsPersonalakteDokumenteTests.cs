/*
 * Checks how ModelLohnDmsPersonalakteDokumente marks payroll documents as printed in a folder
 * tree. It also checks how the model detects unprinted documents, including those in subfolders.
 */
using System;
using drateTro.LohnDmsModel;
using privoRo.Dms;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.LohnDms
{
    /// <summary>
    /// The printed marks of the payroll documents in the personnel file folders.
    /// </summary>
    public class ModelLohnDmsPersonalakteDokumenteTests
    {
        [Fact]
        public void PrintingTheLastUnprintedDocumentMarksItInItsSubfolder()
        {
            var gedruckt = new DateTime(2024, 1, 5);
            var abrechnung = new DataDmsDocumentLohnIntern { Id = Guid.NewGuid() };
            var unterordner = new DataDmsFolder();
            unterordner.DokumenteLohn.Add(abrechnung);
            var ordner = new DataDmsFolder();
            ordner.DokumenteLohn.Add(new DataDmsDocumentLohnIntern { Id = Guid.NewGuid(), DatumMandantGedruckt = gedruckt });
            ordner.ChildFolder.Add(unterordner);
            // AktDmsDocumentLohn is a separate object that carries only the Id of the document in
            // the subfolder, so the model has to find the stored document by that Id.
            var model = new ModelLohnDmsPersonalakteDokumente { AktDmsFolder = ordner, AktDmsDocumentLohn = new DataDmsDocumentLohn { Id = abrechnung.Id } };

            // This is true only because of the subfolder, since the folder's own document already
            // has a print date.
            Assert.True(model.IsContainsFolderUnprintedDocs(model.AktDmsFolder));
            // With null, the current document is marked. Afterwards the tree has no unprinted
            // document, and the date already set on the other document is not overwritten.
            model.SetPrintFlag(null);

            Assert.NotEqual(default, abrechnung.DatumMandantGedruckt);
            Assert.False(model.IsContainsFolderUnprintedDocs(model.AktDmsFolder));
            Assert.Equal(gedruckt, ordner.DokumenteLohn[0].DatumMandantGedruckt);
        }

        [Fact]
        public void DocumentPrintedBeforeKeepsItsDate()
        {
            var gedruckt = new DateTime(2024, 1, 5);
            var dokument = new DataDmsDocumentLohnIntern { Id = Guid.NewGuid(), DatumMandantGedruckt = gedruckt };
            var ordner = new DataDmsFolder();
            ordner.DokumenteLohn.Add(dokument);
            var model = new ModelLohnDmsPersonalakteDokumente { AktDmsFolder = ordner };

            // A document that already carries a print date keeps it when it is marked again.
            model.SetPrintFlag(dokument);

            Assert.Equal(gedruckt, dokument.DatumMandantGedruckt);
            // A null folder counts as having no unprinted documents.
            Assert.False(model.IsContainsFolderUnprintedDocs(null));
        }
    }
}
