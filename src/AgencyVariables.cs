using System;
using System.Collections;
using System.Data.SqlClient;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Logging;
using Welririx.Core.Reporting;
using Welririx.Core.Security;
using Welririx.Core.Utility;
using Welririx.Core.Version;
using Welririx.Core.Workflow;
using Welririx.Core.GIS;
using Welririx.Core.EventManager;
using Welririx.Core.DataOutput;
using Welririx.Core.Context;

namespace Welririx.Core.AgencyVariables
{
	/// <summary>
	/// Strongly-typed Agency Variables (Derived class from AgencyVariablesBase)
	/// </summary>
	public class AgencyVariables : AgencyVariablesBase, IAgencyVariables
	{
		private const string m_KEYWORDSETUP_Moniker = "Welririx.Core.DataOutput.KeywordSetup";
		private IKeywordSetup m_Keyword = null;

		/// <summary>
		/// Retrieves the Keyword Object Information corresponding to this Agency Variable
		/// </summary>
		public IKeywordSetup Keyword
		{
            get
            {
                if (m_Keyword == null)
                {
                    // Created only once per instance and reused; the check below reloads it when
                    // it no longer matches this variable.
                    m_Keyword = ServerApplication.NewComponent(m_KEYWORDSETUP_Moniker, UserInfo) as IKeywordSetup;
                }

                // Reloads when the cached keyword is unloaded or belongs to another variable or
                // keyword type, so changing VariableKey gives the matching keyword on the next
                // read.
                if (!m_Keyword.IsLoaded
                    || m_Keyword.DetailsKey != VariableKey
                    || m_Keyword.Type != KewordType.AgencyVariable)
                {
                    DBOperativeCollection dbOperativeCol = new DBOperativeCollection();
                    dbOperativeCol.Add(new IDOperativeByCommonID("Core.DataOutput", "KeywordSetup.DetailsKey", ComparisonOperator.Equals, VariableKey));
                    dbOperativeCol.Add(new IDOperativeByCommonID("Core.DataOutput", "KeywordSetup.Type", ComparisonOperator.Equals, (int)KewordType.AgencyVariable));
                    // The load result is not returned, so a failed or empty load still hands back
                    // the component and callers see its blank fields.
                    m_Keyword.Load(dbOperativeCol);
                }

                return m_Keyword;
            }

		}

		/// <summary>
		/// DEPRECATED: Use Add Instead
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		[Obsolete("This method has been deprecated, use the Add method")]
        new public Result AddAgencyVariable()
		{
			return Add();
		}

		/// <summary>
		/// This method is use to Create an Agency variable entry in AgencyVariable table and also a 
		/// Keyword entry corresponding to this AgencyVariable (KW_AgencyVariableName).
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		public Result CreateAgencyVariable()
		{
			Result rslt = Result.Success;
			string moduleName = "CreateAgencyVariable";
			IKeywordSetup objKeyword = ServerApplication.NewComponent(m_KEYWORDSETUP_Moniker, UserInfo) as IKeywordSetup;

			if (objKeyword != null)
			{
				// The keyword name is derived from Name: runs of spaces become one underscore and
				// "KW_" is put in front unless any case of it is already there. For example
				// "Fiscal  Year" becomes "KW_Fiscal_Year".
				string strkeyword = ReplaceBlankSpaces(Name);
				
				if (!strkeyword.ToUpper().StartsWith("KW_"))
				{
					strkeyword = "KW_" + strkeyword;
				}

				bool bDuplicate = false;
				// Runs before the transaction opens, so a taken keyword name stops the create
				// before any agency variable row is written.
				rslt += objKeyword.IsDuplicate(objKeyword.KeywordKey, strkeyword, ref bDuplicate);

				if (rslt.IsSuccess)
				{
					if (!bDuplicate)
					{
                        rslt += BeginTransaction(moduleName);
                        if (rslt.IsSuccess)
                        {
                            // Add opens its own transaction inside the one begun above, and the
                            // keyword needs the VariableKey that Add assigns, so the variable must
                            // be written first.
                            rslt += Add();
							if (rslt.IsSuccess)
							{
								objKeyword.DetailsKey = VariableKey;
								objKeyword.Name = strkeyword;
								objKeyword.Type = KewordType.AgencyVariable;
								// Reads Comments through the Keyword property, which loads the
								// keyword stored for this VariableKey, so any comments already
								// held under that key are carried over.
								objKeyword.Comments = Keyword.Comments;
								rslt += SetKeywordDataType(ref objKeyword, Type);
								rslt += objKeyword.AddKeyword();
							}

							if (rslt.IsSuccess)
							{
                                rslt += CommitTransaction(moduleName);
							}
							else
							{
                                // A failed keyword insert rolls back the agency variable row added
                                // above, so neither is left without the other.
                                rslt += RollBackTransaction(moduleName);
							}
						}
					}
					else
					{
						rslt += new Result(this, 3493999, ResultSeverity.Error, "A Keyword already exists with this Name");
					}
				}
			}

			return rslt;
		}

