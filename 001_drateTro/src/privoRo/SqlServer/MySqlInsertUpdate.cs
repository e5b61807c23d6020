/*
 * Builds one parameterized INSERT or UPDATE statement for a single table. Each Set call appends a
 * column/value pair to m_parameter, and each Where call appends a key pair to m_where; nothing
 * runs until Insert or Update builds the SQL text from these lists in the order they were added.
 * Values always travel as SqlParameters, but table and column names are spliced straight into the
 * command text. Both Insert and Update open the connection if it is closed, close it again
 * afterwards, and leave an already open connection as it is, so they can take part in a caller's
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace privoRo.SqlServer
{
	public class MySqlInsertUpdate
	{
		/// <summary>
		/// Key columns for the WHERE clause of Update; Insert ignores them.
		/// </summary>
		private List<tParam> m_where;
		/// <summary>
		/// Columns to write, in the order they were set; the same order is used for the column list
		/// and the VALUES list.
		/// </summary>
		private List<tParam> m_parameter;
		private string m_tableName;
		/// <summary>
		/// Invariant number format, so geography coordinates always use a dot as the decimal
		/// separator.
		/// </summary>
		private NumberFormatInfo m_decimalFormat;

		public MySqlInsertUpdate(string tableName)
		{
			m_tableName = tableName;
			m_where = new List<tParam>();
			m_parameter = new List<tParam>();
			m_decimalFormat = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
		}

		public void Where(string feld, object wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = wert;

			// Only Int32, string, Guid and Int64 get a field type; the type is recorded but Update
			// uses only the name and the value.
			if (wert is Int32)
				p.feldtyp = tParam.eFeldTyp.eInt32;
			if (wert is String)
				p.feldtyp = tParam.eFeldTyp.eString;
			if (wert is Guid)
				p.feldtyp = tParam.eFeldTyp.eGuid;
			// An Int64 key is taken to be a row-version number and is turned into its 8 big-endian
			// bytes, so the comparison works against a binary timestamp column.
			if (wert is Int64)
			{
				Int64 ts = (Int64)wert;
				p.wert = DataRowExtension.ToTimeStampBytes(ts);
				p.feldtyp = tParam.eFeldTyp.eTimestamp;
			}

			m_where.Add(p);
		}

		public void SetBool(string feld, bool wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = (wert ? 1 : 0);
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		public void SetIfNotNullBool(string feld, bool? wert)
		{
			if (!wert.HasValue)
				return;

			tParam p = new tParam();
			p.feld = feld;
			p.wert = (wert.Value ? 1 : 0);
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		public void SetInt32(string feld, int wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = wert;
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		public void SetIfNotNullInt32(string feld, int? wert)
		{
			if (!wert.HasValue)
				return;

			tParam p = new tParam();
			p.feld = feld;
			p.wert = wert.Value;
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		public void SetFKey(string feld, int wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			// Zero is read as "no reference" and written as NULL.
			if (wert == 0)
				p.wert = DBNull.Value;
			else
				p.wert = wert;
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		public void SetNull(string feld)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = DBNull.Value;
			p.feldtyp = tParam.eFeldTyp.eUnknown;
			m_parameter.Add(p);
		}

		public void SetString(string feld, string wert, int maxLen = -1, bool trim = false, bool setNullIfEmpty = false)
		{
			// A null string adds nothing, so the column is left out of the statement entirely
			// rather than being set to NULL.
			if (wert == null)
				return;

			if (trim)
				wert = wert.Trim();

			if (setNullIfEmpty && wert.Length == 0)
			{
				SetNull(feld);
			}
			else {
				tParam p = new tParam();
				p.feld = feld;
				// Values at or above maxLen are cut to maxLen characters, for example "abcdef"
				// with maxLen 4 becomes "abcd"; -1 means no limit.
				if (maxLen == -1 || wert.Length < maxLen)
					p.wert = wert;
				else
					p.wert = wert.Substring(0, maxLen);
				p.feldtyp = tParam.eFeldTyp.eString;
				m_parameter.Add(p);
			}
		}

		public void SetByteArray(string feld, byte[] data)
		{
			tParam p = new tParam();
			p.feld = feld;
			if (data == null)
				p.wert = DBNull.Value;
			else
				p.wert = data;
			p.feldtyp = tParam.eFeldTyp.eByteArray;
			m_parameter.Add(p);
		}

		public void SetStringTrimm(string feld, string wert)
		{
			// Trims the text and stores NULL when nothing is left, so "   " becomes NULL.
			SetString(feld, wert, -1, true, true);
		}

		public void SetJson(string feld, object wert)
		{
			if (wert == null)
				return;

			tParam p = new tParam();
			p.feld = feld;
			p.wert = Newtonsoft.Json.JsonConvert.SerializeObject(wert);
			p.feldtyp = tParam.eFeldTyp.eString;
			m_parameter.Add(p);
		}

		public void SetXml<T>(string feld, T wert)
		{
			if (wert == null)
				return;

			tParam p = new tParam();
			p.feld = feld;

			using (MemoryStream ms = new MemoryStream())
			{
				// The serializer writes into the stream, which is rewound and read back as text,
				// and that text is what gets stored.
				using (StreamReader sr = new StreamReader(ms))
				{
					DataContractSerializer sds = new DataContractSerializer(typeof(T));
					sds.WriteObject(ms, wert);
					ms.Position = 0;

					p.wert = sr.ReadToEnd();
				}
			}


			p.feldtyp = tParam.eFeldTyp.eSqlXML;
			m_parameter.Add(p);
		}

		public void SetGuid(string feld, Guid wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			// Stored as its text form; AddWithValue then passes it as a string parameter.
			p.wert = wert.ToString();
			p.feldtyp = tParam.eFeldTyp.eGuid;
			m_parameter.Add(p);
		}

		public void SetGeography(string feld, double latitude, double longitude)
		{
			tParam p = new tParam();
			p.feld = feld;
			// WKT puts longitude before latitude; Insert and Update wrap the parameter in
			// STPointFromText with SRID 4326.
			p.wert = string.Format(m_decimalFormat, "POINT({0} {1})", longitude, latitude);
			p.feldtyp = tParam.eFeldTyp.eGeography;
			m_parameter.Add(p);
		}

		public void SetDateTime(string feld, DateTime wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			// Both checks match year 1, January 1 at midnight; that value is written as NULL.
			if (wert == new DateTime(1, 1, 1) || wert == DateTime.MinValue)
				p.wert = DBNull.Value;
			else
				p.wert = wert;
			p.feldtyp = tParam.eFeldTyp.eDateTime;
			m_parameter.Add(p);
		}

		public void SetDecimal(string feld, decimal wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = wert;
			p.feldtyp = tParam.eFeldTyp.eDecimal;
			m_parameter.Add(p);
		}

		public void SetDouble(string feld, double wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			p.wert = wert;
			p.feldtyp = tParam.eFeldTyp.eDouble;
			m_parameter.Add(p);
		}

		public void SetEnum<T>(string feld, T wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			// Stores the member name, for example "Active", which GetEnum can parse back.
			p.wert = wert.ToString();
			p.feldtyp = tParam.eFeldTyp.eString;
			m_parameter.Add(p);
		}

		public void SetFlag(string feld, Enum wert)
		{
			tParam p = new tParam();
			p.feld = feld;
			// Stores the numeric value, so combined flags 1 | 4 are written as 5.
			p.wert = Convert.ToInt32(wert);
			p.feldtyp = tParam.eFeldTyp.eInt32;
			m_parameter.Add(p);
		}

		/// <summary>
		/// Reads the whole stream from the start; afterwards the stream is left at position zero.
		/// </summary>
		public void SetMemoryStream(string feld, MemoryStream wert)
		{
			tParam p = new tParam();
			p.feld = feld;

			if (wert == null)
			{
				p.wert = DBNull.Value;
			}
			else
			{
				byte[] data = new byte[wert.Length];
				wert.Seek(0, SeekOrigin.Begin);
				// The length is cast to int, so streams longer than Int32.MaxValue bytes cannot be
				// copied this way.
				wert.Read(data, 0, (int)wert.Length);
				wert.Flush();
				wert.Seek(0, SeekOrigin.Begin);

				p.wert = data;
			}

			p.feldtyp = tParam.eFeldTyp.eMemoryStream;
			m_parameter.Add(p);
		}

		public int Insert(SqlConnection con, SqlTransaction transaction = null)
		{
			StringBuilder sqlWhat = new StringBuilder();
			StringBuilder sqlValue = new StringBuilder();
			int lastid = 0;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = con;
			cmd.Transaction = transaction;

			foreach (tParam p in m_parameter)
			{
				// The parameter name is the column name with an @ in front, so each column name
				// must also be a valid parameter name.
				string feldname = string.Format("@{0}", p.feld);
				if (p.feldtyp == tParam.eFeldTyp.eGeography)
				{
					feldname = string.Format("geography::STPointFromText(@{0}, 4326)", p.feld);
				}

				if (sqlWhat.Length > 0)
				{
					sqlWhat.AppendFormat(", {0}", p.feld);
					sqlValue.AppendFormat(", {0}", feldname);
				}
				else {
					sqlWhat.AppendFormat("{0}", p.feld);
					sqlValue.AppendFormat("{0}", feldname);
				}

				// Binary values get an explicit VarBinary type because a DBNull value gives
				// AddWithValue nothing to infer the type from.
				if (p.feldtyp == tParam.eFeldTyp.eMemoryStream || p.feldtyp == tParam.eFeldTyp.eByteArray)
				{
					// use of sqlparameters requires to explicitly define the datatype to avoid sqlexceptions
					if (p.wert == null)
					{
						SqlParameter sqlp = new SqlParameter();
						sqlp.SqlDbType = System.Data.SqlDbType.VarBinary;
						sqlp.ParameterName = p.feld;
						sqlp.Value = DBNull.Value;
						cmd.Parameters.Add(sqlp);
					}

					SqlParameter sqlpm3 = new SqlParameter();
					sqlpm3.SqlDbType = System.Data.SqlDbType.VarBinary;
					sqlpm3.ParameterName = p.feld;
					sqlpm3.Value = p.wert;
					cmd.Parameters.Add(sqlpm3);
				}
				else {
					cmd.Parameters.AddWithValue("@" + p.feld, p.wert);
				}

			}

			// For columns A and B on table T the text becomes "INSERT T (A, B) VALUES (@A, @B);
			// SELECT CAST(scope_identity() AS int)".
			sqlWhat.Append(") VALUES (");
			sqlWhat.Append(sqlValue);
			// The appended SELECT returns the identity value created by this INSERT in the same
			// scope, which ExecuteScalar hands back as the result.
			sqlWhat.Append("); SELECT CAST(scope_identity() AS int)");
			sqlWhat.Insert(0, string.Format("INSERT {0} (", m_tableName));
			cmd.CommandText = sqlWhat.ToString();

			// A connection that was closed is opened only for this call and closed again; one that
			// is already open is left open.
			if (con.State != System.Data.ConnectionState.Open)
			{
				con.Open();
				lastid = (Int32)cmd.ExecuteScalar();
				con.Close();
			}
			else
			{
				lastid = (Int32)cmd.ExecuteScalar();
			}

			return lastid;
		}

		public int Update(SqlConnection con, SqlTransaction transaction = null)
		{
			StringBuilder sqlWhat = new StringBuilder();
			StringBuilder sqlWhere = new StringBuilder();
			int lastid = 0;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = con;
			cmd.Transaction = transaction;

			// With no Set calls nothing is executed and 0 is returned.
			if (m_parameter.Count < 1)
				return 0;

			foreach (tParam p in m_parameter)
			{
				string feldname = string.Format("@{0}", p.feld);
				if (p.feldtyp == tParam.eFeldTyp.eGeography)
				{
					feldname = string.Format("geography::STPointFromText(@{0}, 4326)", p.feld);
				}

				if (sqlWhat.Length > 0)
				{
					sqlWhat.AppendFormat(", {0} = {1}", p.feld, feldname);
				}
				else {
					sqlWhat.AppendFormat("{0} = {1}", p.feld, feldname);
				}

				if (p.feldtyp == tParam.eFeldTyp.eMemoryStream || p.feldtyp == tParam.eFeldTyp.eByteArray)
				{
					// use of sqlparameters requires to explicitly define the datatype to avoid sqlexceptions
					if (p.wert == null)
					{
						SqlParameter sqlp = new SqlParameter();
						sqlp.SqlDbType = System.Data.SqlDbType.VarBinary;
						sqlp.ParameterName = p.feld;
						sqlp.Value = DBNull.Value;
						cmd.Parameters.Add(sqlp);
					}

					SqlParameter sqlpm3 = new SqlParameter();
					sqlpm3.SqlDbType = System.Data.SqlDbType.VarBinary;
					sqlpm3.ParameterName = p.feld;
					sqlpm3.Value = p.wert;
					cmd.Parameters.Add(sqlpm3);
				}
				else {
					cmd.Parameters.AddWithValue("@" + p.feld, p.wert);
				}

			}

			foreach (tParam p in m_where)
			{
				if (sqlWhere.Length > 0)
				{
					// Key parameters get an "Upd" prefix so they never clash with a SET parameter
					// of the same column, for example "Id = @UpdId AND Ts = @UpdTs".
					sqlWhere.AppendFormat(" AND {0} = @Upd{0}", p.feld);
				}
				else
				{
					sqlWhere.AppendFormat("{0} = @Upd{0}", p.feld);
				}

				cmd.Parameters.AddWithValue("@Upd" + p.feld, p.wert);
			}

			// Without any Where call no WHERE clause is added, so the statement applies to every
			// row of the table.
			if (m_where.Count > 0)
			{
				sqlWhat.Append(" WHERE ");
				sqlWhat.Append(sqlWhere);
			}

			sqlWhat.Insert(0, string.Format("UPDATE {0} SET ", m_tableName));
			cmd.CommandText = sqlWhat.ToString();

			if (con.State != System.Data.ConnectionState.Open)
			{
				con.Open();
				// The value returned is the number of affected rows, not an identity value.
				lastid = cmd.ExecuteNonQuery();
				con.Close();
			}
			else
			{
				lastid = cmd.ExecuteNonQuery();
			}

			return lastid;
		}

		private class tParam
		{
			/// <summary>
			/// Of these types only eGeography, eMemoryStream and eByteArray change how Insert and
			/// Update build the SQL text or the parameter.
			/// </summary>
			public enum eFeldTyp { eUnknown, eString, eInt32, eDecimal, eDouble, eDateTime, eSqlXML, eTimestamp, eGuid, eMemoryStream, eGeography, eByteArray};

			[DebuggerStepThrough]
			public tParam()
			{
				this.feld = "";
				this.wert = null;
				this.feldtyp = eFeldTyp.eUnknown;
			}
			public string feld { get; set; }
			public eFeldTyp feldtyp { get; set; }
			public object wert { get; set; }
		}
	}

}
