/*
 * Collects named parameter values for one SQL text, then runs that text against SQL Server or over
 * ODBC. A caller creates the object with the SQL, calls Set* methods to append parameters, and
 * then calls Select, SelectAdvantageSql, Execute or ExecuteScalar. Each of those builds a fresh
 * command and binds every collected parameter as "@" plus the given name. The Set* methods convert
 * values before storing them: bools become 1/0, zero foreign keys become DBNull, Guids and enums
 * become text, objects become JSON and lists become an XML document. The parameter list is never
 * cleared, so running the same object again resends every parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Odbc;
using Newtonsoft.Json;
using System.Xml.Linq;
using System.IO;
using System.Text;

namespace privoRo.SqlServer
{

    public class MySqlCommand
    {
        private string m_sqlCommand;
        private List<tParam> m_parameter;
        /// <summary>
        /// feld holds the parameter name without the leading "@", which the run methods add. The
        /// binding type is inferred by AddWithValue from wert at run time.
        /// </summary>
        private class tParam
        {
            public enum eFeldTyp { eUnknown, eString, eInt32, eDecimal, eDouble, eDateTime, eSqlXML, eTimestamp, eGuid, eMemoryStream };

            public string feld { get; set; }
            public eFeldTyp feldtyp { get; set; }
            public object wert { get; set; }

            public tParam()
            {
                feld = "";
                wert = null;
                feldtyp = eFeldTyp.eUnknown;
            }
        }
        public MySqlCommand(string sqlCommand)
        {
            m_sqlCommand = sqlCommand;
            m_parameter = new List<tParam>();
        }
        /// <summary>
        /// Stored as an Int32, so true binds as 1 and false as 0.
        /// </summary>
        public void SetBool(string feld, bool wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert ? 1 : 0;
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
        /// <summary>
        /// A key of 0 is stored as DBNull and binds as SQL NULL. Any other value, including a
        /// negative one, is passed through unchanged.
        /// </summary>
        public void SetFKey(string feld, int wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            if (wert == 0)
            {
                p.wert = DBNull.Value;
            }
            else
            {
                p.wert = wert;
            }
            p.feldtyp = tParam.eFeldTyp.eInt32;
            m_parameter.Add(p);
        }
        public void SetString(string feld, string wert)
        {
            // A null string appends no parameter at all rather than DBNull. An empty string is
            // kept as a real value.
            if (wert == null) return;
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert;
            p.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(p);
        }
        public void SetJson(string feld, object wert)
        {
            if (wert == null) return;
            tParam p = new tParam();
            p.feld = feld;
            // Serialized with Json.NET's default settings and bound as text. As in SetString, a
            // null object appends nothing.
            p.wert = JsonConvert.SerializeObject(wert);
            p.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(p);
        }
        public void SetGuid(string feld, Guid wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            // Bound as the Guid's 36-character hyphenated text form, not as a uniqueidentifier
            // value.
            p.wert = wert.ToString();
            p.feldtyp = tParam.eFeldTyp.eGuid;
            m_parameter.Add(p);
        }

        public void SetDateTime(string feld, DateTime wert)
        {
            tParam p = new tParam();
            p.feld = feld;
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

        public void SetTimestamp(string feld, Int64 wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = DataRowExtension.ToTimeStampBytes(wert);
            p.feldtyp = tParam.eFeldTyp.eTimestamp;
            m_parameter.Add(p);
        }


        /// <summary>
        /// Binds the enum's name as text. For example, eZahlungsart.Bar binds as "Bar", not 0.
        /// </summary>
        public void SetEnum<T>(string feld, T wert)
        {
            tParam p = new tParam();
            p.feld = feld;
            p.wert = wert.ToString();
            p.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(p);
        }

        /// <summary>
        /// Turns the list into a &lt;root&gt; element with one &lt;value&gt; child per item; [1.5,
        /// 2] gives
        /// &lt;root&gt;&lt;value&gt;1.5&lt;/value&gt;&lt;value&gt;2&lt;/value&gt;&lt;/root&gt;.
        /// XElement writes decimals in invariant format, an empty list gives &lt;root /&gt;, and a
        /// null list throws at the foreach.
        /// </summary>
        public void SetDecimalList(string feld, List<decimal> wert)
        {
            XElement xDoc = new XElement("root");
            foreach (decimal itm in wert)
            {
                xDoc.Add(new XElement("value", itm));
            }
            string xmlString = xDoc.ToString();
            MemoryStream s = new MemoryStream();
            // The text holds only ASCII tags, digits, signs, points and whitespace, so its
            // character count equals its byte count under Encoding.Default.
            s.Write(Encoding.Default.GetBytes(xmlString), 0, xmlString.Length);
            // Rewinds the stream so that SqlXml reads the document from its first byte.
            s.Seek(0, System.IO.SeekOrigin.Begin);
            tParam p = new tParam();
            p.feld = feld;
            p.wert = new SqlXml((Stream)s);
            p.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(p);
        }
        public void SetInt32List(string feld, List<int> wert)
        {
            XElement xDoc = new XElement("root");
            foreach (int itm in wert)
            {
                xDoc.Add(new XElement("value", itm));
            }
            string xmlString = xDoc.ToString();
            MemoryStream s = new MemoryStream();
            s.Write(Encoding.Default.GetBytes(xmlString), 0, xmlString.Length);
            s.Seek(0, System.IO.SeekOrigin.Begin);
            tParam p = new tParam();
            p.feld = feld;
            p.wert = new SqlXml((Stream)s);
            p.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(p);
        }
        public void SetStringList(string feld, List<string> wert)
        {
            XElement xDoc = new XElement("root");
            foreach (string itm in wert)
            {
                xDoc.Add(new XElement("value", itm));
            }
            string xmlString = xDoc.ToString();
            MemoryStream s = new MemoryStream();
            // Strings may contain non-ASCII characters, so the byte array's own length is used as
            // the count instead of the string length.
            byte[] xmlBytes = Encoding.UTF8.GetBytes(xmlString);
            s.Write(xmlBytes, 0, xmlBytes.Length);
            s.Seek(0, System.IO.SeekOrigin.Begin);
            tParam p = new tParam();
            p.feld = feld;
            p.wert = new SqlXml((Stream)s);
            p.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(p);
        }
        public void SetMemoryStream(string feld, MemoryStream wert)
        {

            tParam p = new tParam();
            p.feld = feld;
            // A null stream binds as SQL NULL.
            if (wert == null) {
                p.wert = DBNull.Value;
            }
            else {
                // Copies the whole stream regardless of its current position. The Int32 cast
                // limits the read to streams shorter than 2 GiB.
                byte[] buffer = new byte[wert.Length];

                wert.Seek(0, SeekOrigin.Begin);
                wert.Read(buffer, 0, (Int32)wert.Length);
                wert.Flush();

                // Rewinds the caller's stream to 0 after copying. Its earlier position is not
                // restored.
                wert.Seek(0, SeekOrigin.Begin);

                p.wert = buffer;
            }
                

            p.feldtyp = tParam.eFeldTyp.eMemoryStream;
            m_parameter.Add(p);
        }

        public DataTable Select(DataTable tbl, SqlConnection con, SqlTransaction transaction = null)
        {
            // Clear removes the rows but keeps the columns, so Fill refills the caller's table
            // instead of appending to old rows.
            tbl.Clear();

            using (SqlCommand com = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam p in m_parameter)
                {
                    com.Parameters.AddWithValue("@" + p.feld, p.wert);

                }
                // 1200 seconds, that is 20 minutes, for long-running queries.
                com.CommandTimeout = 1200;

                SqlDataAdapter adap = new SqlDataAdapter(com);
                // Fill opens a closed connection itself and closes it again afterwards, so the
                // caller may pass either state.
                adap.Fill(tbl);
            }


            return tbl;
        }

        public DataTable Select(SqlConnection con, SqlTransaction transaction = null)
        {
            DataTable tblOut = new DataTable();

            using (SqlCommand com = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam p in m_parameter)
                {
                    com.Parameters.AddWithValue("@" + p.feld, p.wert);
                }
                com.CommandTimeout = 1200;

                SqlDataAdapter adap = new SqlDataAdapter(com);
                adap.Fill(tblOut);
            }


            return tblOut;
        }
        
        /// <summary>
        /// Runs over ODBC, where the provider binds parameters by position, not by name. The order
        /// of the Set* calls must therefore match the order of the placeholders in the SQL text.
        /// </summary>
        public DataTable SelectAdvantageSql(OdbcConnection con)
        {
            DataTable tblOut = new DataTable();
            using (OdbcCommand com = new OdbcCommand(m_sqlCommand, con))
            {
                com.CommandType = System.Data.CommandType.Text;
                foreach (tParam p in m_parameter)
                {
                    com.Parameters.AddWithValue("@" + p.feld, p.wert);
                }
                com.CommandTimeout = 1200;
                using (OdbcDataAdapter adap = new OdbcDataAdapter(com))
                {
                    adap.Fill(tblOut);
                }
            }
            return tblOut;
        }

        /// <summary>
        /// Returns the number of affected rows. SQL Server reports -1 for statements other than
        /// INSERT, UPDATE and DELETE. No timeout is set here, so the provider default of 30 seconds
        /// applies.
        /// </summary>
        public int Execute(SqlConnection con, SqlTransaction transaction = null)
        {
            int effektiveZeilen;

            using (SqlCommand com = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam p in m_parameter)
                {
                    com.Parameters.AddWithValue("@" + p.feld, p.wert);
                }

                // A closed connection is opened only for this call and closed again. An already
                // open one, as a transaction requires, is left open.
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                    effektiveZeilen = com.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    effektiveZeilen = com.ExecuteNonQuery();
                }
            }
            return effektiveZeilen;
        }

        /// <summary>
        /// Returns the first column of the first row: null when no row comes back, DBNull when that
        /// value is SQL NULL. The connection is handled the same way as in Execute.
        /// </summary>
        public object ExecuteScalar(SqlConnection con, SqlTransaction transaction = null)
        {
            object result;

            using (SqlCommand com = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam p in m_parameter)
                {
                    com.Parameters.AddWithValue("@" + p.feld, p.wert);
                }

                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                    result = com.ExecuteScalar();
                    con.Close();
                }
                else
                {
                    result = com.ExecuteScalar();
                }
            }
            return result;
        }
    }
}
