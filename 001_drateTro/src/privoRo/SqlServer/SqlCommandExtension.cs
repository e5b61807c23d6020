using System;
using System.Data.SqlClient;

namespace privoRo.SqlServer
{
	/// <summary>
	/// A NULL result from the database arrives as DBNull, not null, and gives 0 or false like a
	/// missing row.
	/// </summary>
	public static class SqlCommandExtension
	{
		public static Int64 ExcecuteScalarTimestamp(this SqlCommand cmd)
		{
			object val = cmd.ExecuteScalar();
			if (val == null || val is DBNull)
				return 0;

			return DataRowExtension.ToTimeStampInt64((byte[])val);
		}

		public static int ExecuteScalarInt32(this SqlCommand cmd)
		{
			object val = cmd.ExecuteScalar();
			if (val == null)
				return 0;

			// Any type other than int, such as bigint or decimal, returns 0 instead of throwing.
			if (!(val is int))
				return 0;

			return (int)val;
		}

		public static bool ExecuteScalarBool(this SqlCommand cmd)
		{
			object val = cmd.ExecuteScalar();
			if (val == null)
				return false;

			if (val is bool)
				return (bool)val;

			if (!(val is int))
				return false;

			return (int)val > 0;
		}

	}
}
