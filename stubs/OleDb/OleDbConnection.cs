// Stand-in for System.Data.OleDb.OleDbConnection: Mono's OleDb is not implemented and the Jet
// engine can't be had here, so this opens the SQLite file that the Jet connection string's
// Data Source names, through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection
	{
		private string connectionString;
		internal SqliteConnection Inner;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public override string Database { get { return ""; } }

		// The builder keeps the last of repeated keys, as ADO.NET's parser does.
		public override string DataSource
		{
			get
			{
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = connectionString;
				object dataSource;
				return builder.TryGetValue("Data Source", out dataSource) ? (string)dataSource : "";
			}
		}

		public override string ServerVersion { get { return ""; } }

		public override ConnectionState State
		{
			get { return Inner == null ? ConnectionState.Closed : Inner.State; }
		}

		public override void Open()
		{
			JetSql.RegisterFunctions();
			Inner = new SqliteConnection("Data Source=" + DataSource + ";Default Timeout=30");
			Inner.Open();
		}

		public override void Close()
		{
			if (Inner != null)
			{
				Inner.Dispose();
				Inner = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException();
		}

		protected override DbCommand CreateDbCommand()
		{
			return new OleDbCommand(null, this);
		}
	}
}
