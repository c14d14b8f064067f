/*
 * Tests for the agency-variable component, run against the database. Each test builds variables or
 * a collection through the test base's helpers, calls the component, and checks the outcome both
 * through the returned Result and by reading the rows back with SQL. Tests cover adding,
 * validating, loading, updating, deleting, setting columns by name, the schema, nested
 * transactions and collection loads.
 */
using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.AgencyVariables;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Xunit;

namespace Welririx.Tests
{
	public class AgencyVariablesTests : DatabaseTest
	{
		[Fact]
		public void AddStoresTheRowWithANewKeyAndWhoAddedIt()
		{
			// The one-second margin on each side covers the clock's resolution, since ADDDTTM is
			// read back as text and parsed.
			DateTime dtBefore = DateTime.Now.AddSeconds(-1);
			AgencyVariables variable = NewVariable("Fiscal Year", VariableType.Int);
			variable.ValueAsInt = 2026;

			Result rslt = variable.Add();

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.True(variable.VariableKey > 0);
			// The new key must be the highest one in ZEQ_AGENCYVARIABLES, so the key comes from
			// that key table and not from the row table.
			Assert.Equal((long)variable.VariableKey, Scalar("SELECT MAX(VARIABLEKEY) FROM ZEQ_AGENCYVARIABLES"));
			// SQLite's || joins the columns into one string, so a single assertion checks the
			// name, the stored type letter, the value and ADDBY together.
			Assert.Equal("Fiscal Year|I|2026|tester", Scalar("SELECT NAME || '|' || TYPE || '|' || VALUEASINT || '|' || ADDBY FROM AGENCYVARIABLES WHERE VARIABLEKEY = " + variable.VariableKey));
			Assert.InRange(DateTime.Parse((string)Scalar("SELECT ADDDTTM FROM AGENCYVARIABLES")), dtBefore, DateTime.Now.AddSeconds(1));
		}

		[Fact]
		public void AddStoresAVariableWithoutATypeAsString()
		{
			Assert.True(NewVariable("City").Add().IsSuccess);

			// A variable given no type is expected to be stored with type letter S.
			Assert.Equal("S", Scalar("SELECT TYPE FROM AGENCYVARIABLES"));
		}

