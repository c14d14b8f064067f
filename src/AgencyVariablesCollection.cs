using System.Data.SqlClient;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Context;
using Welririx.Core.Data;
using Welririx.Core.EventManager;
using Welririx.Core.Logging;
using Welririx.Core.Logging.Audit;
using Welririx.Core.Privilege;
using Welririx.Core.Reporting;
using Welririx.Core.Security;
using Welririx.Core.Utility;
using Welririx.Core.Version;
using Welririx.Core.Workflow;
using Welririx.Core.AgencyVariables;
using Welririx.Core.DataOutput;

namespace Welririx.Core.AgencyVariables
{
	/// <summary>
	/// Collection of Agency Variables (Strongly-typed collection) 
	/// </summary>
	public class AgencyVariablesCollection : AgencyVariablesCollectionBase, IAgencyVariablesCollection
	{	        
		/// <summary>
		/// This method loads collection with all the Agency Variables which don't have keyword
		/// associated with it in KeywordSetup table.
		/// </summary>
		/// <returns>IAgencyVariablesCollection Reference containing Agency Variable which don't have 
		/// Keyword associated</returns>
		public IAgencyVariablesCollection LoadNotDefinedAsKeywords()
		{
			Result rslt = Result.Success;

			// If the load fails, null is returned, as when the collection cannot be made.
			rslt += Load();

			IAgencyVariablesCollection collAgencyVariables = ServerApplication.NewComponent("Welririx.Core.AgencyVariables.AgencyVariablesCollection", UserInfo) as IAgencyVariablesCollection;
			if (collAgencyVariables != null)
			{
				foreach (IAgencyVariables objAgencyVar in this)
				{
					// Each variable's Keyword property loads its own keyword, one query per
					// variable. A variable with no keyword row gives a name of length zero.
					if (objAgencyVar.Keyword.Name.Length == 0)
					{
                        // Adds the same instances from this collection into the new collection
                        // rather than fresh copies.
                        collAgencyVariables.Add(objAgencyVar);
					}
				}
			}

			return rslt.IsSuccess ? collAgencyVariables : null;
		}

	}
}
