/*
 * Reads typed values out of DataRow columns and turns database NULL into a fixed fallback (0, "",
 * false, Guid.Empty, a fresh instance or a caller default) rather than throwing. The Get methods
 * unbox and need the column to hold exactly that CLR type, while the GetAs methods also accept
 * related numeric or string types and convert them. JSON and XML columns are deserialized from
 * text, and the timestamp helpers turn 8-byte row-version values into Int64 and back so that both
 * the insert/update builder and scalar queries can compare them as numbers.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace privoRo.SqlServer
{
	public static class DataRowExtension
	{
		/// <summary>
		/// Fixed culture used by GetAsDateTime so string dates parse in day-month order however the
		/// process culture is set.
		/// </summary>
		static System.Globalization.CultureInfo _cultureDE_DE = new System.Globalization.CultureInfo("de-DE");
		static ConcurrentDictionary<string, DateTime> _parsedDates = new ConcurrentDictionary<string, DateTime>();

		public static Int32 GetInt32(this System.Data.DataRow row, string feldname)
		{
			object val = row[feldname];
			if (Convert.IsDBNull(row[feldname]))
				return 0;

			// Unboxing needs an exact Int32; a bigint, smallint or string column throws here, and
			// GetAsInt32 is the variant for those.
			return (int)row[feldname];
		}

		public static Int32 GetAsInt32(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return 0;

			object val = row[feldname];

			if (val is string)
			{
				string str = val as string;

				if (string.IsNullOrWhiteSpace(str))
					return 0;
				else
					return Int32.Parse(str);
			}
			else if (val is Int64)
				return (int)(Int64)val;
			else if (val is Int16)
				return (short)val;
			else if (val is Byte)
				return (byte)val;
			else if (val is decimal)
				return (int)(decimal)val;

			return (int)val;
		}

		public static decimal GetDecimal(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return 0.0m;

			return (decimal)row[feldname];
		}

		public static decimal GetAsDecimal(this System.Data.DataRow row, string feldname)
		{
			object val = row[feldname];
			if (Convert.IsDBNull(val))
				return 0.0m;

			if (val is decimal)
				return (decimal)val;
			else if (val is double)
				return (decimal)((double)val);
			else if (val is Int32)
				return (decimal)((Int32)val);
			else if (val is Int64)
				return (decimal)((Int64)val);

			// Any remaining type is taken to be a string; spaces are stripped first, so "1 234"
			// parses as 1234 under the current culture.
			string zstr = ((string)val).Replace(" ", "");
			return decimal.Parse(zstr);
		}

		public static double GetDouble(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return 0.0d;

			if (row[feldname] is decimal)
				return (double)((decimal)row[feldname]);

			return (double)row[feldname];
		}

		public static string GetString(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return "";

			return (string)row[feldname];
		}

		public static byte[] GetByteArray(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return null;

			return (byte[])row[feldname];
		}

		public static T GetJson<T>(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return Activator.CreateInstance<T>();

			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>((string)row[feldname]);
		}

		public static T GetEnum<T>(this System.Data.DataRow row, string feldname, T vorgabe) where T : struct
		{
			if (Convert.IsDBNull(row[feldname]))
				return vorgabe;

			string zstr = (string)row[feldname];
			// An empty string counts like NULL and yields the caller default, and so does any text
			// that Enum.TryParse rejects.
			if (zstr.Length < 1)
				return vorgabe;

			T rVal;

			if (!Enum.TryParse<T>(zstr, out rVal))
				return vorgabe;

			return rVal;
		}

		public static XmlReader GetXmlReader(this System.Data.DataRow row, string feldname)
		{
			string rstr = "";

			if (!Convert.IsDBNull(row[feldname]))
				rstr = (string)row[feldname];

			return new XmlTextReader(new StringReader(rstr));
		}

		public static T GetXml<T>(this System.Data.DataRow row, string feldname, bool createInstanceWhenNull = true)
		{
			object zObj = row[feldname];

			// NULL is treated as an empty string so that it falls into the short-string branch
			// below.
			string zstr = (Convert.IsDBNull(zObj) ? string.Empty : (string)zObj);

			// wir akzeptieren nur strings ab 3 länge
			if (zstr.Length < 3)
			{
				if (createInstanceWhenNull)
					return Activator.CreateInstance<T>();
				else
					return default(T);
			}

			T rVal;
			object val;

			// The text is re-encoded as UTF-8 bytes because DataContractSerializer reads from a
			// stream, not from a string.
			using (Stream s = new MemoryStream())
			{
				byte[] data = System.Text.Encoding.UTF8.GetBytes(zstr);
				s.Write(data, 0, data.Length);
				s.Position = 0;
				DataContractSerializer sds = new DataContractSerializer(typeof(T));
				val = sds.ReadObject(s);

				if (val == null)
					val = Activator.CreateInstance<T>();

				rVal = (T)val;
			}

			return rVal;
		}

		public static DateTime GetDateTime(this System.Data.DataRow row, string feldname)
		{
			// Goes through the converting GetAsDateTime, so string and time columns are accepted
			// too, and NULL gives DateTime.MinValue.
			return GetAsDateTime(row, feldname, DateTime.MinValue);
		}

		public static DateTime GetDateTime(this System.Data.DataRow row, string feldname, DateTime vorgabe)
		{
			if (Convert.IsDBNull(row[feldname]))
				return vorgabe;

			return (DateTime)row[feldname];
		}

		public static DateTime GetAsDateTime(this System.Data.DataRow row, string feldname, DateTime vorgabe)
		{
			object val = row[feldname];
			if (Convert.IsDBNull(val))
				return vorgabe;

			if (val is string)
			{
				string str = (string)val;
				// Strings shorter than 10 characters give DateTime.MinValue itself, not the
				// vorgabe passed in.
				if (str.Length < 10)
					return DateTime.MinValue;

				return DateTime.Parse(str, _cultureDE_DE);
			}
			else if (val is TimeSpan)
				return default(DateTime) + (TimeSpan)row[feldname];

			return (DateTime)row[feldname];
		}

		public static bool GetBool(this System.Data.DataRow row, string feldname)
		{
			object val = row[feldname];
			if (Convert.IsDBNull(val))
				return false;

			if (val is string)
				return (Int32.Parse(val as string) > 0);
			else if (val is Int16)
				return (Int16)val > 0;
			else if (val is Byte)
				return (Byte)val > 0;
			else if (val is bool)
				return (bool)val;

			return (int)row[feldname] > 0;
		}

		public static Guid GetGuid(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return Guid.Empty;

			return (Guid)row[feldname];
		}

		public static Int64 GetTimestamp(this System.Data.DataRow row, string feldname)
		{
			if (Convert.IsDBNull(row[feldname]))
				return 0;

			// SQL Server row-version columns arrive as 8 bytes, which are folded into one Int64.
			return ToTimeStampInt64((byte[])row[feldname]);
		}

		public static Int64 ToTimeStampInt64(byte[] bytes)
		{
			Int64 timestamp = 0;
			// Reads the bytes most significant first: each step shifts the total left one byte and
			// ORs in the next, so {0,0,0,0,0,0,0x01,0x02} gives 0x0102 = 258.
			foreach (byte b in bytes)
			{
				timestamp <<= 8;
				timestamp |= b;
			}

			return timestamp;
		}

		public static byte[] ToTimeStampBytes(Int64 timestamp)
		{

			byte[] bytes = BitConverter.GetBytes(timestamp);

			// BitConverter returns the machine's byte order, which is least significant first on
			// little-endian machines; swapping positions 0..3 with 7..4 reverses it, so the result
			// is big-endian and ToTimeStampInt64 turns it back into the same number.
			for (int i = 0; i < 4; ++i)
			{
				byte b = bytes[i];
				bytes[i] = bytes[7 - i];
				bytes[7 - i] = b;
			}

			return bytes;
		}

	}

}
