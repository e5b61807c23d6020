/*
 * Collects column values for one table and turns them into a parameterized SQL Server INSERT or
 * UPDATE. Each Set method records a column name, a converted value and a type tag in the parameter
 * list, and Where records key columns for UPDATE; nothing reaches the database until Insert or
 * Update builds SQL text from these lists. Insert returns the new identity through scope_identity,
 * Update the number of rows affected. Both open the connection only if it is not already open,
 * closing it again afterwards, and accept an optional transaction. The lists are never cleared, so
 * a second call sends the same columns again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Globalization;

namespace privoRo.SqlServer
{
    public class MySqlInsertUpdate
    {
        /// <summary>
        /// Key columns for the WHERE clause of Update, joined with AND; Insert does not read them.
        /// </summary>
        private List<tParam> m_where;
        /// <summary>
        /// Columns to write, in call order, which sets the column order of the SQL text; a column
        /// set twice appears twice.
        /// </summary>
        private List<tParam> m_parameter;
        private string m_tableName;
        /// <summary>
        /// Invariant number format so SetGeography always writes a dot as decimal separator,
        /// whatever the thread culture.
        /// </summary>
        private NumberFormatInfo m_decimalFormat;

        public MySqlInsertUpdate(string tableName)
        {
            m_tableName = tableName;
            m_where = new List<tParam>();
            m_parameter = new List<tParam>();
            m_decimalFormat = CultureInfo.InvariantCulture.NumberFormat;
        }

        /// <summary>
        /// Int64 values become 8 big-endian bytes through ToTimeStampBytes so they compare against
        /// a rowversion column; other types keep their value. The type tag is stored, but Update
        /// passes where values through AddWithValue, so the runtime type of the value decides the
        /// SQL parameter type.
        /// </summary>
        public void Where(string feld, object wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert;
            if (wert is int)
                p.feldtyp = tParam.eFeldTyp.eInt32;
            if (wert is string)
                p.feldtyp = tParam.eFeldTyp.eString;
            if (wert is Guid)
                p.feldtyp = tParam.eFeldTyp.eGuid;
            if (wert is Int64)
            {
                Int64 tmx = (Int64)wert;
                p.wert = DataRowExtension.ToTimeStampBytes(tmx);
                p.feldtyp = tParam.eFeldTyp.eTimestamp;
            }

            this.m_where.Add(p);
            return;
        }

        /// <summary>
        /// Stored as int 1 or 0; DataRowExtension.GetBool reads any positive value back as true.
        /// </summary>
        public void SetBool(string feld, bool wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert ? 1 : 0;
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// A null bool adds no entry, so the column is left out of the INSERT or UPDATE rather than
        /// set to NULL.
        /// </summary>
        public void SetIfNotNullBool(string feld, bool? wert)
        {
            if (!wert.HasValue)
                return;
            tParam p = new tParam();
            p.feld = feld;
            p.wert = (wert.Value ? 1 : 0);
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        public void SetInt32(string feld, int wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// Same rule as SetIfNotNullBool: null leaves the column out.
        /// </summary>
        public void SetIfNotNullInt32(string feld, int? wert)
        {
            if (!wert.HasValue)
                return;
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert.Value;
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// Foreign keys use 0 for none: 0 writes NULL, any other value is stored as is.
        /// </summary>
        public void SetFKey(string feld, int wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            if (wert == 0)
                p.wert = DBNull.Value;
            else
                p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// The eUnknown tag sends the NULL through AddWithValue like other non-binary values.
        /// </summary>
        public void SetNull(string feld)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = DBNull.Value;
            p.feldtyp = tParam.eFeldTyp.eUnknown;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// A null string adds nothing, leaving the column out. Trimming comes first, so with trim
        /// and setNullIfEmpty a value of only spaces becomes NULL.
        /// </summary>
        public void SetString(string feld, string wert, int maxLen = -1, bool trim = false, bool setNullIfEmpty = false)
        {
            if (wert == null)
                return;

            if (trim)
                wert = wert.Trim();

            if(setNullIfEmpty && wert.Length == 0)
            {
                this.SetNull(feld);
            }
            else
            {
                tParam p = new tParam();
                p.feld = feld;
                // maxLen -1 means no limit; otherwise longer text is cut, e.g. maxLen 5 turns
                // "abcdefg" into "abcde", while a string of exactly maxLen passes through
                // Substring unchanged.
                if (maxLen == -1 || wert.Length < maxLen)
                    p.wert = wert;
                else
                    p.wert = wert.Substring(0, maxLen);

                p.feldtyp = tParam.eFeldTyp.eString;
                this.m_parameter.Add(p);
            }
            return;
        }

        /// <summary>
        /// A null array becomes NULL; arrays are sent as explicit VarBinary parameters by Insert
        /// and Update.
        /// </summary>
        public void SetByteArray(string feld, byte[] data)
        {
            tParam p = new tParam();
            p.feld = feld;
            if (data == null)
                p.wert = DBNull.Value;
            else
                p.wert = data;
            p.feldtyp = tParam.eFeldTyp.eByteArray;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// SetString with trimming, NULL for empty text and no length limit.
        /// </summary>
        public void SetStringTrimm(string feld, string wert)
        {
            this.SetString(feld, wert, -1, true, true);
        }

        /// <summary>
        /// Serialized with Newtonsoft.Json and readable through DataRowExtension.GetJson; a null
        /// object adds no entry.
        /// </summary>
        public void SetJson(string feld, object wert)
        {
            if (wert == null)
                return;
            tParam p = new tParam();
            p.feld = feld;
            p.wert = Newtonsoft.Json.JsonConvert.SerializeObject(wert);
            p.feldtyp = tParam.eFeldTyp.eString;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// Serializes with DataContractSerializer into a memory stream and reads it back as text,
        /// the counterpart of DataRowExtension.GetXml. A null value adds no entry; for a value type
        /// T that test is always false.
        /// </summary>
        public void SetXml<T>(string feld, T wert)
        {
            if (wert == null)
                return;
            tParam p = new tParam();
            p.feld = feld;

            using (System.IO.MemoryStream stream = new MemoryStream())
            {
                using (System.IO.StreamReader rdr = new StreamReader(stream))
                {
                    var ser = new DataContractSerializer(typeof(T));
                    ser.WriteObject(stream, wert);
                    // WriteObject leaves the position at the end, where ReadToEnd would return an
                    // empty string, so the stream is rewound first.
                    stream.Position = 0;
                    p.wert = rdr.ReadToEnd();
                }
            }
            p.feldtyp = tParam.eFeldTyp.eSqlXML;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// The Guid is stored as its string form, so AddWithValue sends it as text.
        /// </summary>
        public void SetGuid(string feld, Guid wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert.ToString();
            p.feldtyp = tParam.eFeldTyp.eGuid;
            this.m_parameter.Add(p);
        }

        /// <summary>
        /// Builds well-known text with longitude first, which Insert and Update wrap in
        /// geography::STPointFromText; latitude 48.1 and longitude 11.5 give "POINT(11.5 48.1)".
        /// </summary>
        public void SetGeography(string feld, double latitude, double longitude)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = string.Format(m_decimalFormat, "POINT({0} {1})", longitude, latitude);
            p.feldtyp = tParam.eFeldTyp.eGeography;
            this.m_parameter.Add(p);
            return;
        }


        public void SetDateTime(string feld, DateTime wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            // DateTime(1, 1, 1) has the same value as DateTime.MinValue; both mean no date and are
            // written as NULL, matching what DataRowExtension.GetDateTime returns for NULL.
            if (wert == new DateTime(1, 1, 1) || wert == DateTime.MinValue)
                p.wert = DBNull.Value;
            else
                p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eDateTime;
            this.m_parameter.Add(p);
            return;
        }

        public void SetDecimal(string feld, decimal wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eDecimal;
            this.m_parameter.Add(p);
            return;
        }

        public void SetDouble(string feld, double wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eDouble;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// Stores the enum's name, or its number if the value has no named member, so
        /// DataRowExtension.GetEnum can parse it back.
        /// </summary>
        public void SetEnum<T>(string feld, T wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert.ToString();
            p.feldtyp = tParam.eFeldTyp.eString;
            this.m_parameter.Add(p);
            return;
        }

        /// <summary>
        /// Stores the numeric value, so combined flags 1 | 4 are written as 5; Convert.ToInt32
        /// throws OverflowException if the value does not fit in int.
        /// </summary>
        public void SetFlag(string feld, Enum wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = System.Convert.ToInt32(wert);
            p.feldtyp = tParam.eFeldTyp.eInt32;
            this.m_parameter.Add(p);
            return;
        }

        public void SetMemoryStream(string feld, MemoryStream wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            if (wert == null)
                p.wert = DBNull.Value;
            else
            {
                // Reads from the start of the stream; bytes are copied, then the stream is
                // rewound to 0 for the caller.
                Byte[] datax = new byte[wert.Length];
                wert.Seek(0, SeekOrigin.Begin);
                wert.Read(datax, 0, (int)wert.Length);
                wert.Flush();
                wert.Seek(0, SeekOrigin.Begin);
                p.wert = datax;
            }
            p.feldtyp = tParam.eFeldTyp.eMemoryStream;
            this.m_parameter.Add(p);
            return;
        }

        public int Insert(SqlConnection con, SqlTransaction transaction = null)
        {
            System.Text.StringBuilder sqlStr = new StringBuilder();
            System.Text.StringBuilder sqlQuest = new StringBuilder();
            int id = 0;
            SqlCommand command = new SqlCommand();
            command.Connection = con;
            command.Transaction = transaction;
            foreach (var p in this.m_parameter)
            {
                var param = string.Format("@{0}", p.feld);
                // Geography values are passed as text and converted on the server with spatial
                // reference id 4326.
                if (p.feldtyp == tParam.eFeldTyp.eGeography)
                    param = string.Format("geography::STPointFromText(@{0}, 4326)", p.feld);

                if (sqlStr.Length > 0)
                {
                    sqlStr.AppendFormat(", {0}", p.feld);
                    sqlQuest.AppendFormat(", {0}", param);
                }
                else
                {
                    sqlStr.AppendFormat("{0}", p.feld);
                    sqlQuest.AppendFormat("{0}", param);
                }

                // Binary values get an explicit VarBinary parameter; every other type goes through
                // AddWithValue, which infers the SQL type from the value.
                if (p.feldtyp == tParam.eFeldTyp.eMemoryStream
                    || p.feldtyp == tParam.eFeldTyp.eByteArray)
                {
                    if (p.wert == null)
                    {
                        SqlParameter mx0 = new SqlParameter();
                        mx0.SqlDbType = SqlDbType.VarBinary;
                        mx0.ParameterName = p.feld;
                        mx0.Value = DBNull.Value;
                        command.Parameters.Add(mx0);
                    }
                    SqlParameter mx = new SqlParameter();
                    mx.SqlDbType = SqlDbType.VarBinary;
                    mx.ParameterName = p.feld;
                    mx.Value = p.wert;
                    command.Parameters.Add(mx);
                }
                else
                    command.Parameters.AddWithValue("@" + p.feld, p.wert);
            }
            sqlStr.Append(") VALUES (");
            sqlStr.Append(sqlQuest);
            sqlStr.Append("); SELECT CAST(scope_identity() AS int)");
            sqlStr.Insert(0, string.Format("INSERT {0} (", this.m_tableName));

            command.CommandText = sqlStr.ToString();
            // A closed connection is opened just for this command and closed afterwards; an
            // already open one, as used with a transaction, stays open.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
                id = (int)command.ExecuteScalar();
                con.Close();
            }
            else
                id = (int)command.ExecuteScalar();

            return id;
        }

        public int Update(SqlConnection con, SqlTransaction transaction = null)
        {
            System.Text.StringBuilder sqlStr = new StringBuilder();
            System.Text.StringBuilder wheresql = new StringBuilder();
            int id = 0;

            SqlCommand command = new SqlCommand();
            command.Connection = con;
            command.Transaction = transaction;

            if (this.m_parameter.Count < 1)
                return 0;

            foreach (var p in this.m_parameter)
            {
                var param = string.Format("@{0}", p.feld);
                if (p.feldtyp == tParam.eFeldTyp.eGeography)
                    param = string.Format("geography::STPointFromText(@{0}, 4326)", p.feld);
                if (sqlStr.Length > 0)
                    sqlStr.AppendFormat(", {0} = {1}", p.feld, param);
                else
                    sqlStr.AppendFormat("{0} = {1}", p.feld, param);

                if (p.feldtyp == tParam.eFeldTyp.eMemoryStream
                    || p.feldtyp == tParam.eFeldTyp.eByteArray)
                {
                    if (p.wert == null)
                    {
                        SqlParameter mx0 = new SqlParameter();
                        mx0.SqlDbType = SqlDbType.VarBinary;
                        mx0.ParameterName = p.feld;
                        mx0.Value = DBNull.Value;
                        command.Parameters.Add(mx0);
                    }
                    SqlParameter mx = new SqlParameter();
                    mx.SqlDbType = SqlDbType.VarBinary;
                    mx.ParameterName = p.feld;
                    mx.Value = p.wert;
                    command.Parameters.Add(mx);
                }
                else
                    command.Parameters.AddWithValue("@" + p.feld, p.wert);
            }
            foreach (var w in this.m_where)
            {
                if (wheresql.Length > 0)
                    wheresql.AppendFormat(" AND {0} = @Upd{0}", w.feld);
                else
                    wheresql.AppendFormat("{0} = @Upd{0}", w.feld);
                // The Upd prefix keeps where parameters apart from SET parameters, so a key column
                // can also be written in the same statement.
                command.Parameters.AddWithValue("@Upd" + w.feld, w.wert);
            }
            if (this.m_where.Count > 0)
            {
                sqlStr.Append(" WHERE ");
                sqlStr.Append(wheresql);
            }
            sqlStr.Insert(0, string.Format("UPDATE {0} SET ", this.m_tableName));

            command.CommandText = sqlStr.ToString();
            if (con.State != ConnectionState.Open)
            {
                con.Open();
                id = command.ExecuteNonQuery();
                con.Close();
            }
            else
                id = command.ExecuteNonQuery();

            return id;
        }

        /// <summary>
        /// One recorded column: its name, a value ready for a SqlParameter and a type tag, which
        /// Insert and Update check only for geography and binary handling.
        /// </summary>
        private class tParam
        {
            public string feld { get; set; }
            public tParam.eFeldTyp feldtyp { get; set; }
            public object wert { get; set; }

            public tParam()
            {
                this.feld = "";
                this.wert = null;
                this.feldtyp = tParam.eFeldTyp.eUnknown;
            }

            public enum eFeldTyp
            {
                eUnknown = 0,
                eString = 1,
                eInt32 = 2,
                eDecimal = 3,
                eDouble = 4,
                eDateTime = 5,
                eSqlXML = 6,
                eTimestamp = 7,
                eGuid = 8,
                eMemoryStream = 9,
                eGeography = 10,
                eByteArray = 11,
            }//eFeldTyp
        }//tParam
    }//MySqlInsertUpdate
}
