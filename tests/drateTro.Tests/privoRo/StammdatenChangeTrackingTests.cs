/*
 * Checks change tracking on two settings records. A record built by JSON deserialisation or by
 * CopyFrom starts unmodified, and later edits set IsModified, even those inside nested objects or
 * lists.
 */
using Newtonsoft.Json;
using privoRo.Lohn;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// ModelStammdaten sends a settings record back to the server only when IsModified is true;
    /// the records arrive as JSON and are copied with CopyFrom.
    /// </summary>
    public class StammdatenChangeTrackingTests
    {
        [Fact]
        public void AuswertungEinstellungenLoadedUnchangedThenEdited()
        {
            var gesendet = new DataLohnAuswertungEinstellungen { InternetLohnAuswertungEinstellungLfdNr = 7, FkMandantLfdNr = 3 };
            gesendet.GrafikWohnort = new DataLohnAuswertungEinstellungen.DataEinstellungenGrafikWohnort { FilterWert = "A" };

            var geladen = JsonConvert.DeserializeObject<DataLohnAuswertungEinstellungen>(JsonConvert.SerializeObject(gesendet));

            Assert.False(geladen.IsModified);
            // PrimaryKey gives back InternetLohnAuswertungEinstellungLfdNr, here 7.
            Assert.Equal(7, geladen.PrimaryKey);
            Assert.Equal("A", geladen.GrafikWohnort.FilterWert);

            // Changing one field of the nested GrafikWohnort object is enough to mark the whole
            // record as modified.
            geladen.GrafikWohnort.FilterWert = "B";
            Assert.True(geladen.IsModified);

            var kopie = new DataLohnAuswertungEinstellungen();
            kopie.CopyFrom(geladen);
            Assert.False(kopie.IsModified);
            kopie.ZugriffRollen.Add(2);
            Assert.True(kopie.IsModified);
        }

        [Fact]
        public void ImportEinstellungenCopyDoesNotShareLists()
        {
            var quelle = new DataLohnImportEinstellungen();
            quelle.ImportObneLor.AusfallschluesselPraemie.Add(new global::privoRo.Global.DataString { Wert = "U" });

            var ziel = new DataLohnImportEinstellungen();
            ziel.CopyFrom(quelle);
            Assert.False(ziel.IsModified);

            // Clearing the source list leaves the copy's one entry in place, so CopyFrom gives the
            // target its own lists.
            quelle.ImportObneLor.AusfallschluesselPraemie.Clear();
            Assert.Single(ziel.ImportObneLor.AusfallschluesselPraemie);

            // A change in the nested ImportLordeNix settings also marks the copy as modified.
            ziel.ImportLordeNix.Basisgrundlohn = 12.5m;
            Assert.True(ziel.IsModified);
        }
    }
}
