using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;

namespace Welririx.Core.Business
{
	/// <summary>
	/// A collection of the components of one table. The columns set on the collection itself narrow
	/// what Load gives to the rows that hold those values.
	/// </summary>
	public abstract class ComponentCollection : ComponentBase, IEnumerable
	{
		private readonly ArrayList m_alChildren = new ArrayList();

		/// <summary>
		/// Makes an empty collection.
		/// </summary>
		protected ComponentCollection() : base()
		{
		}

		/// <summary>
		/// Makes a collection while it is deserialized.
		/// </summary>
		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// The moniker of the children, for ServerApplication.NewComponent.
		/// </summary>
		protected abstract string ChildMoniker { get; }

		/// <summary>
		/// The number of children.
		/// </summary>
		public int Count
		{
			get
			{
				return m_alChildren.Count;
			}
		}

		/// <summary>
		/// Marks every column of the collection NULL, so that none narrows the load.
		/// </summary>
		public override void SetDefaultValues()
		{
			foreach (FieldInfo field in UnderlyingDataStore.GetType().GetFields())
			{
				UnderlyingDataStore.SetNull(field.Name);
			}
		}

		/// <summary>
		/// Adds a child to the collection.
		/// </summary>
		/// <param name="p_Child">The child.</param>
		public Result Add(object p_Child)
		{
			Result rslt = Result.Success;
			m_alChildren.Add(p_Child);
			if (p_Child is ComponentBase child)
			{
				child.Parent = this;
			}
			return rslt;
		}

		/// <summary>
		/// Loads as children, each made by ServerApplication.NewComponent and already loaded, every
		/// row that holds the values of the columns set on the collection.
		/// </summary>
		public Result Load()
		{
			List<string> conditions = new List<string>();
			List<object> values = new List<object>();

			m_alChildren.Clear();
			foreach (FieldInfo field in UnderlyingDataStore.GetType().GetFields())
			{
				if (!UnderlyingDataStore.IsNull(field.Name))
				{
					conditions.Add(field.Name + " = @p" + values.Count);
					values.Add(field.GetValue(UnderlyingDataStore));
				}
			}

			Result rslt = RunCommand("SELECT * FROM " + m_sTableName + Where(conditions), values, p_Command =>
			{
				using (SqliteDataReader reader = p_Command.ExecuteReader())
				{
					while (reader.Read())
					{
						Component child = ServerApplication.NewComponent(ChildMoniker, UserInfo) as Component;
						child.Fill(reader);
						Add(child);
					}
				}
			});
			IsLoaded = rslt.IsSuccess;

			return rslt;
		}

		/// <summary>
		/// Gives the children one by one.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_alChildren.GetEnumerator();
		}
	}
}
