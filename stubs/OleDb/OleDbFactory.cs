// Stand-in for System.Data.OleDb.OleDbFactory, registered in Web.config under
// system.data/DbProviderFactories for the SqlDataSource whose ProviderName is System.Data.OleDb.
// DbProviderFactories puts the framework's own providers before the configured ones and drops a
// configured one with the same invariant name, so Register (run before the application starts)
// points the System.Data.OleDb row of its provider table at this class.
using System.Data.Common;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(System.Data.OleDb.OleDbFactory), "Register")]

namespace System.Data.OleDb
{
	public sealed class OleDbFactory : DbProviderFactory
	{
		public static readonly OleDbFactory Instance = new OleDbFactory();

		public override DbConnection CreateConnection() { return new OleDbConnection(); }
		public override DbCommand CreateCommand() { return new OleDbCommand(); }
		public override DbParameter CreateParameter() { return new OleDbParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new OleDbDataAdapter(); }

		public static void Register()
		{
			DbProviderFactories.GetFactoryClasses();
			FieldInfo field = typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.NonPublic | BindingFlags.Static);
			DataTable table = field == null ? null : field.GetValue(null) as DataTable;
			DataRow row = table == null ? null : table.Rows.Find("System.Data.OleDb");
			if (row == null)
				return;
			DataColumn column = table.Columns["AssemblyQualifiedName"];
			bool readOnly = column.ReadOnly;
			column.ReadOnly = false;
			row[column] = typeof(OleDbFactory).AssemblyQualifiedName;
			column.ReadOnly = readOnly;
		}
	}
}