		/// <summary>
		/// DEPRECATED: Use Delete Instead
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		[Obsolete("This method has been deprecated, use the Delete method")]
        new public Result DeleteAgencyVariable()
		{
			return Delete();
		}

		/// <summary>
		/// This method is used to Modify Agency variable information in AgencyVariable table and its corresponding
		/// Keyword Information in KeywordSetup table (KW_AgencyVariableName). The method tries to modify corresponding 
		/// Keyword of Agency Variable and fails if the Keyword is a part of any other configuration.
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		public Result ModifyAgencyVariable(bool p_bSameAgencyVariable)
		{
			Result rslt = Result.Success;
			string moduleName = "ModifyAgencyVariable";

			bool bValidateKeyword = true;
			int iKeywordKey = NullDefault.IntDefault;
			// Also finds the key of the existing keyword; a key that is not above zero means no
			// keyword exists yet, and one is added further down.
			rslt += this.ValidateKeywordToModify(p_bSameAgencyVariable, out bValidateKeyword, out iKeywordKey);

			if (rslt.IsSuccess)
			{
				// False only when validation refused the name or a derived keyword uses it; if the
				// check itself failed, rslt is no longer a success and the outer condition already
				// stops here.
				if (bValidateKeyword)
				{
					rslt += BeginTransaction(moduleName);

					if (rslt.IsSuccess)
					{
						rslt += Update();
						if (rslt.IsSuccess)
						{
							IKeywordSetup objKeyword = ServerApplication.NewComponent(m_KEYWORDSETUP_Moniker, UserInfo) as IKeywordSetup;
							if (objKeyword != null)
							{
								string strkeyword = ReplaceBlankSpaces(Name);

								if (!strkeyword.ToUpper().StartsWith("KW_"))
								{
									strkeyword = "KW_" + strkeyword;
								}

								if (iKeywordKey > 0)
								{
									Result rsltLoadKeyword = Result.Success;
									objKeyword.KeywordKey = iKeywordKey;
									rsltLoadKeyword += objKeyword.LoadByKey();
									rslt += rsltLoadKeyword;

									if (rslt.IsSuccess)
									{
										// If no keyword row is found for the key, nothing is
										// written and the variable update still commits.
										if (!rsltLoadKeyword.IsNoDataFound)
										{
											objKeyword.DetailsKey = VariableKey;
											objKeyword.Name = strkeyword;
											objKeyword.Type = KewordType.AgencyVariable;
											objKeyword.Comments = Keyword.Comments;
											rslt += SetKeywordDataType(ref objKeyword, Type);
											rslt += objKeyword.Update();
										}
									}
									else
									{
										rslt += new Result(this, 6922999, Welririx.Core.ResultSeverity.Error, "Load failed for Keyword Object in ModifyAgencyVariableKeyword.");
									}
								}
								else
								{
									// With no keyword yet, a new one is added so the variable gets
									// its keyword when it is modified.
									objKeyword.DetailsKey = VariableKey;
									objKeyword.Name = strkeyword;
									objKeyword.Type = KewordType.AgencyVariable;
									objKeyword.Comments = Keyword.Comments;
									rslt += SetKeywordDataType(ref objKeyword, Type);
									rslt += objKeyword.Add();
								}
							}
						}

						if (rslt.IsSuccess)
						{
                            rslt += CommitTransaction(moduleName);
						}
						else
						{
                            rslt += RollBackTransaction(moduleName);
						}
					}
				}
			}

			return rslt;
		}

		/// <summary>
		/// This method is used delete Agency variable entry from AgencyVariable table and also deletes corresponding
		/// Keyword (KW_AgencyVariableName) information from KeywordSetup table if it is not being use.
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		public Result RemoveAgencyVariable()
		{
			Result rslt = Result.Success;
			string moduleName = "RemoveAgencyVariable";

			IKeywordSetup objKeyword = ServerApplication.NewComponent(m_KEYWORDSETUP_Moniker, UserInfo) as IKeywordSetup;
			if (objKeyword != null)
			{
				// The keyword must load first; the error added here stops the derived-keyword
				// check and the delete below.
				rslt += objKeyword.LoadKeyword(VariableKey, KewordType.AgencyVariable);

				if (!rslt.IsSuccess)
				{
					rslt += new Result(this, 6922999, Welririx.Core.ResultSeverity.Error, "Load failed for Keyword Object in RemoveAgencyVariableKeyword.");
				}
			}

			if (rslt.IsSuccess)
			{
				// Refuses the delete while any derived keyword takes this keyword as a parameter,
				// because removing it would break that derived keyword.
				System.Collections.ArrayList arrDerivedKeyword = this.Keyword.UseAsDerivedKeywordParameter;
				if (arrDerivedKeyword.Count > 0)
				{
                    rslt += new Result(this, 6922997, ResultSeverity.Error, "Custom Variable is used by a Derived Keyword");
				}
			}

			if (rslt.IsSuccess)
			{
                rslt += BeginTransaction(moduleName);
                if (rslt.IsSuccess)
				{
					// The keyword is removed before the variable row, and both sit in one
					// transaction, so a failure in either rolls back both.
					rslt += objKeyword.Delete();
					if (rslt.IsSuccess)
					{
						rslt += Delete();
					}
				}

				if (rslt.IsSuccess)
				{
                    rslt += CommitTransaction(moduleName);
				}
				else
				{
                    rslt += RollBackTransaction(moduleName);
				}
			}

			return rslt;
		}

