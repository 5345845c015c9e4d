// Stand-in for System.Data.OleDb.OleDbCommand: turns the Jet SQL into SQLite (JetSql) and runs
// it on the connection's Mono.Data.Sqlite connection, binding the parameters by position.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : DbCommand
	{
		private OleDbConnection connection;
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
		private CommandType commandType = CommandType.Text;

		public OleDbCommand()
		{
		}

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			CommandText = commandText;
			this.connection = connection;
		}

		public override string CommandText { get; set; }
		/// <summary>
		/// Starts at 0 and is never passed on, unlike the real OleDbCommand, whose timeout defaults
		/// to 30 seconds.
		/// </summary>
		public override int CommandTimeout { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbTransaction DbTransaction { get; set; }

		public override CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (OleDbConnection)value; }
		}

		public new OleDbParameterCollection Parameters { get { return parameters; } }

		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		/// <summary>
		/// Does nothing in this stub, unlike the real class, which tries to cancel a running
		/// command.
		/// </summary>
		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}

		private SqliteCommand Build()
		{
			// Only SQL text runs here; the real command also runs stored procedures and table
			// names.
			if (commandType != CommandType.Text)
				throw new NotSupportedException("The SQLite stand-in runs SQL text only, not saved queries: " + CommandText);
			if (connection == null || connection.Inner == null)
				throw new InvalidOperationException("The connection is not open.");
			SqliteCommand command = connection.Inner.CreateCommand();
			command.CommandText = JetSql.ToSqlite(CommandText);
			foreach (DbParameter parameter in parameters)
			{
				SqliteParameter bound = new SqliteParameter();
				bound.Value = parameter.Value ?? DBNull.Value;
				command.Parameters.Add(bound);
			}
			return command;
		}

		public override int ExecuteNonQuery()
		{
			try
			{
				using (SqliteCommand command = Build())
					return command.ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public override object ExecuteScalar()
		{
			using (DbDataReader reader = ExecuteReader())
				return reader.Read() ? reader.GetValue(0) : null;
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			try
			{
				return new OleDbDataReader(Build().ExecuteReader(behavior & ~CommandBehavior.CloseConnection),
					(behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}
	}
}
