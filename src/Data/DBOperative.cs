using System.Collections.Generic;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The comparisons that a condition makes.
	/// </summary>
	public enum ComparisonOperator
	{
		/// <summary>The column equals the value.</summary>
		Equals
	}

	/// <summary>
	/// A condition on a column named by its common id ("TableCommonID.ColumnCommonID").
	/// </summary>
	public class IDOperativeByCommonID
	{
		/// <summary>
		/// Makes a condition.
		/// </summary>
		/// <param name="p_sProductFamily">The product family of the table.</param>
		/// <param name="p_sCommonID">"TableCommonID.ColumnCommonID".</param>
		/// <param name="p_Operator">The comparison.</param>
		/// <param name="p_Value">The value compared with.</param>
		public IDOperativeByCommonID(string p_sProductFamily, string p_sCommonID, ComparisonOperator p_Operator, object p_Value)
		{
			ProductFamily = p_sProductFamily;
			CommonID = p_sCommonID;
			Operator = p_Operator;
			Value = p_Value;
		}

		/// <summary>The product family of the table.</summary>
		public string ProductFamily { get; }
		/// <summary>"TableCommonID.ColumnCommonID".</summary>
		public string CommonID { get; }
		/// <summary>The comparison.</summary>
		public ComparisonOperator Operator { get; }
		/// <summary>The value compared with.</summary>
		public object Value { get; }
	}

	/// <summary>
	/// The conditions of a load, all of which a row must meet.
	/// </summary>
	public class DBOperativeCollection : List<IDOperativeByCommonID>
	{
	}
}
