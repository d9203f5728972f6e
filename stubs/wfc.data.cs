// Stand-in for the WFC data classes of the J# runtime (com.ms.wfc.data): only the members that
// module40 and module0 call. They hand on to System.Data.Odbc, so the database is whatever ODBC
// driver the connection string names.
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

namespace com.ms.wfc.data
{
	public class AdoException : Exception
	{
		public AdoException(string message) : base(message) { }
	}

	public class Connection
	{
		internal OdbcConnection conn = new OdbcConnection();

		public void setConnectionString(string connectionString) { conn.ConnectionString = connectionString; }

		public void open()
		{
			try { conn.Open(); }
			catch (OdbcException e) { throw new AdoException(e.Message); }
		}

		/// <summary>1 when the connection is open, else 0, as ADO's adStateOpen and adStateClosed.</summary>
		public int getState() { return conn.State == ConnectionState.Open ? 1 : 0; }
	}

	public class Command
	{
		private Connection activeConnection;
		private string commandText = "";

		public void setActiveConnection(Connection connection) { activeConnection = connection; }
		public void setCommandText(string text) { commandText = text; }

		public Recordset execute() { return execute(null); }

		/// <summary>
		/// Runs the command text with parameters, one value for each positional ? marker in order.
		/// A statement that returns no rows gives an empty Recordset.
		/// </summary>
		public Recordset execute(object[] parameters)
		{
			try
			{
				using (OdbcDataReader reader = create(parameters).ExecuteReader())
					return new Recordset(reader);
			}
			catch (OdbcException e) { throw new AdoException(e.Message); }
		}

		/// <summary>Runs a statement and returns the number of rows it changed.</summary>
		public int executeUpdate()
		{
			try { return create(null).ExecuteNonQuery(); }
			catch (OdbcException e) { throw new AdoException(e.Message); }
		}

		private OdbcCommand create(object[] parameters)
		{
			OdbcCommand cmd = new OdbcCommand(commandText, activeConnection.conn);
			if (parameters != null)
				foreach (object value in parameters)
					cmd.Parameters.AddWithValue("", value);
			return cmd;
		}
	}

	/// <summary>The rows of a query, read at once, with a cursor that moves forward.</summary>
	public class Recordset
	{
		private string[] names;
		private ArrayList rows = new ArrayList();
		private int position = 0;

		internal Recordset(OdbcDataReader reader)
		{
			names = new string[reader.FieldCount];
			for (int i = 0; i < names.Length; i++)
				names[i] = reader.GetName(i);
			while (reader.Read())
			{
				object[] row = new object[names.Length];
				reader.GetValues(row);
				rows.Add(row);
			}
		}

		public bool getEOF() { return position >= rows.Count; }
		public void moveNext() { position++; }
		public void close() { }

		/// <summary>The field of the current row, found by name without regard to case.</summary>
		public Field getField(string name)
		{
			for (int i = 0; i < names.Length; i++)
				if (string.Compare(names[i], name, StringComparison.OrdinalIgnoreCase) == 0)
					return new Field(((object[])rows[position])[i]);
			throw new AdoException("No field " + name);
		}
	}

	public class Field
	{
		private object value;

		internal Field(object value) { this.value = value; }

		/// <summary>The value as text, or null for a NULL value.</summary>
		public string getString() { return value == null || value is DBNull ? null : Convert.ToString(value); }
	}
}
