using System.Collections;
using Welririx.Core.Data;

namespace Welririx.Core.DataOutput
{
	/// <summary>
	/// What a keyword stands for.
	/// </summary>
	public enum KewordType
	{
		/// <summary>The keyword of an agency variable; DetailsKey is its VariableKey.</summary>
		AgencyVariable
	}

	/// <summary>
	/// The data type of a keyword's value.
	/// </summary>
	public enum KeywordDataType
	{
		/// <summary>Text.</summary>
		String,
		/// <summary>A whole number.</summary>
		Int,
		/// <summary>A floating-point number.</summary>
		Float,
		/// <summary>A date and time.</summary>
		DateTime
	}

	/// <summary>
	/// A keyword of the DataOutput module, stored in KEYWORDSETUP.
	/// </summary>
	public interface IKeywordSetup
	{
		/// <summary>The key of the keyword.</summary>
		int KeywordKey { get; set; }
		/// <summary>The name, unique without regard to case.</summary>
		string Name { get; set; }
		/// <summary>What the keyword stands for.</summary>
		KewordType Type { get; set; }
		/// <summary>The key of what it stands for.</summary>
		int DetailsKey { get; set; }
		/// <summary>The data type of its value.</summary>
		KeywordDataType DataType { get; set; }
		/// <summary>Comments on the keyword.</summary>
		string Comments { get; set; }
		/// <summary>True once the keyword holds its row.</summary>
		bool IsLoaded { get; }
		/// <summary>The keys of the derived keywords that take this keyword as a parameter.</summary>
		ArrayList UseAsDerivedKeywordParameter { get; }
		/// <summary>Tells whether a keyword other than p_iKeywordKey has the name, case aside.</summary>
		Result IsDuplicate(int p_iKeywordKey, string p_sName, ref bool p_bIsDuplicate);
		/// <summary>Loads the keyword of type p_Type for p_iDetailsKey.</summary>
		Result LoadKeyword(int p_iDetailsKey, KewordType p_Type);
		/// <summary>Adds the keyword.</summary>
		Result AddKeyword();
		/// <summary>Loads the first keyword that meets the conditions.</summary>
		Result Load(DBOperativeCollection p_Operatives);
		/// <summary>Loads the keyword of KeywordKey.</summary>
		Result LoadByKey();
		/// <summary>Adds the keyword's row.</summary>
		Result Add();
		/// <summary>Writes the keyword's changes.</summary>
		Result Update();
		/// <summary>Deletes the keyword's row.</summary>
		Result Delete();
		/// <summary>Sets the keyword back to its defaults.</summary>
		Result Clear();
	}

	/// <summary>
	/// The derived keywords that take a keyword as a parameter.
	/// </summary>
	public interface IDerivedKeywordCollection
	{
		/// <summary>The number of derived keywords loaded.</summary>
		int Count { get; }
		/// <summary>Loads the derived keywords that take p_iKeywordKey as a parameter.</summary>
		Result LoadDerivedKeywords(int p_iKeywordKey);
	}
}
