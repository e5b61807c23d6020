/*
 * Collects named parameters for one SQL text, then runs that text against SQL Server or an ODBC
 * source. The Set methods convert their value into the form bound later (1/0 for bool, DBNull for
 * a zero foreign key, JSON text, XML for lists) and append it to a private list. The select and
 * execute methods each build a fresh command, bind every collected parameter as "@" plus its name
 * with AddWithValue, and run it. So all Set calls must come before a run, and the same object can
 * run again with the same parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Data.Odbc;
using System.Data.SqlTypes;

namespace privoRo.SqlServer
{
    public class MySqlCommand
    {
        private string m_sqlCommand;
        /// <summary>
        /// Parameters are kept in call order and never removed, so setting the same name twice adds
        /// a second parameter of that name.
        /// </summary>
        private List<tParam> m_parameter;

        public MySqlCommand(string sqlCommand)
        {
            m_sqlCommand = sqlCommand;
            m_parameter = new List<tParam>();
        }

        /// <summary>
        /// Stored as the Int32 1 or 0, so the command receives an int value, not a bool.
        /// </summary>
        public void SetBool(string feld, bool wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            d.wert = wert ? 1 : 0;
            d.feldtyp = tParam.eFeldTyp.eInt32;
            m_parameter.Add(d);
        }

        public void SetInt32(string feld, Int32 wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            d.wert = wert;
            d.feldtyp = tParam.eFeldTyp.eInt32;
            m_parameter.Add(d);
        }

        /// <summary>
        /// Treats 0 as no reference: SetFKey("x", 0) binds DBNull, while SetFKey("x", 5) binds 5.
        /// </summary>
        public void SetFKey(string feld, Int32 wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            if (wert == 0)
                d.wert = System.DBNull.Value;
            else
                d.wert = wert;
            d.feldtyp = tParam.eFeldTyp.eInt32;
            m_parameter.Add(d);
        }

        public void SetString(string feld, string wert)
        {
            // A null string adds no parameter at all rather than a DBNull one, so the statement
            // then has no parameter of that name. An empty string is still added.
            if ((object)wert == null)
                return;
            tParam d = new tParam();
            d.feld = feld;
            d.wert = wert;
            d.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(d);
        }

        public void SetJson(string feld, object wert)
        {
            if ((object)wert == null)
                return;
            tParam d = new tParam();
            d.feld = feld;
            // Newtonsoft.Json serializes the object with default settings, and the resulting text
            // is bound like SetString.
            d.wert = Newtonsoft.Json.JsonConvert.SerializeObject(wert);
            d.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(d);
        }

        public void SetGuid(string feld, Guid wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            // The Guid is bound as its 36-character hyphenated string, not as a Guid value.
            d.wert = wert.ToString();
            d.feldtyp = tParam.eFeldTyp.eGuid;
            m_parameter.Add(d);
        }

        public void SetDateTime(string feld, DateTime wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            d.wert = wert;
            d.feldtyp = tParam.eFeldTyp.eDateTime;
            m_parameter.Add(d);
        }

        public void SetDecimal(string feld, decimal wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            d.wert = wert;
            d.feldtyp = tParam.eFeldTyp.eDecimal;
            m_parameter.Add(d);
        }

        public void SetTimestamp(string feld, long wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            // DataRowExtension.ToTimeStampBytes converts the long before it is stored.
            d.wert = DataRowExtension.ToTimeStampBytes(wert);
            d.feldtyp = tParam.eFeldTyp.eTimestamp;
            m_parameter.Add(d);
        }

        public void SetEnum<T>(string feld, T wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            // Binds the member name as text, so eBenachrichtigung.Sms is stored as "Sms", and
            // renaming an enum member changes the stored value.
            d.wert = wert.ToString();
            d.feldtyp = tParam.eFeldTyp.eString;
            m_parameter.Add(d);
        }

        public void SetDecimalList(string feld, List<decimal> wert)
        {
            // For the list {1.5, 2} this builds an indented
            // <root><value>1.5</value><value>2</value></root>. An empty list gives <root />.
            XElement e = new XElement("root");
            foreach (decimal d in wert)
            {
                e.Add(new XElement("value", d));
            }
            string s = e.ToString();
            // The text is encoded with Encoding.Default and rewound to position 0, so SqlXml reads
            // it from the start.
            MemoryStream myTestStream = new MemoryStream();
            myTestStream.Write(System.Text.Encoding.Default.GetBytes(s), 0, s.Length);
            myTestStream.Seek(0, SeekOrigin.Begin);
            tParam para = new tParam();
            para.feld = feld;
            para.wert = new SqlXml(myTestStream);
            para.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(para);
        }

        public void SetInt32List(string feld, List<Int32> wert)
        {
            // Same XML layout as SetDecimalList, with one value element per integer, bound as
            // SqlXml.
            XElement e = new XElement("root");
            foreach (Int32 d in wert)
            {
                e.Add(new XElement("value", d));
            }
            string s = e.ToString();
            MemoryStream myTestStream = new MemoryStream();
            myTestStream.Write(System.Text.Encoding.Default.GetBytes(s), 0, s.Length);
            myTestStream.Seek(0, SeekOrigin.Begin);
            tParam para = new tParam();
            para.feld = feld;
            para.wert = new SqlXml(myTestStream);
            para.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(para);
        }

        public void SetStringList(string feld, List<string> wert)
        {
            // Same layout again. XElement escapes characters such as < and & in each string.
            XElement e = new XElement("root");
            foreach (string d in wert)
            {
                e.Add(new XElement("value", d));
            }
            string s = e.ToString();
            MemoryStream myTestStream = new MemoryStream();
            byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
            myTestStream.Write(bytes, 0, bytes.Length);
            myTestStream.Seek(0, SeekOrigin.Begin);
            tParam para = new tParam();
            para.feld = feld;
            para.wert = new SqlXml(myTestStream);
            para.feldtyp = tParam.eFeldTyp.eSqlXML;
            m_parameter.Add(para);
        }

        /// <summary>
        /// A null stream is bound as DBNull. Otherwise the whole stream is read from the start
        /// and then rewound to 0, which leaves the caller's stream ready for reuse.
        /// </summary>
        public void SetMemoryStream(string feld, MemoryStream wert)
        {
            tParam d = new tParam();
            d.feld = feld;
            if (wert == null)
                d.wert = System.DBNull.Value;
            else
            {
                byte[] buffer = new byte[wert.Length];
                wert.Seek(0, SeekOrigin.Begin);
                wert.Read(buffer, 0, (int)(wert.Length));
                wert.Flush();
                wert.Seek(0, SeekOrigin.Begin);
                d.wert = buffer;
            }
            d.feldtyp = tParam.eFeldTyp.eMemoryStream;
            m_parameter.Add(d);
        }

        public DataTable Select(DataTable tbl, SqlConnection con, SqlTransaction transaction = null)
        {
            // Clearing first drops rows from an earlier fill instead of appending to them.
            // Existing columns are kept, and the same DataTable instance is returned.
            tbl.Clear();
            using (SqlCommand cmd = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam para in m_parameter)
                {
                    cmd.Parameters.AddWithValue("@" + para.feld, para.wert);
                }
                // 1200 seconds, that is 20 minutes, instead of the provider default of 30 seconds.
                cmd.CommandTimeout = 1200;                

                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                // Fill opens a closed connection itself and closes it again afterwards, so con
                // need not be open; an open connection is left open.
                dap.Fill(tbl);
            }

            return tbl;
        }

        public DataTable Select(SqlConnection con, SqlTransaction transaction = null)
        {
            DataTable tbl = new DataTable();
            using (SqlCommand cmd = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam para in m_parameter)
                {
                    cmd.Parameters.AddWithValue("@" + para.feld, para.wert);
                }
                cmd.CommandTimeout = 1200;

                SqlDataAdapter dap = new SqlDataAdapter(cmd);
                dap.Fill(tbl);
            }

            return tbl;
        }

        public DataTable SelectAdvantageSql(OdbcConnection con)
        {
            DataTable tbl = new DataTable();

            using (OdbcCommand cmd = new OdbcCommand(m_sqlCommand, con))
            {
                // ODBC binds parameters by position, so with ? placeholders the Set calls must be
                // made in the order of the placeholders in the statement.
                cmd.CommandType = CommandType.Text;
                foreach (tParam para in m_parameter)
                {
                    cmd.Parameters.AddWithValue("@" + para.feld, para.wert);
                }
                cmd.CommandTimeout = 1200;

                using (OdbcDataAdapter dap = new OdbcDataAdapter(cmd))
                {
                    dap.Fill(tbl);
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the affected-row count. No CommandTimeout is set here, so the provider default
        /// applies rather than the 1200 seconds used by the select methods.
        /// </summary>
        public int Execute(SqlConnection con, SqlTransaction transaction = null)
        {
            using (SqlCommand cmd = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam para in m_parameter)
                {
                    cmd.Parameters.AddWithValue("@" + para.feld, para.wert);
                }

                // A closed connection is opened just for this statement and closed again once it
                // has run. An open connection is used as it is.
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                    int ret = cmd.ExecuteNonQuery();
                    con.Close();
                    return ret;
                }
                else
                    return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back. It follows
        /// the same open-and-close rule as Execute.
        /// </summary>
        public object ExecuteScalar(SqlConnection con, SqlTransaction transaction = null)
        {
            using (SqlCommand cmd = new SqlCommand(m_sqlCommand, con, transaction))
            {
                foreach (tParam para in m_parameter)
                {
                    cmd.Parameters.AddWithValue("@" + para.feld, para.wert);
                }

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                    object ret = cmd.ExecuteScalar();
                    con.Close();
                    return ret;
                }
                else
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// One collected parameter: the name without "@", the converted value and a type tag. Only
        /// feld and wert reach the command, where AddWithValue infers the SQL type from the runtime
        /// type of wert.
        /// </summary>
        private class tParam
        {
            public string feld
            {
                get;
                set;
            }

            public enum eFeldTyp
            {
                eUnknown,
                eString,
                eInt32,
                eDecimal,
                eDouble,
                eDateTime,
                eSqlXML,
                eTimestamp,
                eGuid,
                eMemoryStream
            }

            public eFeldTyp feldtyp
            {
                get;
                set;
            }

            public object wert
            {
                get;
                set;
            }

            public tParam()
            {
                feld = "";
                wert = null;
                feldtyp = eFeldTyp.eUnknown;
            }
        }
    }
}
