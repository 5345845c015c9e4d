// Stand-in for System.Data.OleDb.OleDbFactory, registered in Web.config under
// system.data/DbProviderFactories for the SqlDataSource whose ProviderName is System.Data.OleDb.
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbFactory : DbProviderFactory
	{
		public static readonly OleDbFactory Instance = new OleDbFactory();

		public override DbConnection CreateConnection() { return new OleDbConnection(); }
		public override DbCommand CreateCommand() { return new OleDbCommand(); }
		public override DbParameter CreateParameter() { return new OleDbParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new OleDbDataAdapter(); }
	}
}
