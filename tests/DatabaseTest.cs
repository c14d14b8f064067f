/*
 * Gives each test instance its own SQLite file in the temp folder. The constructor points the
 * process-wide ServerApplication.ConnectionString at that file and builds the tables from
 * Schema.sql. Dispose drops the pooled connections and deletes the file. Scalar opens a new
 * connection on each call, so what the components wrote is read back from the file itself.
 * NewVariable and Load build variables through ServerApplication.NewComponent for m_User.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core.AgencyVariables;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Xunit;

// ServerApplication.ConnectionString is one setting for the process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Tests
{
	/// <summary>
	/// Gives each test a new database file made from src/Schema.sql, and the SQL to look into it.
	/// </summary>
	public abstract class DatabaseTest : IDisposable
	{
		protected const string VariableMoniker = "Welririx.Core.AgencyVariables.AgencyVariables";
		protected const string CollectionMoniker = "Welririx.Core.AgencyVariables.AgencyVariablesCollection";
		protected readonly UserInfo m_User = new UserInfo("tester");
		/// <summary>
		/// A new GUID per instance keeps the files of successive tests apart.
		/// </summary>
		private readonly string m_sFile = Path.Combine(Path.GetTempPath(), "agency-" + Guid.NewGuid().ToString("N") + ".db");

		protected DatabaseTest()
		{
			ServerApplication.ConnectionString = "Data Source=" + m_sFile;
			// Schema.sql is read from the test output folder, so it has to be copied there on
			// build.
			Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));
		}

		public void Dispose()
		{
			// Pooled connections keep the file open, and the delete would fail while they do.
			SqliteConnection.ClearAllPools();
			File.Delete(m_sFile);
		}

		protected object Scalar(string p_sSql)
		{
			using (SqliteConnection conn = new SqliteConnection(ServerApplication.ConnectionString))
			{
				conn.Open();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = p_sSql;
					return cmd.ExecuteScalar();
				}
			}
		}

		protected void Execute(string p_sSql)
		{
			Scalar(p_sSql);
		}

		protected long Count(string p_sTable)
		{
			// SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
			return (long)Scalar("SELECT COUNT(*) FROM " + p_sTable);
		}

		protected AgencyVariables NewVariable(string p_sName = null, VariableType p_Type = VariableType.NoType)
		{
			AgencyVariables variable = (AgencyVariables)ServerApplication.NewComponent(VariableMoniker, m_User);
			// A null name or NoType leaves the new component's own value in place.
			if (p_sName != null)
			{
				variable.Name = p_sName;
			}
			if (p_Type != VariableType.NoType)
			{
				variable.Type = p_Type;
			}
			return variable;
		}

		protected AgencyVariables Load(int p_iVariableKey)
		{
			AgencyVariables variable = NewVariable();
			variable.VariableKey = p_iVariableKey;
			return variable;
		}
	}
}
