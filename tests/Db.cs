using System;
using System.IO;
using com.ms.wfc.data;
using Xunit;

// One database for all tests, made anew from db/schema.sql; the forms share one X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace module40.Tests
{
	static class Db
	{
		static Db()
		{
			File.Delete("module40-tests.db");
			module0.ClsDataBaseCheck.openConn();
			foreach (string sql in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")).Split(';'))
				if (sql.Trim() != "")
					Run(sql);
		}

		/// <summary>Runs sql with values for its ? markers on the program's shared connection.</summary>
		public static void Run(string sql, params object[] values)
		{
			Command stmt = new Command();
			stmt.setActiveConnection(module0.ClsDataBaseCheck.getConn());
			stmt.setCommandText(sql);
			stmt.execute(values);
		}

		public static string Scalar(string sql)
		{
			Command stmt = new Command();
			stmt.setActiveConnection(module0.ClsDataBaseCheck.getConn());
			stmt.setCommandText(sql);
			Recordset rtst = stmt.execute();
			return rtst.getEOF() ? null : rtst.getField("v").getString();
		}
	}
}
