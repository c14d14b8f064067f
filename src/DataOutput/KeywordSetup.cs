using System;
using System.Collections;
using System.Collections.Generic;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.DataOutput
{
	/// <summary>
	/// A keyword of the DataOutput module, stored in table KEYWORDSETUP.
	/// </summary>
	public class KeywordSetup : Component, IKeywordSetup
	{
		private const string m_DERIVEDKEYWORDCOLLECTION_Moniker = "Welririx.Core.DataOutput.DerivedKeywordCollection";
		private static SchemaTable m_SchemaTable;
		private readonly KeywordSetupData m_KeywordSetupData = new KeywordSetupData();

		/// <summary>
		/// Makes a keyword with no key, of type AgencyVariable and data type String.
		/// </summary>
		public KeywordSetup() : base()
		{
			m_sTableName = "KEYWORDSETUP";
			KeyColumns.Add(new DBRef(m_sTableName, "KEYWORDKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "NAME"));
			SetDefaultValues();
		}

		/// <summary>The key of the keyword.</summary>
		public int KeywordKey
		{
			get
			{
				return m_KeywordSetupData.KEYWORDKEY;
			}
			set
			{
				SetDataValue("KEYWORDKEY", value);
				IsLoaded = false;
			}
		}

		/// <summary>The name, unique without regard to case.</summary>
		public string Name
		{
			get
			{
				return m_KeywordSetupData.NAME;
			}
			set
			{
				SetDataValue("NAME", value ?? NullDefault.StringDefault);
			}
		}

		/// <summary>What the keyword stands for.</summary>
		public KewordType Type
		{
			get
			{
				return (KewordType)m_KeywordSetupData.TYPE;
			}
			set
			{
				SetDataValue("TYPE", (int)value);
			}
		}

		/// <summary>The key of what the keyword stands for: for an agency variable, its VariableKey.</summary>
		public int DetailsKey
		{
			get
			{
				return m_KeywordSetupData.DETAILSKEY;
			}
			set
			{
				SetDataValue("DETAILSKEY", value);
			}
		}

		/// <summary>The data type of the keyword's value.</summary>
		public KeywordDataType DataType
		{
			get
			{
				return (KeywordDataType)m_KeywordSetupData.DATATYPE;
			}
			set
			{
				SetDataValue("DATATYPE", (int)value);
			}
		}

		/// <summary>Comments on the keyword.</summary>
		public string Comments
		{
			get
			{
				return m_KeywordSetupData.COMMENTS;
			}
			set
			{
				SetDataValue("COMMENTS", value ?? NullDefault.StringDefault);
			}
		}

		/// <summary>
		/// The keys of the derived keywords that take this keyword as a parameter.
		/// </summary>
		public ArrayList UseAsDerivedKeywordParameter
		{
			get
			{
				DerivedKeywordCollection collDerivedKeyword = ServerApplication.NewComponent(m_DERIVEDKEYWORDCOLLECTION_Moniker, UserInfo) as DerivedKeywordCollection;
				collDerivedKeyword.LoadDerivedKeywords(KeywordKey);
				return collDerivedKeyword.DerivedKeywordKeys;
			}
		}

		/// <summary>The store of the columns.</summary>
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return m_KeywordSetupData;
			}
		}

		/// <summary>
		/// Tells whether a keyword other than p_iKeywordKey has the name, case aside.
		/// </summary>
		/// <param name="p_iKeywordKey">The key of the keyword that may hold the name.</param>
		/// <param name="p_sName">The name.</param>
		/// <param name="p_bIsDuplicate">Set true when another keyword has it.</param>
		public Result IsDuplicate(int p_iKeywordKey, string p_sName, ref bool p_bIsDuplicate)
		{
			long lCount = 0;
			Result rslt = RunCommand("SELECT COUNT(*) FROM KEYWORDSETUP WHERE NAME = @p0 AND KEYWORDKEY <> @p1", new List<object> { p_sName, p_iKeywordKey }, p_Command => lCount = (long)p_Command.ExecuteScalar());
			p_bIsDuplicate = lCount > 0;
			return rslt;
		}

		/// <summary>
		/// Loads the keyword of type p_Type whose DetailsKey is p_iDetailsKey.
		/// </summary>
		/// <returns>Success; with no such keyword, no data found and the defaults.</returns>
		public Result LoadKeyword(int p_iDetailsKey, KewordType p_Type)
		{
			DBOperativeCollection dbOperativeCol = new DBOperativeCollection();
			dbOperativeCol.Add(new IDOperativeByCommonID("Core.DataOutput", "KeywordSetup.DetailsKey", ComparisonOperator.Equals, p_iDetailsKey));
			dbOperativeCol.Add(new IDOperativeByCommonID("Core.DataOutput", "KeywordSetup.Type", ComparisonOperator.Equals, (int)p_Type));
			return Load(dbOperativeCol);
		}

		/// <summary>
		/// Adds the keyword, with a new key from ZEQ_KEYWORDSETUP.
		/// </summary>
		public Result AddKeyword()
		{
			return Add();
		}

		/// <summary>
		/// Sets the defaults: no key, type AgencyVariable, data type String.
		/// </summary>
		public override void SetDefaultValues()
		{
			m_KeywordSetupData.KEYWORDKEY = NullDefault.IntDefault;
			m_KeywordSetupData.NAME = NullDefault.StringDefault;
			m_KeywordSetupData.TYPE = (int)KewordType.AgencyVariable;
			m_KeywordSetupData.DETAILSKEY = NullDefault.IntDefault;
			m_KeywordSetupData.DATATYPE = (int)KeywordDataType.String;
			m_KeywordSetupData.COMMENTS = NullDefault.StringDefault;
			base.SetDefaultValues();
		}

		/// <summary>
		/// Gives the schema of KEYWORDSETUP.
		/// </summary>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result rslt = Result.Success;

			if (m_SchemaTable == null)
			{
				SchemaTable table = new SchemaTable { Name = "KEYWORDSETUP", CommonID = "KeywordSetup", ProductFamily = "Core.DataOutput", Moniker = "Welririx.Core.DataOutput.KeywordSetup", TableType = TableType.DataValues };
				AddColumn(table, "KEYWORDKEY", "KeywordKey", "I").RefTable = "ZEQ_KEYWORDSETUP";
				AddColumn(table, "NAME", "Name", "V");
				AddColumn(table, "TYPE", "Type", "I");
				AddColumn(table, "DETAILSKEY", "DetailsKey", "I");
				AddColumn(table, "DATATYPE", "DataType", "I");
				AddColumn(table, "COMMENTS", "Comments", "V");
				table.PrimaryKeyColl.Add("KEYWORDKEY");
				table.UniqueConstraintColl.Add("Name");
				m_SchemaTable = table;
			}
			oTable = m_SchemaTable;

			return rslt;
		}

		private static SchemaColumn AddColumn(SchemaTable p_Table, string p_sName, string p_sCommonID, string p_sDataType)
		{
			SchemaColumn column = new SchemaColumn { Name = p_sName, CommonID = p_sCommonID, DataType = p_sDataType, ParentObject = p_Table };
			p_Table.Columns.Add(p_sName, column);
			return column;
		}

		/// <summary>
		/// The columns of KEYWORDSETUP.
		/// </summary>
		public class KeywordSetupData : ComponentData<KeywordSetupData>
		{
			private static readonly string[] m_asColumns = { "KEYWORDKEY", "NAME", "TYPE", "DETAILSKEY", "DATATYPE", "COMMENTS" };

			/// <summary>The key.</summary>
			public int KEYWORDKEY;
			/// <summary>The name.</summary>
			public string NAME;
			/// <summary>The KewordType, as a number.</summary>
			public int TYPE;
			/// <summary>The key of what the keyword stands for.</summary>
			public int DETAILSKEY;
			/// <summary>The KeywordDataType, as a number.</summary>
			public int DATATYPE;
			/// <summary>The comments.</summary>
			public string COMMENTS;

			/// <summary>
			/// Makes the flags of the six columns.
			/// </summary>
			public KeywordSetupData() : base(m_asColumns.Length)
			{
			}

			/// <summary>
			/// Gives the index of the column, or -1.
			/// </summary>
			public override int GetColumnIndex(string name)
			{
				return Array.IndexOf(m_asColumns, name.ToUpper());
			}

			/// <summary>
			/// Copies every column.
			/// </summary>
			protected override void Copy(KeywordSetupData from, KeywordSetupData to)
			{
				to.KEYWORDKEY = from.KEYWORDKEY;
				to.NAME = from.NAME;
				to.TYPE = from.TYPE;
				to.DETAILSKEY = from.DETAILSKEY;
				to.DATATYPE = from.DATATYPE;
				to.COMMENTS = from.COMMENTS;
			}
		}
	}
}
