/*
 * Runs agency variables end to end against the SQLite file named on the command line. When the
 * file is new, it first builds the tables from Schema.sql. It then takes one plain variable
 * through add, read, update, reload and delete, and keyworded variables through create, rename, a
 * near-duplicate create and remove. Every component comes from ServerApplication.NewComponent with
 * the same UserInfo. Show prints each step's Result, and ValueText formats each value by its type
 * for the final listing.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core;
using Welririx.Core.AgencyVariables;
using Welririx.Core.Business;
using Welririx.Core.Security;

// Stores, reads, changes, lists and deletes agency variables, with and without keywords, on the
// SQLite database file given: dotnet run --project example -- agency.db
namespace Welririx.Example
{
	internal static class Program
	{
		/// <summary>
		/// Monikers handed to ServerApplication.NewComponent, whose results are cast to the
		/// matching interfaces.
		/// </summary>
		private const string m_VARIABLE_Moniker = "Welririx.Core.AgencyVariables.AgencyVariables";
		private const string m_COLLECTION_Moniker = "Welririx.Core.AgencyVariables.AgencyVariablesCollection";

		private static int Main(string[] p_asArgs)
		{
			if (p_asArgs.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- <database file>");
				return 2;
			}

			// Checked before any connection opens, because opening a SqliteConnection creates a
			// missing file and would hide that it was new.
			bool bNew = !File.Exists(p_asArgs[0]);
			// ComponentBase opens every connection from this static string, so it must be set
			// before any component reads or writes.
			ServerApplication.ConnectionString = new SqliteConnectionStringBuilder { DataSource = p_asArgs[0] }.ToString();
			if (bNew)
			{
				using (SqliteConnection conn = new SqliteConnection(ServerApplication.ConnectionString))
				{
					conn.Open();
					using (SqliteCommand cmd = conn.CreateCommand())
					{
						// The whole script runs as one command; Microsoft.Data.Sqlite executes
						// each statement in it in turn.
						cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
						cmd.ExecuteNonQuery();
					}
				}
				Console.WriteLine("Created the tables in " + p_asArgs[0]);
			}

			UserInfo user = new UserInfo("example");
			// Each run gets distinct names, such as "Fiscal Year 140509123" at 14:05:09.123, so
			// reruns on the same file don't collide on names that must be unique regardless of
			// case.
			string sSuffix = DateTime.Now.ToString("HHmmssfff");

			// Add, read, update and delete a variable without a keyword.
			IAgencyVariables variable = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			variable.Name = "Fiscal Year " + sSuffix;
			variable.Type = VariableType.Int;
			variable.ValueAsInt = 2026;
			Show("Add", variable.Add());

			// Only the key is set on this second instance; its other values are printed below
			// without an explicit LoadByKey.
			IAgencyVariables read = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			read.VariableKey = variable.VariableKey;
			Console.WriteLine("Read key " + read.VariableKey + ": " + read.Name + " = " + read.ValueAsInt + " (" + read.Type + ", added by " + read.GetDataValue("ADDBY") + ")");

			read.Name = "Budget Year " + sSuffix;
			read.ValueAsInt = 2027;
			Show("Update", read.Update());
			// Reloads the first instance by its key, so it shows what Update wrote through the
			// other instance.
			Show("LoadByKey", variable.LoadByKey());
			Console.WriteLine("Read back: " + variable.Name + " = " + variable.ValueAsInt + ", changed by " + variable.GetDataValue("MODBY"));

			// Create two variables with keywords, modify one and try a duplicate.
			IAgencyVariables rate = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			rate.Name = "Tax  Rate " + sSuffix;
			rate.Type = VariableType.Float;
			rate.ValueAsFloat = 0.25;
			Show("CreateAgencyVariable " + rate.Name, rate.CreateAgencyVariable());
			Console.WriteLine("Its keyword: " + rate.Keyword.Name + " (" + rate.Keyword.DataType + ")");

			IAgencyVariables city = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			city.Name = "City " + sSuffix;
			city.ValueAsString = "Springfield";
			Show("CreateAgencyVariable " + city.Name, city.CreateAgencyVariable());

			city.Name = "Town " + sSuffix;
			Show("ModifyAgencyVariable to " + city.Name, city.ModifyAgencyVariable(false));
			// A fresh instance with the same key shows the keyword as stored after the rename.
			IAgencyVariables town = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			town.VariableKey = city.VariableKey;
			Console.WriteLine("Its keyword: " + town.Keyword.Name);

			IAgencyVariables duplicate = (IAgencyVariables)ServerApplication.NewComponent(m_VARIABLE_Moniker, user);
			// Differs from rate's name only in the doubled space of "Tax  Rate", so it is expected
			// to clash on the keyword.
			duplicate.Name = "Tax Rate " + sSuffix;
			Show("CreateAgencyVariable " + duplicate.Name + " (same keyword)", duplicate.CreateAgencyVariable());

			IAgencyVariablesCollection notKeywords = ((IAgencyVariablesCollection)ServerApplication.NewComponent(m_COLLECTION_Moniker, user)).LoadNotDefinedAsKeywords();
			Console.WriteLine("Variables without a keyword: " + notKeywords.Count);
			foreach (IAgencyVariables each in notKeywords)
			{
				Console.WriteLine("  " + each.Name);
			}

			Show("RemoveAgencyVariable " + city.Name, city.RemoveAgencyVariable());
			Show("Delete " + variable.Name, variable.Delete());

			IAgencyVariablesCollection all = (IAgencyVariablesCollection)ServerApplication.NewComponent(m_COLLECTION_Moniker, user);
			Show("Load", all.Load());
			Console.WriteLine("Variables stored: " + all.Count);
			foreach (IAgencyVariables each in all)
			{
				Console.WriteLine("  " + each.VariableKey + " " + each.Name + " (" + each.Type + "): " + ValueText(each) + ", keyword " + each.Keyword.Name);
			}

			// Step results are only printed, so a failed step doesn't change the exit code.
			return 0;
		}

		private static string ValueText(IAgencyVariables p_Variable)
		{
			// NoType and String both fall to the default case and print ValueAsString; DateTime
			// uses the sortable pattern yyyy-MM-ddTHH:mm:ss.
			switch (p_Variable.Type)
			{
				case VariableType.Int:
					return p_Variable.ValueAsInt.ToString();
				case VariableType.Float:
					return p_Variable.ValueAsFloat.ToString();
				case VariableType.DateTime:
					return p_Variable.ValueAsDateTime.ToString("s");
				default:
					return p_Variable.ValueAsString;
			}
		}

		private static void Show(string p_sWhat, Result p_Result)
		{
			// Prints the Result through its string form, after the step's label.
			Console.WriteLine(p_sWhat + ": " + p_Result);
		}
	}
}
