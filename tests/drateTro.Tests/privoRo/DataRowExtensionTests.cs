/*
 * Builds one-column DataRows and reads them back through the DataRow extension getters. The tests
 * cover DBNull, conversion from other column types, rowversion bytes and German date text.
 */
using System;
using System.Data;
using privoRo.SqlServer;
using Xunit;

namespace drateTro.Tests.privoRo
{
    public class DataRowExtensionTests
    {
        /// <summary>
        /// Builds a row whose single column has the given type; a null value is stored as DBNull so
        /// the empty case of the getters can be tested.
        /// </summary>
        private static DataRow Row(string feld, Type typ, object wert)
        {
            var table = new DataTable();
            table.Columns.Add(feld, typ);
            DataRow row = table.NewRow();
            row[feld] = wert ?? DBNull.Value;
            return row;
        }

        [Fact]
        public void DbNullGivesDefaults()
        {
            Assert.Equal(0, Row("a", typeof(int), null).GetInt32("a"));
            Assert.Equal(0, Row("a", typeof(string), null).GetAsInt32("a"));
            var vorgabe = new DateTime(2020, 1, 1);
            // For DBNull the given fallback is returned.
            Assert.Equal(vorgabe, Row("a", typeof(DateTime), null).GetAsDateTime("a", vorgabe));
        }

        [Fact]
        public void GetAsInt32ConvertsOtherColumnTypes()
        {
            Assert.Equal(42, Row("a", typeof(string), "42").GetAsInt32("a"));
            // Whitespace reads as 0, while text that is not a number throws FormatException.
            Assert.Equal(0, Row("a", typeof(string), "  ").GetAsInt32("a"));
            // Decimals are cut toward zero, so -7.9 gives -7, not -8.
            Assert.Equal(-7, Row("a", typeof(decimal), -7.9m).GetAsInt32("a"));
            Assert.Equal(300, Row("a", typeof(long), 300L).GetAsInt32("a"));
            Assert.Throws<FormatException>(() => Row("a", typeof(string), "x1").GetAsInt32("a"));
        }

        [Fact]
        public void GetAsDecimalConvertsOtherColumnTypes()
        {
            // A space used as a thousands separator is accepted.
            Assert.Equal(1234m, Row("a", typeof(string), "1 234").GetAsDecimal("a"));
        }

        [Fact]
        public void TimestampKeepsRowversionOrder()
        {
            byte[] bytes = DataRowExtension.ToTimeStampBytes(2001);

            // The result is eight bytes, most significant first as in a SQL Server rowversion.
            // 2001 is 0x07D1, so the last two bytes are 7 and 0xD1.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 7, 0xD1 }, bytes);
            Assert.Equal(2001, Row("a", typeof(byte[]), bytes).GetTimestamp("a"));
        }

        [Fact]
        public void GetAsDateTimeReadsGermanDates()
        {
            Assert.Equal(new DateTime(2021, 4, 3), Row("a", typeof(string), "03.04.2021").GetAsDateTime("a", DateTime.Today));
            // Only the full dd.MM.yyyy form is read. Short text gives DateTime.MinValue, not the
            // fallback passed in.
            Assert.Equal(DateTime.MinValue, Row("a", typeof(string), "3.4.21").GetAsDateTime("a", DateTime.Today));
        }
    }
}
