using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	/// <summary>
	/// What a Component and a ComponentCollection share: the table, the data store reached by column
	/// name, and the database work, run inside the transaction open on this thread.
	/// </summary>
	public abstract class ComponentBase : INotifyPropertyChanged
	{
		private static readonly Dictionary<string, string> m_LocalStrings = new Dictionary<string, string>
		{
			{ "Component_ErrorRequired", "{0} is required for {1}." },
			{ "Component_ErrorInvalidValue", "{0} takes a {1}; '{2}' is not one." }
		};

		// The transaction open on this thread: every component that reads or writes while it is open
		// takes part in it, and only the outermost Commit writes.
		[ThreadStatic] private static SqliteConnection m_Connection;
		[ThreadStatic] private static SqliteTransaction m_Transaction;
		[ThreadStatic] private static int m_iTransactionDepth;
		[ThreadStatic] private static bool m_bRolledBack;

		/// <summary>
		/// The name of the component's table.
		/// </summary>
		protected string m_sTableName;

		/// <summary>
		/// Makes a component.
		/// </summary>
		protected ComponentBase()
		{
		}

		/// <summary>
		/// Makes a component while it is deserialized.
		/// </summary>
		protected ComponentBase(SerializationInfo info, StreamingContext context) : this()
		{
		}

		/// <summary>
		/// Raised when a column's value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>The key columns.</summary>
		protected List<DBRef> KeyColumns { get; } = new List<DBRef>();

		/// <summary>The columns that identify a row to a person.</summary>
		protected List<DBRef> IDColumns { get; } = new List<DBRef>();

		/// <summary>Who is working with the component.</summary>
		public UserInfo UserInfo { get; set; }

		/// <summary>False once a value changes, until the component is next loaded or written.</summary>
		public bool IsValid { get; set; }

		/// <summary>True once the component holds its row.</summary>
		public bool IsLoaded { get; set; }

		/// <summary>The collection that holds the component, if any.</summary>
		internal ComponentBase Parent { get; set; }

		/// <summary>The licence code of the component: empty for a Core solution.</summary>
		public virtual string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>The store of the column values, whose public fields are named after the columns.</summary>
		public virtual IComponentData UnderlyingDataStore
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Gives the value of a column.
		/// </summary>
		/// <param name="name">The column's name.</param>
		/// <returns>The value, or null when there is no such column.</returns>
		public virtual object GetDataValue(string name)
		{
			FieldInfo field = DataField(name);
			return field == null ? null : field.GetValue(UnderlyingDataStore);
		}

		/// <summary>
		/// Sets the value of a column.
		/// </summary>
		/// <param name="name">The column's name.</param>
		/// <param name="value">A value of the column's type.</param>
		/// <returns>Success, or error 28011 for a value of another type or a name that is no column.</returns>
		public virtual Result SetDataValue(string name, object value)
		{
			Result rslt = Result.Success;
			FieldInfo field = DataField(name);

			if (field != null && field.FieldType.IsInstanceOfType(value))
			{
				SetField(field, value);
				InternalOnPropertyChanged(field.Name, value);
			}
			else
			{
				rslt = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, field == null ? "column" : field.FieldType.FullName, Convert.ToString(value)));
			}

			return rslt;
		}

		/// <summary>
		/// Marks NULL each column whose value stands for NULL, and the others not NULL.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			foreach (FieldInfo field in UnderlyingDataStore.GetType().GetFields())
			{
				MarkNull(field.Name, field.GetValue(UnderlyingDataStore));
			}
		}

		/// <summary>
		/// Gives the schema of the component's table.
		/// </summary>
		protected virtual Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return Result.Success;
		}

		/// <summary>
		/// Whether the value stands for NULL: null, DBNull or one of the <see cref="NullDefault"/> values.
		/// </summary>
		public static bool IsEmptyValue(object value)
		{
			return value == null || value is DBNull
				|| (value is string sValue && sValue == NullDefault.StringDefault)
				|| (value is int iValue && iValue == NullDefault.IntDefault)
				|| (value is double dValue && dValue == NullDefault.DoubleDefault)
				|| (value is DateTime dtValue && dtValue == NullDefault.DateTimeDefault);
		}

		/// <summary>
		/// Tells the collection that holds the component that its contents changed.
		/// </summary>
		protected void NotifyParent()
		{
			if (Parent != null)
			{
				Parent.IsValid = false;
			}
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> for a column.
		/// </summary>
		protected void InternalOnPropertyChanged(string p_sName, object p_Value)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p_sName));
		}

		/// <summary>
		/// Gives the text of a message, filled with its arguments.
		/// </summary>
		/// <param name="p_sKey">Component_ErrorRequired or Component_ErrorInvalidValue.</param>
		/// <param name="p_Args">The values put into the text.</param>
		protected string LoadLocalString(string p_sKey, params object[] p_Args)
		{
			string sText;
			return m_LocalStrings.TryGetValue(p_sKey, out sText) ? string.Format(CultureInfo.InvariantCulture, sText, p_Args) : p_sKey;
		}

		/// <summary>
		/// Begins a transaction, or one more level of the transaction open on this thread.
		/// </summary>
		/// <param name="p_sModuleName">The caller's name, for the error message.</param>
		public Result BeginTransaction(string p_sModuleName)
		{
			Result rslt = Result.Success;

			try
			{
				if (m_iTransactionDepth == 0)
				{
					m_Connection = OpenConnection();
					m_Transaction = m_Connection.BeginTransaction();
					m_bRolledBack = false;
				}
				m_iTransactionDepth++;
			}
			catch (Exception ex)
			{
				EndTransaction();
				rslt += new Result(this, 2034L, ResultSeverity.Error, p_sModuleName + ": " + ex.Message);
			}

			return rslt;
		}

		/// <summary>
		/// Ends one level of the transaction; the outermost writes all, unless a level rolled back.
		/// </summary>
		/// <param name="p_sModuleName">The caller's name, for the error message.</param>
		public Result CommitTransaction(string p_sModuleName)
		{
			Result rslt = Result.Success;

			if (m_iTransactionDepth > 0 && --m_iTransactionDepth == 0)
			{
				try
				{
					if (m_bRolledBack)
					{
						m_Transaction.Rollback();
						rslt += new Result(this, 2035L, ResultSeverity.Error, p_sModuleName + ": the transaction was rolled back.");
					}
					else
					{
						m_Transaction.Commit();
					}
				}
				catch (Exception ex)
				{
					rslt += new Result(this, 2035L, ResultSeverity.Error, p_sModuleName + ": " + ex.Message);
				}
				finally
				{
					EndTransaction();
				}
			}

			return rslt;
		}

		/// <summary>
		/// Undoes all that the transaction wrote, at any level. What runs in it until its outermost
		/// level ends is undone too; with no transaction open it does nothing.
		/// </summary>
		/// <param name="p_sModuleName">The caller's name.</param>
		public Result RollBackTransaction(string p_sModuleName)
		{
			Result rslt = Result.Success;

			if (m_iTransactionDepth > 0)
			{
				m_Transaction.Rollback();
				m_bRolledBack = true;
				if (--m_iTransactionDepth == 0)
				{
					EndTransaction();
				}
				else
				{
					m_Transaction.Dispose();
					m_Transaction = m_Connection.BeginTransaction();
				}
			}

			return rslt;
		}

		private static void EndTransaction()
		{
			m_Transaction?.Dispose();
			m_Connection?.Dispose();
			m_Transaction = null;
			m_Connection = null;
			m_iTransactionDepth = 0;
		}

		private static SqliteConnection OpenConnection()
		{
			SqliteConnection conn = new SqliteConnection(ServerApplication.ConnectionString);
			conn.Open();
			return conn;
		}

		/// <summary>
		/// Runs one SQL command whose values are the parameters @p0, @p1, and so on, inside the
		/// transaction open on this thread, else on a connection of its own.
		/// </summary>
		/// <param name="p_sSql">The command.</param>
		/// <param name="p_Values">The parameters' values; null stands for NULL.</param>
		/// <param name="p_Run">What is done with the command.</param>
		/// <returns>Success, or error 2030 with the database's message.</returns>
		internal Result RunCommand(string p_sSql, List<object> p_Values, Action<SqliteCommand> p_Run)
		{
			Result rslt = Result.Success;
			SqliteConnection conn = m_Connection;

			try
			{
				conn = conn ?? OpenConnection();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = p_sSql;
					cmd.Transaction = m_Transaction;
					for (int i = 0; i < p_Values.Count; i++)
					{
						cmd.Parameters.AddWithValue("@p" + i, p_Values[i] ?? DBNull.Value);
					}
					p_Run(cmd);
				}
			}
			catch (Exception ex)
			{
				rslt += new Result(2030L, ResultSeverity.Error, ex);
			}
			finally
			{
				if (conn != m_Connection)
				{
					conn?.Dispose();
				}
			}

			return rslt;
		}

		/// <summary>
		/// Gives " WHERE a AND b …", or nothing when there is no condition.
		/// </summary>
		internal static string Where(List<string> p_Conditions)
		{
			return p_Conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", p_Conditions);
		}

		/// <summary>
		/// Gives the data store's field of a column, or null.
		/// </summary>
		internal FieldInfo DataField(string p_sName)
		{
			return UnderlyingDataStore?.GetType().GetField(p_sName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		}

		/// <summary>
		/// Sets a column's field, marks it changed when the value differs and NULL when the value stands for NULL.
		/// </summary>
		internal void SetField(FieldInfo p_Field, object p_Value)
		{
			if (!Equals(p_Field.GetValue(UnderlyingDataStore), p_Value))
			{
				UnderlyingDataStore.SetDirty(p_Field.Name);
			}
			p_Field.SetValue(UnderlyingDataStore, p_Value);
			MarkNull(p_Field.Name, p_Value);
		}

		// Marks the column NULL when its value stands for NULL, else not NULL.
		private void MarkNull(string p_sName, object p_Value)
		{
			if (IsEmptyValue(p_Value))
			{
				UnderlyingDataStore.SetNull(p_sName);
			}
			else
			{
				UnderlyingDataStore.SetNotNull(p_sName);
			}
		}
	}
}
