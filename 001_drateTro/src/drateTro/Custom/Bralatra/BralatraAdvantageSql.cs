/*
 * Builds an ODBC connection to a PostgreSQL database through the PostgreSQL Unicode x64 driver,
 * with host, port 5432, database and login set in the connection string.
 */
using System.Data.Odbc;

namespace drateTro.Custom.Bralatra
{
    public static class BralatraAdvantageSql
    {
        public static OdbcConnection CreateConnection()
        {
            string host = "server=" + "dbhost.example";
            string datenbank = "Database=" + "DATAPGS";

            OdbcConnection conn = new OdbcConnection("Driver={PostgreSQL Unicode(x64)}; " + 
                host + "; port=5432; " + 
                datenbank + "; uid=DB_USER; pwd=DB_PASSWORD");
            // The connection is created but not opened; the caller opens it and owns its disposal.
            return conn;
        }
    }
}
