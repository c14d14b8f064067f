/*
 * Checks that creating, modifying and removing an agency variable keeps its KEYWORDSETUP row in
 * step with its AGENCYVARIABLES row, reading results back from the database file that DatabaseTest
 * gives. Create fails the test at once if creation fails. Keywords flattens all keyword rows into
 * one string for comparison. AddDerivedKeywordOf makes a DERIVEDKEYWORDPARAMETER row point at a
 * variable's keyword, which the modify and remove tests use to expect refusals. Add writes a
 * variable with no keyword.
 */
using Welririx.Core;
using Welririx.Core.AgencyVariables;
using Welririx.Core.Business;
using Welririx.Core.DataOutput;
using Xunit;

namespace Welririx.Tests
{
	public class KeywordTests : DatabaseTest
	{
		private AgencyVariables Create(string p_sName, VariableType p_Type = VariableType.NoType)
		{
			AgencyVariables variable = NewVariable(p_sName, p_Type);
			Result rslt = variable.CreateAgencyVariable();
			Assert.True(rslt.IsSuccess, rslt.ToString());
			return variable;
		}

		private string Keywords()
		{
			// Each row becomes NAME:TYPE:DETAILSKEY:DATATYPE, rows are joined by spaces in
			// KEYWORDKEY order, and IFNULL turns the NULL of an empty table into "".
			return (string)Scalar("SELECT IFNULL(GROUP_CONCAT(NAME || ':' || TYPE || ':' || DETAILSKEY || ':' || DATATYPE, ' '), '') FROM (SELECT * FROM KEYWORDSETUP ORDER BY KEYWORDKEY)");
		}

		private void AddDerivedKeywordOf(AgencyVariables p_Variable)
		{
			// VALUES has no column list, so the row follows the table's column order. The second
			// value is the key of the keyword whose DETAILSKEY is this variable's key.
			Execute("INSERT INTO DERIVEDKEYWORDPARAMETER VALUES (999, (SELECT KEYWORDKEY FROM KEYWORDSETUP WHERE DETAILSKEY = " + p_Variable.VariableKey + "))");
		}

		[Fact]
		public void CreateAddsTheVariableAndItsKeyword()
		{
			AgencyVariables variable = NewVariable("Fiscal  Year", VariableType.Int);
			variable.ValueAsInt = 2026;

			Result rslt = variable.CreateAgencyVariable();

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal("Fiscal  Year", Scalar("SELECT NAME FROM AGENCYVARIABLES WHERE VARIABLEKEY = " + variable.VariableKey));
			// The expected name shows the rule: a KW_ prefix, and a run of spaces becomes one
			// underscore, so "Fiscal  Year" gives KW_Fiscal_Year.
			Assert.Equal("KW_Fiscal_Year:0:" + variable.VariableKey + ":" + (int)KeywordDataType.Int, Keywords());
		}

		[Theory]
		[InlineData("kw_rate", VariableType.Float, "kw_rate", KeywordDataType.Float)]
		[InlineData("Kw_Due  Date ", VariableType.DateTime, "Kw_Due_Date_", KeywordDataType.DateTime)]
		[InlineData("City", VariableType.String, "KW_City", KeywordDataType.String)]
		public void TheKeywordNameAndDataTypeFollowTheVariable(string p_sName, VariableType p_Type, string p_sKeyword, KeywordDataType p_DataType)
		{
			AgencyVariables variable = Create(p_sName, p_Type);

			Assert.Equal(p_sKeyword + ":0:" + variable.VariableKey + ":" + (int)p_DataType, Keywords());
		}

		[Fact]
		public void CreateRefusesATakenKeywordAndAnEmptyNameWritingNothing()
		{
			Create("Fiscal  Year");

			// "Fiscal Year" maps to the same KW_Fiscal_Year as "Fiscal  Year", so this create is
			// expected to be refused.
			Result rsltDuplicate = NewVariable("Fiscal Year").CreateAgencyVariable();
			Result rsltEmpty = NewVariable("").CreateAgencyVariable();

			Assert.Contains("3493999", rsltDuplicate.ToString());
			Assert.False(rsltEmpty.IsSuccess);
			// Both counts staying at one show that neither refused call left a row behind.
			Assert.Equal(1L, Count("AGENCYVARIABLES"));
			Assert.Equal(1L, Count("KEYWORDSETUP"));
		}

		[Fact]
		public void KeywordGivesTheKeywordOfTheCurrentVariable()
		{
			AgencyVariables variable = Create("Fiscal  Year");
			AgencyVariables other = Create("Rate");
			AgencyVariables plain = NewVariable("City");
			plain.Add();

			string sFirst = variable.Keyword.Name;
			// Changing VariableKey on the same instance is expected to change what Keyword gives.
			variable.VariableKey = other.VariableKey;
			string sOther = variable.Keyword.Name;
			variable.VariableKey = plain.VariableKey;

			Assert.Equal("KW_Fiscal_Year", sFirst);
			Assert.Equal("KW_Rate", sOther);
			// A variable written by Add has no keyword row, and its Keyword is expected to have an
			// empty name, not to be null.
			Assert.Equal("", variable.Keyword.Name);
		}

