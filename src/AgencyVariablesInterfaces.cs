using System;
using System.Collections;
using Welririx.Core.DataOutput;

namespace Welririx.Core.AgencyVariables
{
	/// <summary>
	/// The type of an agency variable; each value is the char stored in column TYPE.
	/// </summary>
	public enum VariableType
	{
		/// <summary>No type: TYPE is NULL.</summary>
		NoType = 0,
		/// <summary>A text value, in ValueAsString.</summary>
		String = 'S',
		/// <summary>A whole number, in ValueAsInt.</summary>
		Int = 'I',
		/// <summary>A floating-point number, in ValueAsFloat.</summary>
		Float = 'F',
		/// <summary>A date and time, in ValueAsDateTime.</summary>
		DateTime = 'D'
	}

	/// <summary>
	/// An agency variable as its generated base class gives it.
	/// </summary>
	public interface IAgencyVariablesBase
	{
		/// <summary>The key of the variable.</summary>
		int VariableKey { get; set; }
		/// <summary>The name of the variable, unique without regard to case.</summary>
		string Name { get; set; }
		/// <summary>The type of the variable.</summary>
		VariableType Type { get; set; }
		/// <summary>The value of a DateTime variable.</summary>
		DateTime ValueAsDateTime { get; set; }
		/// <summary>The value of a Float variable.</summary>
		double ValueAsFloat { get; set; }
		/// <summary>The value of an Int variable.</summary>
		int ValueAsInt { get; set; }
		/// <summary>The value of a String variable.</summary>
		string ValueAsString { get; set; }
		/// <summary>True once the variable holds its row.</summary>
		bool IsLoaded { get; }
		/// <summary>Gives the value of a column by its name.</summary>
		object GetDataValue(string name);
		/// <summary>Sets the value of a column by its name.</summary>
		Result SetDataValue(string name, object value);
		/// <summary>Loads the row of VariableKey.</summary>
		Result LoadByKey();
		/// <summary>Adds the variable's row.</summary>
		Result Add();
		/// <summary>Writes the variable's changes.</summary>
		Result Update();
		/// <summary>Deletes the variable's row.</summary>
		Result Delete();
	}

	/// <summary>
	/// An agency variable with its keyword KW_&lt;name&gt;.
	/// </summary>
	public interface IAgencyVariables : IAgencyVariablesBase
	{
		/// <summary>The keyword of the variable.</summary>
		IKeywordSetup Keyword { get; }
		/// <summary>Adds the variable and its keyword.</summary>
		Result CreateAgencyVariable();
		/// <summary>Writes the variable's changes and its keyword's.</summary>
		Result ModifyAgencyVariable(bool p_bSameAgencyVariable);
		/// <summary>Deletes the variable and its keyword.</summary>
		Result RemoveAgencyVariable();
	}

	/// <summary>
	/// A collection of agency variables as its generated base class gives it.
	/// </summary>
	public interface IAgencyVariablesCollectionBase : IEnumerable
	{
		/// <summary>When set, narrows Load to that variable.</summary>
		int VariableKey { get; set; }
		/// <summary>The number of variables.</summary>
		int Count { get; }
		/// <summary>Loads the variables.</summary>
		Result Load();
	}

	/// <summary>
	/// A collection of agency variables.
	/// </summary>
	public interface IAgencyVariablesCollection : IAgencyVariablesCollectionBase
	{
		/// <summary>Adds a variable to the collection.</summary>
		Result Add(object p_Child);
		/// <summary>Gives the stored variables that have no keyword, or null when they cannot be loaded.</summary>
		IAgencyVariablesCollection LoadNotDefinedAsKeywords();
	}
}
