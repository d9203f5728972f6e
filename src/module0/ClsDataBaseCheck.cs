using System;
using System.Configuration;
using com.ms.wfc.data;

namespace module0
{
	/// <summary>
	/// The one database connection that the dialogs share. Its connection string is the
	/// "ConnectionString" entry of the running program's appSettings (App.config).
	/// </summary>
	public class ClsDataBaseCheck
	{
		private static Connection conn = null;

		/// <summary>Opens the shared connection; one that is already open is left as it is.</summary>
		public static void openConn()
		{
			if (conn != null && conn.getState() == 1)
				return;
			conn = new Connection();
			conn.setConnectionString(ConfigurationManager.AppSettings["ConnectionString"]);
			conn.open();
		}

		public static Connection getConn()
		{
			return conn;
		}
	}
}