		/// <summary>
		/// DEPRECATED: Use Update Instead
		/// </summary>
		/// <returns>Result.Success if successful</returns>
		[Obsolete("This method has been deprecated, use the Update method")]
        new public Result UpdateAgencyVariable()
		{
			return Update();
		}

		/// <summary>
		/// This method sets the Data Type of Keyword Object according to Data Type of Agency Variable
		/// </summary>
		/// <param name="p_objKeyword">A Keyword Object Reference</param>
		/// <param name="p_VariableType">Variable type of Agency Variable</param>
		/// <returns>Result.Success if successful</returns>
		private Result SetKeywordDataType(ref IKeywordSetup p_objKeyword, VariableType p_VariableType)
		{
			Result rslt = Result.Success;

			// Matches on the enum member name, so renaming a VariableType member silently sends it
			// to the default branch.
			string strVariableType = p_VariableType.ToString();

			switch (strVariableType)
			{
				case "String":
					p_objKeyword.DataType = KeywordDataType.String;
					break;

				case "Int":
					p_objKeyword.DataType = KeywordDataType.Int;
					break;

				case "Float":
					p_objKeyword.DataType = KeywordDataType.Float;
					break;

				case "DateTime":
					p_objKeyword.DataType = KeywordDataType.DateTime;
					break;

				default:
					// Any other variable type gets the enum's default data type and no error, so
					// the call always succeeds.
					p_objKeyword.DataType = default(KeywordDataType);
					break;
			}

			return rslt;
		}

		/// <summary>
		/// This method checks whether the keyword associated with Agency Variable is duplicate or has a derived keyword
		/// associated. If so returns the appropriate error message to the UI
		/// </summary>
		/// <param name="p_bSameAgencyVariable">True if you have to also check the keywords corresponding to dervied keywords</param>
		/// <param name="p_bValidateKeyword">Out Parameter to know whether to validate the associated agency variable keyword</param>
		/// <param name="p_iKeywordKey">Out Parameter to know keywordkey associated with this Agency Variable</param>
		/// <returns>Result.Success if successful</returns>
		private Result ValidateKeywordToModify(bool p_bSameAgencyVariable, out bool p_bValidateKeyword, out int p_iKeywordKey)
		{
			Result rslt = Result.Success;
			bool bValidateKeyword = true;
			int iKeywordKey = NullDefault.IntDefault;

			IKeywordSetup objKeyword = ServerApplication.NewComponent(m_KEYWORDSETUP_Moniker, UserInfo) as IKeywordSetup;
			if (objKeyword != null)
			{
				rslt += objKeyword.LoadKeyword(VariableKey, KewordType.AgencyVariable);
				if (rslt.IsSuccess)
				{
					iKeywordKey = objKeyword.KeywordKey;
					bool bDuplicate = false;
					// Clears the loaded keyword so the duplicate check below runs on an empty
					// component and passes the existing key, so the keyword does not count as a
					// duplicate of itself.
					rslt += objKeyword.Clear();

					if (rslt.IsSuccess)
					{
						string strkeyword = ReplaceBlankSpaces(Name);

						if (!strkeyword.ToUpper().StartsWith("KW_"))
						{
							strkeyword = "KW_" + strkeyword;
						}

						rslt += objKeyword.IsDuplicate(iKeywordKey, strkeyword, ref bDuplicate);
					}

					// If the duplicate check failed, bDuplicate stays false, the failure stays in
					// rslt, and the caller still stops on it.
					if (!bDuplicate)
					{
						IDerivedKeywordCollection collDerivedKeyword = ServerApplication.NewComponent("Welririx.Core.DataOutput.DerivedKeywordCollection", UserInfo) as IDerivedKeywordCollection;
						if (collDerivedKeyword != null && iKeywordKey > 0)
						{
							rslt += collDerivedKeyword.LoadDerivedKeywords(iKeywordKey);

							if (rslt.IsSuccess)
							{
								// Derived keywords block the change only when the caller says this
								// is not the same agency variable.
								if (collDerivedKeyword.Count > 0 && !p_bSameAgencyVariable)
								{
									bValidateKeyword = false;
									rslt += new Result(this, 3493998, ResultSeverity.Error, "This Keyword is in use by Derived Keyword.");
								}
							}
							else
							{
								rslt += new Result(this, 6926999, Welririx.Core.ResultSeverity.Error, "Load failed for DerivedKeyword Object in ValidateKeywordToModify().");
							}
						}
					}
					else
					{
						bValidateKeyword = false;
						rslt += new Result(this, 3493999, ResultSeverity.Error, "A Keyword already exists with this name");
					}
				}
			}

			p_bValidateKeyword = bValidateKeyword;
			p_iKeywordKey = iKeywordKey;

			return rslt;
		}