		[Fact]
		public void AddRefusesAnEmptyNameAndANameTakenInAnotherCase()
		{
			Assert.True(NewVariable("Fiscal Year").Add().IsSuccess);

			Result rsltEmpty = NewVariable("").Add();
			AgencyVariables duplicate = NewVariable("FISCAL YEAR");
			Result rsltDuplicate = duplicate.Add();

			Assert.False(rsltEmpty.IsSuccess);
			// Result.ToString writes each entry as "code Severity: message", so looking for the
			// code in that text shows which error refused the empty name.
			Assert.Contains("3493000", rsltEmpty.ToString());
			Assert.False(rsltDuplicate.IsSuccess);
			// A refused add leaves the name exactly as given, and the count of 1 shows that
			// neither refused row was written.
			Assert.Equal("FISCAL YEAR", duplicate.Name);
			Assert.Equal(1L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void ReadingAColumnLoadsTheRowOfTheKey()
		{
			AgencyVariables added = NewVariable("Fiscal Year", VariableType.Int);
			added.ValueAsInt = 2026;
			added.Add();

			AgencyVariables variable = Load(added.VariableKey);

			Assert.Equal("Fiscal Year", variable.Name);
			Assert.True(variable.IsLoaded);
			Assert.Equal(2026, variable.ValueAsInt);
			Assert.Equal(VariableType.Int, variable.Type);
		}

		[Fact]
		public void LoadByKeyOfAMissingRowSaysNoDataFoundAndLeavesTheDefaults()
		{
			AgencyVariables variable = NewVariable();
			variable.VariableKey = 42;

			Result rslt = variable.LoadByKey();

			// A missing row is not an error: the Result stays a success and carries only the
			// no-data-found entry.
			Assert.True(rslt.IsSuccess);
			Assert.True(rslt.IsNoDataFound);
			// The defaults stay in place, with Name as the empty string and ValueAsInt as
			// NullDefault.IntDefault.
			Assert.Equal("", variable.Name);
			Assert.Equal(NullDefault.IntDefault, variable.ValueAsInt);
			Assert.False(variable.IsLoaded);
		}

		[Fact]
		public void UpdateWritesTheChangesAndWhoMadeThem()
		{
			AgencyVariables added = NewVariable("Fiscal Year", VariableType.Int);
			added.Add();
			AgencyVariables variable = Load(added.VariableKey);
			variable.Name = "Budget Year";
			variable.ValueAsInt = 2027;

			Result rslt = variable.Update();

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal("Budget Year|2027|tester", Scalar("SELECT NAME || '|' || VALUEASINT || '|' || MODBY FROM AGENCYVARIABLES"));
			Assert.NotNull(Scalar("SELECT MODDTTM FROM AGENCYVARIABLES"));
		}

		[Fact]
		public void UpdateWritesOnlyTheColumnsThatChanged()
		{
			AgencyVariables added = NewVariable("Fiscal Year", VariableType.Int);
			added.Add();
			AgencyVariables first = Load(added.VariableKey);
			AgencyVariables second = Load(added.VariableKey);
			first.Name = "Budget Year";
			second.ValueAsInt = 2027;

			// Each instance writes only its own dirty column. The first writes NAME and the second
			// writes VALUEASINT, so the row ends as "Budget Year|2027" and the second update does
			// not put back the old name.
			first.Update();
			second.Update();

			Assert.Equal("Budget Year|2027", Scalar("SELECT NAME || '|' || VALUEASINT FROM AGENCYVARIABLES"));
		}

		[Fact]
		public void DeleteRemovesTheRow()
		{
			AgencyVariables variable = NewVariable("Fiscal Year");
			variable.Add();

			Assert.True(variable.Delete().IsSuccess);

			Assert.Equal(0L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void TheDeprecatedMethodsAddUpdateAndDelete()
		{
			AgencyVariables variable = NewVariable("Fiscal Year");

			Assert.True(variable.AddAgencyVariable().IsSuccess);
			variable.Name = "Budget Year";
			Assert.True(variable.UpdateAgencyVariable().IsSuccess);
			Assert.Equal("Budget Year", Scalar("SELECT NAME FROM AGENCYVARIABLES"));
			Assert.True(variable.DeleteAgencyVariable().IsSuccess);
			Assert.Equal(0L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void ColumnsAreReadAndSetByName()
		{
			AgencyVariables variable = NewVariable("Fiscal Year");
			variable.ValueAsInt = 2026;

			// SetDataValue takes an enum value for TYPE here.
			Result rsltType = variable.SetDataValue("TYPE", VariableType.Float);
			// Text in an int column is refused with code 28011, and the earlier value 2026 is
			// kept.
			Result rsltBad = variable.SetDataValue("VALUEASINT", "x");

			Assert.Equal(2026, variable.GetDataValue("VALUEASINT"));
			Assert.True(rsltType.IsSuccess);
			Assert.Equal(VariableType.Float, variable.Type);
			Assert.False(rsltBad.IsSuccess);
			Assert.Contains("28011", rsltBad.ToString());
			Assert.Equal(2026, variable.ValueAsInt);
		}

		[Fact]
		public void TheSchemaDescribesTheTable()
		{
			SchemaTable table;

			// GetSchemaTable is static, so no instance is needed to read the table's description.
			AgencyVariablesBase.GetSchemaTable(out table);

			Assert.Equal("AGENCYVARIABLES", table.Name);
			Assert.Equal(11, table.Columns.Count);
			Assert.Equal(new List<string> { "VARIABLEKEY" }, table.PrimaryKeyColl);
		}

		[Fact]
		public void OnlyTheOutermostCommitWrites()
		{
			AgencyVariables variable = NewVariable("Fiscal Year");

			variable.BeginTransaction("outer");
			variable.BeginTransaction("inner");
			variable.Add();
			variable.CommitTransaction("inner");
			// After the inner commit the row count is still 0, so only the outer commit writes.
			long lBeforeOuterCommit = Count("AGENCYVARIABLES");
			Result rslt = variable.CommitTransaction("outer");

			Assert.Equal(0L, lBeforeOuterCommit);
			Assert.True(rslt.IsSuccess);
			Assert.Equal(1L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void AnInnerRollBackUndoesTheWholeTransaction()
		{
			AgencyVariables first = NewVariable("Fiscal Year");
			AgencyVariables second = NewVariable("Budget Year");

			first.BeginTransaction("outer");
			first.Add();
			second.BeginTransaction("inner");
			second.Add();
			second.RollBackTransaction("inner");
			// Both adds are gone after the rollbacks, and the outer rollback still reports success
			// after the inner one.
			Result rsltOuter = first.RollBackTransaction("outer");

			Assert.True(rsltOuter.IsSuccess);
			Assert.Equal(0L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void ACommitAfterAnInnerRollBackWritesNothing()
		{
			AgencyVariables variable = NewVariable("Fiscal Year");

			variable.BeginTransaction("outer");
			variable.BeginTransaction("inner");
			variable.RollBackTransaction("inner");
			variable.Add();
			// Once an inner rollback has happened, the outer commit fails and writes nothing, not
			// even the add made after the rollback.
			Result rslt = variable.CommitTransaction("outer");

			Assert.False(rslt.IsSuccess);
			Assert.Equal(0L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void TheCollectionLoadsEveryVariableAlreadyLoaded()
		{
			// This collection loads while the table is empty, and its Count stays 0 after later
			// adds, so a collection does not refresh itself.
			IAgencyVariablesCollection empty = (IAgencyVariablesCollection)ServerApplication.NewComponent(CollectionMoniker, m_User);
			empty.Load();
			NewVariable("City").Add();
			AgencyVariables rate = NewVariable("Rate", VariableType.Float);
			rate.ValueAsFloat = 0.25;
			rate.Add();
			IAgencyVariablesCollection collection = (IAgencyVariablesCollection)ServerApplication.NewComponent(CollectionMoniker, m_User);

			Result rslt = collection.Load();

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal(0, empty.Count);
			Assert.Equal(2, collection.Count);
			List<string> listed = new List<string>();
			foreach (IAgencyVariables variable in collection)
			{
				Assert.True(variable.IsLoaded);
				listed.Add(variable.Name + " " + variable.Type + " " + variable.ValueAsFloat);
			}
			// City was given no float value, so ValueAsFloat gives NullDefault.DoubleDefault. The
			// expected list has City before Rate, the order in which they were added.
			Assert.Equal(new List<string> { "City String " + NullDefault.DoubleDefault, "Rate Float 0.25" }, listed);
		}

		[Fact]
		public void VariableKeyOnTheCollectionNarrowsTheLoad()
		{
			NewVariable("City").Add();
			AgencyVariables rate = NewVariable("Rate");
			rate.Add();
			IAgencyVariablesCollection collection = (IAgencyVariablesCollection)ServerApplication.NewComponent(CollectionMoniker, m_User);
			// Setting VariableKey on the collection narrows its load to that one row.
			collection.VariableKey = rate.VariableKey;

			collection.Load();

			Assert.Equal(1, collection.Count);
			foreach (IAgencyVariables variable in collection)
			{
				Assert.Equal("Rate", variable.Name);
			}
		}

		[Fact]
		public void ALoadByAnUnknownCommonIDFails()
		{
			DBOperativeCollection operatives = new DBOperativeCollection();
			// "AgencyVariables.Nothing" names no column, and the load is expected to fail rather
			// than ignore the condition.
			operatives.Add(new IDOperativeByCommonID("Core.AgencyVariables", "AgencyVariables.Nothing", ComparisonOperator.Equals, 1));

			Assert.False(NewVariable().Load(operatives).IsSuccess);
		}
	}
}
