using System;

namespace Welririx.Core.Business
{
	/// <summary>
	/// The store of a component's column values, with a null and a dirty flag for each column.
	/// </summary>
	public interface IComponentData
	{
		/// <summary>Marks the column changed since the last load or write.</summary>
		void SetDirty(string p_sName);
		/// <summary>Whether the column changed since the last load or write.</summary>
		bool IsDirty(string p_sName);
		/// <summary>Marks every column unchanged, after a load or a write.</summary>
		void ClearDirty();
		/// <summary>Marks the column NULL.</summary>
		void SetNull(string p_sName);
		/// <summary>Marks the column not NULL.</summary>
		void SetNotNull(string p_sName);
		/// <summary>Whether the column is NULL; a column that nothing has set is.</summary>
		bool IsNull(string p_sName);
	}

	/// <summary>
	/// The base of the generated data classes, whose public fields are named after their columns.
	/// </summary>
	/// <typeparam name="T">The data class itself.</typeparam>
	public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
	{
		private readonly bool[] m_abNull;
		private readonly bool[] m_abDirty;

		/// <summary>
		/// Makes the flags of p_iColumnCount columns, each NULL and unchanged.
		/// </summary>
		protected ComponentData(int p_iColumnCount)
		{
			m_abNull = new bool[p_iColumnCount];
			m_abDirty = new bool[p_iColumnCount];
			Array.Fill(m_abNull, true);
		}

		/// <summary>
		/// Gives the index of the column, or -1 for a name that is not a column.
		/// </summary>
		public abstract int GetColumnIndex(string name);

		/// <summary>
		/// Copies every column of one instance into another.
		/// </summary>
		protected abstract void Copy(T from, T to);

		/// <summary>Marks the column changed since the last load or write.</summary>
		public void SetDirty(string p_sName)
		{
			SetFlag(m_abDirty, p_sName, true);
		}

		/// <summary>Whether the column changed since the last load or write.</summary>
		public bool IsDirty(string p_sName)
		{
			int iIndex = GetColumnIndex(p_sName);
			return iIndex >= 0 && m_abDirty[iIndex];
		}

		/// <summary>Marks every column unchanged.</summary>
		public void ClearDirty()
		{
			Array.Clear(m_abDirty);
		}

		/// <summary>Marks the column NULL.</summary>
		public void SetNull(string p_sName)
		{
			SetFlag(m_abNull, p_sName, true);
		}

		/// <summary>Marks the column not NULL.</summary>
		public void SetNotNull(string p_sName)
		{
			SetFlag(m_abNull, p_sName, false);
		}

		/// <summary>Whether the column is NULL; a name that is not a column is.</summary>
		public bool IsNull(string p_sName)
		{
			int iIndex = GetColumnIndex(p_sName);
			return iIndex < 0 || m_abNull[iIndex];
		}

		private void SetFlag(bool[] p_abFlags, string p_sName, bool p_bValue)
		{
			int iIndex = GetColumnIndex(p_sName);
			if (iIndex >= 0)
			{
				p_abFlags[iIndex] = p_bValue;
			}
		}
	}
}