		/// <summary>
		/// This method is used to replace blank spaces with underscores in Agency Variable Name accordingly 
		/// to create a keyword associated with that Agency Variable
		/// </summary>
		/// <param name="p_sName">Agency Variable Name</param>
		/// <returns>A String</returns>
		private string ReplaceBlankSpaces(string p_sName)
		{
			// Turns each run of spaces into one space. Replace works on the whole string, so the
			// index moves back one step to check the same spot again. For example "a   b" becomes
			// "a b".
			for (int i = 0; i < p_sName.Length; i++)
			{
				if (i > 0)
				{
					if (p_sName[i].Equals(' '))
					{
						if (p_sName[i - 1].Equals(' '))
						{
							p_sName = p_sName.Replace("  ", " ");
							i = i - 1;
						}
					}
				}
			}

			// Leading and trailing spaces are not trimmed, so " x" becomes "_x".
			p_sName = p_sName.Replace(" ", "_");
			return p_sName;
		}

        /// <summary>
        /// Executes AddInternal method with transaction control.
        /// </summary>
        /// <returns>Returns Result.Success if this AgencyVariables data has been successfully committed to the db, else Returns Result.</returns>
        public override Result Add()
        {
            Result rslt = Result.Success;
            string moduleName = "AddAgencyVariable";

            rslt = BeginTransaction(moduleName);
            if (rslt.IsSuccess)
            {
                try
                {
                    rslt += AddInternal();
					if (rslt.IsSuccess)
					{
						rslt += CommitTransaction(moduleName);
						// The cache is cleared only after a successful commit, so readers never
						// see values that were rolled back.
						ServerApplication.ClearAgencyVariableCache();
					}
					else
					{
						rslt += RollBackTransaction(moduleName);
					}
                }
                catch (Exception ex)
                {
                    // Any exception rolls back and is returned as an error Result, so callers get
                    // a failed Result instead of an exception.
                    rslt += RollBackTransaction(moduleName);

                    rslt += new Result(2031, ResultSeverity.Error, ex);
                }
            }
            return rslt;
        }

        /// <summary>
        /// Executes UpdateInternal method with transaction control.
        /// </summary>
        /// <returns>Returns Result.Success if this AgencyVariables data has been successfully committed to the db, else Returns Result.</returns>
        public override Result Update()
        {
            Result rslt = Result.Success;
            string moduleName = "UpdateAgencyVariable";

            rslt = BeginTransaction(moduleName);
            if (rslt.IsSuccess)
            {
                try
                {
					rslt += UpdateInternal();
					if (rslt.IsSuccess)
					{
						rslt += CommitTransaction(moduleName);
						ServerApplication.ClearAgencyVariableCache();
					}
					else
					{
						rslt += RollBackTransaction(moduleName);
					}
				}
                catch (Exception ex)
                {
                    rslt += RollBackTransaction(moduleName);

                    rslt += new Result(2031, ResultSeverity.Error, ex);
                }
            }
            return rslt;
        }

        /// <summary>
        /// Executes DeleteInternal method with transaction control.
        /// </summary>
        /// <returns>Returns Result.Success if this AgencyVariables data has been successfully committed to the db, else Returns Result.</returns>
        public override Result Delete()
        {
            Result rslt = Result.Success;
            string moduleName = "DeleteAgencyVariable";

            rslt = BeginTransaction(moduleName);
            if (rslt.IsSuccess)
            {
                try
                {
                    rslt += DeleteInternal();
                    if (rslt.IsSuccess)
                    {
                        rslt += CommitTransaction(moduleName);
                        ServerApplication.ClearAgencyVariableCache();
                    }
                    else
                    {
                        rslt += RollBackTransaction(moduleName);
                    }
                }
                catch (Exception ex)
                {
                    rslt += RollBackTransaction(moduleName);

                    rslt += new Result(2033, ResultSeverity.Error, ex);
                }
            }
            return rslt;
        }
    }
}
