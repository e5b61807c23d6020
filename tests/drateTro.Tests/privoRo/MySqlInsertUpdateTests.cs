using System;
using System.Data.SqlClient;
using System.Linq;
using privoRo.SqlServer;
using Xunit;

namespace drateTro.Tests.privoRo
{
    public class MySqlInsertUpdateTests
    {
        [Fact]
        public void InsertNamesEachSetColumnAsParameter()
        {
            var ins = new MySqlInsertUpdate("dbo.Mandant");
            ins.SetInt32("Nummer", 7);
            ins.SetBool("IsAktiv", true);
            ins.SetString("Name", "  Meier  ", 3, true);
            ins.SetGeography("Ort", 48.1, 11.5);

            SqlCommand cmd = ins.BuildInsert(new SqlConnection(), null);

            Assert.Equal("INSERT dbo.Mandant (Nummer, IsAktiv, Name, Ort) VALUES (@Nummer, @IsAktiv, @Name, geography::STPointFromText(@Ort, 4326)); SELECT CAST(scope_identity() AS int)", cmd.CommandText);
            Assert.Equal(7, cmd.Parameters["@Nummer"].Value);
            Assert.Equal(1, cmd.Parameters["@IsAktiv"].Value);
            Assert.Equal("Mei", cmd.Parameters["@Name"].Value);
            Assert.Equal("POINT(11.5 48.1)", cmd.Parameters["@Ort"].Value);
        }

        [Fact]
        public void UpdateBindsKeysWithUpdPrefix()
        {
            var upd = new MySqlInsertUpdate("dbo.Mandant");
            upd.SetString("Name", "Meier");
            upd.Where("Name", "Alt");
            upd.Where("Version", 258L);

            SqlCommand cmd = upd.BuildUpdate(new SqlConnection(), null);

            Assert.Equal("UPDATE dbo.Mandant SET Name = @Name WHERE Name = @UpdName AND Version = @UpdVersion", cmd.CommandText);
            Assert.Equal("Alt", cmd.Parameters["@UpdName"].Value);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 1, 2 }, (byte[])cmd.Parameters["@UpdVersion"].Value);
        }

        [Fact]
        public void UpdateWithoutColumnsRunsNothing()
        {
            var upd = new MySqlInsertUpdate("dbo.Mandant");
            upd.Where("MandantLfdNr", 1);

            Assert.Equal(0, upd.Update(null));
        }
    }
}
