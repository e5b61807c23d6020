/*
 * Wraps SqlCommand.ExecuteScalar so that no row gives 0 or false; the int and bool variants also
 * give 0 or false for NULL or any unexpected result type.
 */
using System;

namespace privoRo.SqlServer
{
    public static class SqlCommandExtension
    {
        /// <summary>
        /// A null result (no row) or a database NULL gives 0; otherwise the value must be a byte
        /// array.
        /// </summary>
        public static Int64 ExcecuteScalarTimestamp(this System.Data.SqlClient.SqlCommand cmd)
        {
            object res = cmd.ExecuteScalar();
            if (res == null || res is DBNull)
                return 0;
            return DataRowExtension.ToTimeStampInt64((byte[])res);
        }

        /// <summary>
        /// Only a boxed Int32 passes; a bigint or decimal result, such as one from COUNT_BIG, gives
        /// 0, as does NULL.
        /// </summary>
        public static int ExecuteScalarInt32(this System.Data.SqlClient.SqlCommand cmd)
        {
            object res = cmd.ExecuteScalar();
            if (res == null)
                return 0;
            if (!(res is Int32))
                return 0;
            return (int)res;
        }

        /// <summary>
        /// A SQL bit arrives as bool; an int result counts as true only when positive; any other
        /// type gives false.
        /// </summary>
        public static bool ExecuteScalarBool(this System.Data.SqlClient.SqlCommand cmd)
        {
            object res = cmd.ExecuteScalar();
            if (res == null)
                return false;
            if (res is bool)
                return (bool)res;
            if (!(res is Int32))
                return false;
            int i = (int)res;
            return (i > 0);
        }
    }
}
