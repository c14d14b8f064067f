using System.Collections;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using Welririx.Core.Business;

namespace Welririx.Core.DataOutput
{
	/// <summary>
	/// The derived keywords that take a keyword as a parameter, from table DERIVEDKEYWORDPARAMETER.
	/// </summary>
	public class DerivedKeywordCollection : ComponentBase, IDerivedKeywordCollection
	{
		/// <summary>
		/// The keys of the derived keywords loaded.
		/// </summary>
		internal ArrayList DerivedKeywordKeys { get; } = new ArrayList();

		/// <summary>
		/// The number of derived keywords loaded.
		/// </summary>
		public int Count
		{
			get
			{
				return DerivedKeywordKeys.Count;
			}
		}

		/// <summary>
		/// Loads the derived keywords that take p_iKeywordKey as a parameter.
		/// </summary>
		/// <param name="p_iKeywordKey">The key of the parameter keyword.</param>
		public Result LoadDerivedKeywords(int p_iKeywordKey)
		{
			DerivedKeywordKeys.Clear();
			Result rslt = RunCommand("SELECT DERIVEDKEYWORDKEY FROM DERIVEDKEYWORDPARAMETER WHERE PARAMETERKEYWORDKEY = @p0", new List<object> { p_iKeywordKey }, p_Command =>
			{
				using (SqliteDataReader reader = p_Command.ExecuteReader())
				{
					while (reader.Read())
					{
						DerivedKeywordKeys.Add(reader.GetInt32(0));
					}
				}
			});
			IsLoaded = rslt.IsSuccess;
			return rslt;
		}
	}
}
