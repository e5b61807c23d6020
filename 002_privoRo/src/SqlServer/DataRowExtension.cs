/*
 * Reads typed values out of DataRow columns by name, turning a database NULL (DBNull) into a fixed
 * fallback such as 0, an empty string, null, Guid.Empty or a caller-supplied default. The Get
 * methods unbox the stored value exactly, while the GetAs methods also accept related runtime
 * types or strings and convert them. Text columns can be turned back into objects through JSON,
 * DataContract XML or enum names, matching how MySqlInsertUpdate writes them. Two public helpers
 * convert between SQL Server rowversion bytes and Int64 in big-endian order; SqlCommandExtension
 * and MySqlInsertUpdate.Where also use them.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace privoRo.SqlServer
{
    public static class DataRowExtension
    {
        /// <summary>
        /// German culture used by GetAsDateTime for string dates, so text is read with the day
        /// before the month.
        /// </summary>
        private static CultureInfo _cultureDE_DE = new CultureInfo("de-DE");
        private static ConcurrentDictionary<string, DateTime> _parsedDates = new ConcurrentDictionary<string, DateTime>();

        /// <summary>
        /// Unboxes the column straight to int, so the stored value must be an Int32; a long or
        /// short column throws InvalidCastException here, which GetAsInt32 handles instead.
        /// </summary>
        public static int GetInt32(this DataRow row, string feldname)
        {
            object val = row[feldname];
            if (System.Convert.IsDBNull(row[feldname]))
            {
                return 0;
            }
            return (int)row[feldname];
        }

        /// <summary>
        /// Converts from string, long, short, byte or decimal; any other runtime type still goes
        /// through a direct int unbox. DBNull, and a string that is empty or whitespace, give 0.
        /// </summary>
        public static int GetAsInt32(this DataRow row, string feldname)
        {
            if (System.Convert.IsDBNull(row[feldname]))
            {
                return 0;
            }
            object val = row[feldname];
            string t;
            if (val is string)
            {
                t = val as string;
                if (string.IsNullOrWhiteSpace(t))
                    return 0;
                // int.Parse uses the current culture and throws FormatException for text such as
                // "1.5" or "abc".
                return int.Parse(t);
            }
            if (val is long)
            {
                long lx = (long)val;
                // In the default unchecked context a long outside the int range wraps: 4294967297
                // gives 1.
                return (int)lx;
            }
            if (val is short)
            {
                short sx = (short)val;
                return (int)sx;
            }
            if (val is byte)
            {
                byte bx = (byte)val;
                return (int)bx;
            }
            if (val is decimal)
            {
                decimal dx = (decimal)val;
                // Decimal to int drops the fraction toward zero (3.9m gives 3, -3.9m gives -3) and
                // throws OverflowException outside the int range.
                return (int)dx;
            }
            return (int)val;
        }

        public static decimal GetDecimal(this DataRow row, string feldname)
        {
            if (System.Convert.IsDBNull(row[feldname]))
            {
                return decimal.Zero;
            }
            return (decimal)row[feldname];
        }

        /// <summary>
        /// Converts decimal, double and int values; any other non-null type is cast to string, so a
        /// long column throws InvalidCastException.
        /// </summary>
        public static decimal GetAsDecimal(this DataRow row, string feldname)
        {
            object val = row[feldname];
            if (System.Convert.IsDBNull(val))
                return decimal.Zero;
            if (val is decimal)
                return (decimal)val;
            if (val is double)
            {
                double dx = (double)val;
                // Casting a double to decimal throws OverflowException for NaN, infinity or
                // magnitudes beyond decimal's range.
                return (decimal)dx;
            }
            if (val is int)
            {
                int ix = (int)val;
                return (decimal)ix;
            }
            string t = (string)val;
            // Spaces are removed before parsing, so "1 234.50" becomes "1234.50"; decimal.Parse
            // then uses the current culture's separators.
            t = t.Replace(" ", "");
            return decimal.Parse(t);
        }

        public static double GetDouble(this DataRow row, string feldname)
        {
            if (System.Convert.IsDBNull(row[feldname]))
            {
                return 0.0;
            }
            // A decimal column is converted; any other non-null type must already be a boxed
            // double.
            if (row[feldname] is decimal)
            {
                decimal d = (decimal)row[feldname];
                return (double)d;
            }
            return (double)row[feldname];
        }

        public static string GetString(this DataRow row, string feldname)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return "";
            }
            return (string)row[feldname];
        }

        public static byte[] GetByteArray(this DataRow row, string feldname)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return null;
            }
            return (byte[])row[feldname];
        }

        /// <summary>
        /// Deserializes the column's JSON text with Newtonsoft.Json, the counterpart of
        /// MySqlInsertUpdate.SetJson. DBNull gives a new T from its parameterless constructor
        /// rather than default(T).
        /// </summary>
        public static T GetJson<T>(this DataRow row, string feldname)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return Activator.CreateInstance<T>();
            }
            string data = (string)row[feldname];
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(data);
        }

        /// <summary>
        /// Parses an enum name as written by MySqlInsertUpdate.SetEnum; DBNull or an empty string
        /// gives vorgabe. This Enum.Parse overload is case-sensitive and also accepts numeric text
        /// such as "2" or comma-joined flag names.
        /// </summary>
        public static T GetEnum<T>(this DataRow row, string feldname, T vorgabe)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return vorgabe;
            }
            string fn = (string)row[feldname];
            if (fn.Length < 1)
                return vorgabe;
            return (T)Enum.Parse(typeof(T), fn);
        }

        public static XmlReader GetXmlReader(this DataRow row, string feldname)
        {
            string txt = "";
            if ((row[feldname] != null) && (!Convert.IsDBNull(row[feldname])))
            {
                txt = (string)row[feldname];
            }
            System.IO.StringReader strReader = new StringReader(txt);
            XmlTextReader xmlReader = new XmlTextReader(strReader);
            // With no resolver the reader does not fetch external DTDs or entities that the text
            // refers to. The caller owns the returned reader and disposes it.
            xmlReader.XmlResolver = null;
            return xmlReader;
        }

        /// <summary>
        /// Reads DataContract XML written by MySqlInsertUpdate.SetXml. Text shorter than 3
        /// characters, DBNull included, counts as no value, and createInstanceWhenNull then picks
        /// between a new T and default(T).
        /// </summary>
        public static T GetXml<T>(this DataRow row, string feldname, bool createInstanceWhenNull = true)
        {
            object res = row[feldname];
            string dt = "";
            if (!Convert.IsDBNull(res))
            {
                dt = (string)res;
            }
            if (dt.Length < 3)
            {
                if (!createInstanceWhenNull)
                {
                    return default(T);
                }
                return Activator.CreateInstance<T>();
            }
            using (System.IO.Stream stream = new MemoryStream())
            {
                // The text is encoded as UTF-8 into the stream, which is rewound to 0 so
                // ReadObject starts at the first byte instead of the end.
                byte[] data = UTF8Encoding.UTF8.GetBytes(dt);
                stream.Write(data, 0, data.Length);
                stream.Position = 0;
                var ser = new DataContractSerializer(typeof(T));
                object obj = ser.ReadObject(stream);
                // A null result from ReadObject is replaced by a new T, so this path never returns
                // null.
                if (obj == null)
                    obj = Activator.CreateInstance<T>();
                return (T)obj;
            }
        }

        /// <summary>
        /// Routes through GetAsDateTime, so string and TimeSpan columns are converted too; NULL
        /// gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetDateTime(this DataRow row, string feldname)
        {
            return row.GetAsDateTime(feldname, DateTime.MinValue);
        }

        /// <summary>
        /// Strict overload: the value must be a boxed DateTime, and only NULL falls back to
        /// vorgabe.
        /// </summary>
        public static DateTime GetDateTime(this DataRow row, string feldname, DateTime vorgabe)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return vorgabe;
            }
            return (DateTime)row[feldname];
        }

        public static DateTime GetAsDateTime(this DataRow row, string feldname, DateTime vorgabe)
        {
            object val = row[feldname];
            if (Convert.IsDBNull(val))
            {
                return vorgabe;
            }
            if (val is string)
            {
                string t = (string)val;
                // A string under 10 characters gives DateTime.MinValue, not vorgabe; longer text
                // is parsed with the German culture.
                if (t.Length < 10)
                {
                    return DateTime.MinValue;
                }
                return DateTime.Parse(t, _cultureDE_DE);
            }
            if (val is TimeSpan)
            {
                // A SQL time value is added to default(DateTime), which equals DateTime.MinValue,
                // so 13:30 yields MinValue plus 13.5 hours.
                return default(DateTime) + (TimeSpan)row[feldname];
            }
            return (DateTime)row[feldname];
        }

        /// <summary>
        /// Any positive number counts as true; zero, negative numbers and NULL give false. A string
        /// must hold an integer, so "1" is true and "true" throws FormatException; types other than
        /// string, short, byte and bool are unboxed as int.
        /// </summary>
        public static bool GetBool(this DataRow row, string feldname)
        {
            object val = row[feldname];
            if (Convert.IsDBNull(val))
            {
                return false;
            }
            if (val is string)
            {
                return int.Parse(val as string) > 0;
            }
            if (val is short)
            {
                return ((short)val) > 0;
            }
            if (val is byte)
            {
                return ((byte)val) > 0;
            }
            if (val is bool)
            {
                return ((bool)val);
            }
            return ((int)row[feldname]) > 0;
        }

        public static Guid GetGuid(this DataRow row, string feldname)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return Guid.Empty;
            }
            return (Guid)row[feldname];
        }

        /// <summary>
        /// Reads a rowversion column and packs its bytes into an Int64 via ToTimeStampInt64; NULL
        /// gives 0.
        /// </summary>
        public static Int64 GetTimestamp(this DataRow row, string feldname)
        {
            if (Convert.IsDBNull(row[feldname]))
            {
                return 0;
            }
            return ToTimeStampInt64((byte[])row[feldname]);
        }

        /// <summary>
        /// Folds the bytes big-endian: each step shifts the sum left 8 bits and ORs in the next
        /// byte, so {0x01, 0x02} gives 0x0102 = 258. With more than eight bytes the leading ones
        /// are shifted out.
        /// </summary>
        public static Int64 ToTimeStampInt64(byte[] bytes)
        {
            Int64 val = 0;

            foreach (byte byVal in bytes)
            {
                val <<= 8;
                val |= byVal;
            }

            return val;
        }

        /// <summary>
        /// Inverse of ToTimeStampInt64 for eight bytes: BitConverter gives the host byte order and
        /// swapping positions i and 7-i reverses it, so on a little-endian host 258 becomes
        /// {0,0,0,0,0,0,0x01,0x02}.
        /// </summary>
        public static byte[] ToTimeStampBytes(Int64 timestamp)
        {
            byte[] lng = BitConverter.GetBytes(timestamp);

            for (int i = 0; i < 4; i++)
            {
                byte swapper = lng[i];
                lng[i] = lng[7 - i];
                lng[7 - i] = swapper;
            }

            return lng;
        }
    }
}
