using System.Collections.Generic;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The kinds of table.
	/// </summary>
	public enum TableType
	{
		/// <summary>A table of data values.</summary>
		DataValues
	}

	/// <summary>
	/// One column of one table.
	/// </summary>
	public class DBRef
	{
		/// <summary>
		/// Names a column of a table.
		/// </summary>
		public DBRef(string p_sTableName, string p_sColumnName)
		{
			TableName = p_sTableName;
			ColumnName = p_sColumnName;
		}

		/// <summary>The table's name.</summary>
		public string TableName { get; }

		/// <summary>The column's name.</summary>
		public string ColumnName { get; }
	}

	/// <summary>
	/// The pool of foreign key relationships that components add theirs to.
	/// </summary>
	public class RelationPool
	{
	}

	/// <summary>
	/// The ORM description of a database table.
	/// </summary>
	public class SchemaTable
	{
		/// <summary>The table's name.</summary>
		public string Name { get; set; }
		/// <summary>The owner of the table.</summary>
		public string Owner { get; set; }
		/// <summary>The name by which common ids ("CommonID.ColumnCommonID") name the table.</summary>
		public string CommonID { get; set; }
		/// <summary>The product family that the table belongs to.</summary>
		public string ProductFamily { get; set; }
		/// <summary>Whether the table holds a null record.</summary>
		public bool HasNullRec { get; set; }
		/// <summary>The moniker of the business object that the table stores.</summary>
		public string Moniker { get; set; }
		/// <summary>The kind of table.</summary>
		public TableType TableType { get; set; }
		/// <summary>The columns by name, in their order.</summary>
		public Dictionary<string, SchemaColumn> Columns { get; } = new Dictionary<string, SchemaColumn>();
		/// <summary>The common ids of the columns that are unique.</summary>
		public List<string> UniqueConstraintColl { get; } = new List<string>();
		/// <summary>The names of the primary key columns.</summary>
		public List<string> PrimaryKeyColl { get; } = new List<string>();
	}

	/// <summary>
	/// The ORM description of a column.
	/// </summary>
	public class SchemaColumn
	{
		/// <summary>The column's name.</summary>
		public string Name { get; set; }
		/// <summary>The name by which common ids name the column.</summary>
		public string CommonID { get; set; }
		/// <summary>V text, T date-time, F float, I int.</summary>
		public string DataType { get; set; }
		/// <summary>The table of the column.</summary>
		public SchemaTable ParentObject { get; set; }
		/// <summary>The length of a text column.</summary>
		public short Length { get; set; }
		/// <summary>The column's place in a search.</summary>
		public short UseSearchOrder { get; set; }
		/// <summary>The column's place in a search's results.</summary>
		public short ShowSearchOrder { get; set; }
		/// <summary>The database's default value.</summary>
		public string DefaultValue { get; set; }
		/// <summary>Whether a check constraint limits the values.</summary>
		public bool HasCheckConstraint { get; set; }
		/// <summary>PRIMARY or UNIQUE for a key column.</summary>
		public string Key { get; set; }
		/// <summary>The table that hands out a new key for this column.</summary>
		public string RefTable { get; set; }
	}
}
