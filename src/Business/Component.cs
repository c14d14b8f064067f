using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// A business object that stores one row of its table: loads it, adds, updates and deletes it.
	/// </summary>
	public abstract class Component : ComponentBase
	{
		/// <summary>
		/// Makes a component.
		/// </summary>
		protected Component() : base()
		{
		}

		/// <summary>
		/// Makes a component while it is deserialized.
		/// </summary>
		protected Component(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Adds the component's row, in a transaction of its own or in the one already open.
		/// </summary>
		/// <returns>Success, or why nothing was written.</returns>
		public virtual Result Add()
		{
			return Write("Add", AddInternal, 2031L);
		}

		/// <summary>
		/// Writes the changed columns of the component's row, in a transaction.
		/// </summary>
		/// <returns>Success, or why nothing was written.</returns>
		public virtual Result Update()
		{
			return Write("Update", UpdateInternal, 2031L);
		}

		/// <summary>
		/// Deletes the component's row, in a transaction.
		/// </summary>
		/// <returns>Success, or why nothing was deleted.</returns>
		public virtual Result Delete()
		{
			return Write("Delete", DeleteInternal, 2033L);
		}

		private Result Write(string p_sModuleName, Func<Result> p_Internal, long p_lErrorCode)
		{
			Result rslt = BeginTransaction(p_sModuleName);

			if (rslt.IsSuccess)
			{
				try
				{
					rslt += p_Internal();
				}
				catch (Exception ex)
				{
					rslt += new Result(p_lErrorCode, ResultSeverity.Error, ex);
				}
				rslt += rslt.IsSuccess ? CommitTransaction(p_sModuleName) : RollBackTransaction(p_sModuleName);
			}

			return rslt;
		}

		/// <summary>
		/// Checks the required columns; each failure adds an error.
		/// </summary>
		protected virtual Result CheckAllRequired()
		{
			return Result.Success;
		}

		/// <summary>
		/// Checks the child components that must be in the database; each failure adds an error.
		/// </summary>
		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}

		/// <summary>
		/// Appends to the schema the columns of the class that this component's class extends; a
		/// component that extends none has nothing to append.
		/// </summary>
		protected Result AppendParentClassColumnsToSchema(ref SchemaTable p_Table)
		{
			return Result.Success;
		}

		/// <summary>
		/// Sets a property of the component by its name.
		/// </summary>
		protected Result SetProperty(string p_sName, object p_Value)
		{
			Result rslt = Result.Success;
			GetType().GetProperty(p_sName).SetValue(this, p_Value);
			return rslt;
		}

		/// <summary>
		/// Whether the component should load its row before a column is read or set: its key is set
		/// and its row is not loaded yet.
		/// </summary>
		protected bool CanAutoLoad(string p_sName)
		{
			return !IsLoaded && KeyColumns.Count > 0 && KeyColumns.TrueForAll(p_Key => !UnderlyingDataStore.IsNull(p_Key.ColumnName));
		}

		/// <summary>
		/// Whether the column is NULL, once the row is loaded if it can be.
		/// </summary>
		public bool IsNull(string p_sName)
		{
			if (CanAutoLoad(p_sName))
			{
				LoadByKey();
			}
			return UnderlyingDataStore.IsNull(p_sName);
		}

		/// <summary>
		/// Sets every column back to its default and the component to not loaded.
		/// </summary>
		public Result Clear()
		{
			Result rslt = Result.Success;
			SetDefaultValues();
			UnderlyingDataStore.ClearDirty();
			IsLoaded = false;
			return rslt;
		}

		/// <summary>
		/// Loads the row whose key columns hold the component's key.
		/// </summary>
		/// <returns>Success; with no such row, no data found and every column back to its default.</returns>
		public Result LoadByKey()
		{
			List<object> values = new List<object>();
			return LoadWhere(KeyWhere(values), values);
		}

		/// <summary>
		/// Loads the first row that meets every condition, each naming its column by the common id
		/// "TableCommonID.ColumnCommonID" of the component's schema.
		/// </summary>
		/// <returns>Success; with no such row, no data found and every column back to its default.</returns>
		public Result Load(DBOperativeCollection p_Operatives)
		{
			SchemaTable table;
			Result rslt = GetTheSchemaTable(out table);
			List<string> conditions = new List<string>();
			List<object> values = new List<object>();

			foreach (IDOperativeByCommonID operative in p_Operatives)
			{
				string[] asParts = operative.CommonID.Split('.');
				SchemaColumn column = null;
				if (rslt.IsSuccess && operative.ProductFamily == table.ProductFamily && asParts.Length == 2 && asParts[0] == table.CommonID)
				{
					column = table.Columns.Values.FirstOrDefault(p_Column => p_Column.CommonID == asParts[1]);
				}

				if (column == null)
				{
					rslt += new Result(this, 2036L, ResultSeverity.Error, operative.ProductFamily + " " + operative.CommonID + " is not a column of " + m_sTableName + ".");
				}
				else
				{
					conditions.Add(column.Name + " = @p" + values.Count);
					values.Add(operative.Value);
				}
			}

			if (rslt.IsSuccess)
			{
				rslt += LoadWhere(Where(conditions), values);
			}

			return rslt;
		}

		private Result LoadWhere(string p_sWhere, List<object> p_Values)
		{
			bool bFound = false;
			Result rslt = RunCommand("SELECT * FROM " + m_sTableName + p_sWhere, p_Values, p_Command =>
			{
				using (SqliteDataReader reader = p_Command.ExecuteReader())
				{
					bFound = reader.Read();
					if (bFound)
					{
						Fill(reader);
					}
				}
			});

			if (rslt.IsSuccess && !bFound)
			{
				rslt += Clear();
				rslt += new Result(this, Result.NoDataFoundCode, ResultSeverity.Information, "No " + m_sTableName + " row was found.");
			}

			return rslt;
		}

		/// <summary>
		/// Sets every column from the reader's row, and the component to loaded.
		/// </summary>
		internal void Fill(SqliteDataReader p_Reader)
		{
			for (int i = 0; i < p_Reader.FieldCount; i++)
			{
				FieldInfo field = DataField(p_Reader.GetName(i));
				if (field != null)
				{
					SetField(field, p_Reader.IsDBNull(i) ? NullValue(field.FieldType) : Convert.ChangeType(p_Reader.GetValue(i), field.FieldType, CultureInfo.InvariantCulture));
				}
			}
			MarkLoaded();
		}

		private static object NullValue(Type p_Type)
		{
			object value = NullDefault.StringDefault;
			if (p_Type == typeof(int))
			{
				value = NullDefault.IntDefault;
			}
			else if (p_Type == typeof(double))
			{
				value = NullDefault.DoubleDefault;
			}
			else if (p_Type == typeof(DateTime))
			{
				value = NullDefault.DateTimeDefault;
			}
			return value;
		}

		/// <summary>
		/// Inserts the component's row. A NULL key column whose schema names a key table takes a new
		/// key from it, set on the component once the row is written.
		/// </summary>
		protected Result AddInternal()
		{
			SchemaTable table = null;
			Result rslt = CheckRequiredAndSchema(ref table);
			Dictionary<string, object> newKeys = new Dictionary<string, object>();

			if (rslt.IsSuccess)
			{
				Stamp(table, "ADDBY", "ADDDTTM");
				foreach (DBRef key in KeyColumns)
				{
					string sRefTable = table.Columns[key.ColumnName].RefTable;
					if (UnderlyingDataStore.IsNull(key.ColumnName) && !string.IsNullOrEmpty(sRefTable))
					{
						rslt += RunCommand("INSERT INTO " + sRefTable + " DEFAULT VALUES; SELECT last_insert_rowid();", new List<object>(), p_Command => newKeys[key.ColumnName] = Convert.ToInt32(p_Command.ExecuteScalar()));
					}
				}
			}

			if (rslt.IsSuccess)
			{
				List<string> columns = table.Columns.Keys.ToList();
				List<object> values = columns.Select(p_sColumn => newKeys.ContainsKey(p_sColumn) ? newKeys[p_sColumn] : ColumnValue(p_sColumn)).ToList();
				rslt += RunCommand("INSERT INTO " + m_sTableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((p_sColumn, p_iIndex) => "@p" + p_iIndex)) + ")", values, p_Command => p_Command.ExecuteNonQuery());
			}

			if (rslt.IsSuccess)
			{
				foreach (KeyValuePair<string, object> newKey in newKeys)
				{
					SetField(DataField(newKey.Key), newKey.Value);
				}
				MarkLoaded();
			}

			return rslt;
		}

		/// <summary>
		/// Writes the columns changed since the last load or write to the component's row.
		/// </summary>
		protected Result UpdateInternal()
		{
			SchemaTable table = null;
			Result rslt = CheckRequiredAndSchema(ref table);

			if (rslt.IsSuccess)
			{
				Stamp(table, "MODBY", "MODDTTM");
				List<string> assignments = new List<string>();
				List<object> values = new List<object>();
				foreach (string sColumn in table.Columns.Keys)
				{
					if (UnderlyingDataStore.IsDirty(sColumn) && !KeyColumns.Exists(p_Key => p_Key.ColumnName == sColumn))
					{
						assignments.Add(sColumn + " = @p" + values.Count);
						values.Add(ColumnValue(sColumn));
					}
				}
				if (assignments.Count > 0)
				{
					rslt += RunCommand("UPDATE " + m_sTableName + " SET " + string.Join(", ", assignments) + KeyWhere(values), values, p_Command => p_Command.ExecuteNonQuery());
				}
			}

			if (rslt.IsSuccess)
			{
				MarkLoaded();
			}

			return rslt;
		}

		/// <summary>
		/// Deletes the component's row; with no such row there is nothing to delete.
		/// </summary>
		protected Result DeleteInternal()
		{
			SchemaTable table = null;
			Result rslt = CheckRequiredAndSchema(ref table);

			if (rslt.IsSuccess)
			{
				List<object> values = new List<object>();
				rslt += RunCommand("DELETE FROM " + m_sTableName + KeyWhere(values), values, p_Command => p_Command.ExecuteNonQuery());
			}

			return rslt;
		}

		private Result CheckRequiredAndSchema(ref SchemaTable p_Table)
		{
			Result rslt = CheckAllRequired();
			if (rslt.IsSuccess)
			{
				rslt += CheckChildrenInDatabase();
			}
			if (rslt.IsSuccess)
			{
				rslt += GetTheSchemaTable(out p_Table);
			}
			return rslt;
		}

		// The component holds its row as loaded or written: nothing is changed since.
		private void MarkLoaded()
		{
			UnderlyingDataStore.ClearDirty();
			IsLoaded = true;
			IsValid = true;
		}

		// Sets the user's name and the time, where the table has those columns.
		private void Stamp(SchemaTable p_Table, string p_sByColumn, string p_sAtColumn)
		{
			if (p_Table.Columns.ContainsKey(p_sByColumn))
			{
				SetField(DataField(p_sByColumn), UserInfo?.UserName ?? NullDefault.StringDefault);
				SetField(DataField(p_sAtColumn), DateTime.Now);
			}
		}

		private object ColumnValue(string p_sColumn)
		{
			return UnderlyingDataStore.IsNull(p_sColumn) ? null : DataField(p_sColumn).GetValue(UnderlyingDataStore);
		}

		private string KeyWhere(List<object> p_Values)
		{
			List<string> conditions = new List<string>();
			foreach (DBRef key in KeyColumns)
			{
				conditions.Add(key.ColumnName + " = @p" + p_Values.Count);
				p_Values.Add(ColumnValue(key.ColumnName));
			}
			return Where(conditions);
		}
	}
}