		[Fact]
		public void ModifyRenamesTheVariableAndItsKeyword()
		{
			// Load gives a fresh component that has been given only the key, so the rename does
			// not run on the instance Create used.
			AgencyVariables variable = Load(Create("Fiscal  Year", VariableType.Int).VariableKey);
			variable.Name = "Budget Year";
			variable.Type = VariableType.Float;

			Result rslt = variable.ModifyAgencyVariable(false);

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal("Budget Year", Scalar("SELECT NAME FROM AGENCYVARIABLES"));
			Assert.Equal("KW_Budget_Year:0:" + variable.VariableKey + ":" + (int)KeywordDataType.Float, Keywords());
		}

		[Fact]
		public void ModifyWithTheSameNameKeepsTheKeywordAndChangesItsDataType()
		{
			AgencyVariables variable = Create("Fiscal Year", VariableType.Int);
			variable.Type = VariableType.DateTime;

			Result rslt = variable.ModifyAgencyVariable(false);

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal("KW_Fiscal_Year:0:" + variable.VariableKey + ":" + (int)KeywordDataType.DateTime, Keywords());
		}

		[Fact]
		public void ModifyRefusesTheKeywordOfAnotherVariable()
		{
			Create("Rate");
			AgencyVariables variable = Create("Fiscal Year");
			// "rate" differs from "Rate" only in letter case, yet the refusal expected carries the
			// same code as a duplicate on create.
			variable.Name = "rate";

			Result rslt = variable.ModifyAgencyVariable(false);

			Assert.Contains("3493999", rslt.ToString());
			Assert.Equal("Fiscal Year", Scalar("SELECT NAME FROM AGENCYVARIABLES WHERE VARIABLEKEY = " + variable.VariableKey));
		}

		[Fact]
		public void ModifyOfAKeywordThatADerivedKeywordTakesGoesThroughOnlyForTheSameVariable()
		{
			AgencyVariables variable = Create("Fiscal Year");
			AddDerivedKeywordOf(variable);
			variable.Name = "Budget Year";

			// While a derived keyword points at this keyword, the call with false is expected to
			// refuse and keep the old name, and the call with true on the same variable goes
			// through.
			Result rsltRefused = variable.ModifyAgencyVariable(false);
			string sAfterRefusal = Keywords();
			Result rsltSame = variable.ModifyAgencyVariable(true);

			Assert.Contains("3493998", rsltRefused.ToString());
			Assert.StartsWith("KW_Fiscal_Year:", sAfterRefusal);
			Assert.True(rsltSame.IsSuccess, rsltSame.ToString());
			Assert.StartsWith("KW_Budget_Year:", Keywords());
		}

		[Fact]
		public void ModifyGivesAKeywordToAVariableAddedWithout()
		{
			AgencyVariables variable = NewVariable("Fiscal Year", VariableType.Int);
			variable.Add();

			// Modify is expected to create the missing keyword row, with the data type that
			// follows the variable's type.
			Result rslt = variable.ModifyAgencyVariable(false);

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.Equal("KW_Fiscal_Year:0:" + variable.VariableKey + ":" + (int)KeywordDataType.Int, Keywords());
		}

		[Fact]
		public void RemoveDeletesTheVariableAndItsKeyword()
		{
			AgencyVariables variable = Create("Fiscal Year");
			AgencyVariables plain = NewVariable("Rate");
			plain.Add();

			Result rslt = variable.RemoveAgencyVariable();
			Result rsltPlain = plain.RemoveAgencyVariable();

			Assert.True(rslt.IsSuccess, rslt.ToString());
			Assert.True(rsltPlain.IsSuccess, rsltPlain.ToString());
			Assert.Equal(0L, Count("AGENCYVARIABLES"));
			Assert.Equal(0L, Count("KEYWORDSETUP"));
		}

		[Fact]
		public void RemoveRefusesAKeywordThatADerivedKeywordTakes()
		{
			AgencyVariables variable = Create("Fiscal Year");
			AddDerivedKeywordOf(variable);

			// A derived keyword pointing at the keyword blocks removal, and neither row may be
			// deleted.
			Result rslt = variable.RemoveAgencyVariable();

			Assert.Contains("6922997", rslt.ToString());
			Assert.Equal(1L, Count("AGENCYVARIABLES"));
			Assert.Equal(1L, Count("KEYWORDSETUP"));
		}

		[Fact]
		public void AFailedKeywordInsertRollsTheVariableBack()
		{
			// The trigger aborts every insert into KEYWORDSETUP, so a variable count of zero shows
			// that the variable insert was undone along with the failed keyword insert.
			Execute("CREATE TRIGGER REFUSE_KEYWORD BEFORE INSERT ON KEYWORDSETUP BEGIN SELECT RAISE(ABORT, 'refused'); END;");

			Result rslt = NewVariable("Fiscal Year").CreateAgencyVariable();

			Assert.False(rslt.IsSuccess);
			Assert.Equal(0L, Count("AGENCYVARIABLES"));
		}

		[Fact]
		public void LoadNotDefinedAsKeywordsGivesTheVariablesWithoutAKeyword()
		{
			Create("Fiscal Year");
			Create("Rate");
			NewVariable("City").Add();
			IAgencyVariablesCollection collection = (IAgencyVariablesCollection)ServerApplication.NewComponent(CollectionMoniker, m_User);

			IAgencyVariablesCollection notKeywords = collection.LoadNotDefinedAsKeywords();

			// Of the three variables, only City was written without a keyword, so it is the single
			// one expected back.
			Assert.Equal(1, notKeywords.Count);
			foreach (IAgencyVariables variable in notKeywords)
			{
				Assert.Equal("City", variable.Name);
			}
		}
	}
}
