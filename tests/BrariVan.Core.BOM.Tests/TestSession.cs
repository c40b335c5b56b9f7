using System.Data.Common;
using Microsoft.Data.Sqlite;
using NHibernate;
using NhEnvironment = NHibernate.Cfg.Environment;

namespace BrariVan.Core.BOM.Tests
{
	/// <summary>
	/// An NHibernate session without a database, for the composite user types: its driver makes
	/// SQLite commands.
	/// </summary>
	internal static class TestSession
	{
		private class SqliteCommandDriver : NHibernate.Driver.DriverBase
		{
			public override DbConnection CreateConnection() { return new SqliteConnection(); }
			public override DbCommand CreateCommand() { return new SqliteCommand(); }
			public override bool UseNamedPrefixInSql { get { return true; } }
			public override bool UseNamedPrefixInParameter { get { return true; } }
			public override string NamedPrefix { get { return "@"; } }
		}

		internal static ISession Open()
		{
			NHibernate.Cfg.Configuration cfg = new NHibernate.Cfg.Configuration();
			cfg.SetProperty(NhEnvironment.Dialect, typeof(NHibernate.Dialect.SQLiteDialect).AssemblyQualifiedName);
			cfg.SetProperty(NhEnvironment.ConnectionDriver, typeof(SqliteCommandDriver).AssemblyQualifiedName);
			cfg.SetProperty(NhEnvironment.ConnectionString, "Data Source=:memory:");
			cfg.SetProperty(NhEnvironment.Hbm2ddlKeyWords, "none");
			return cfg.BuildSessionFactory().OpenSession();
		}
	}
}
