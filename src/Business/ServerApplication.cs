using System;
using System.Collections;
using System.Linq;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	/// <summary>
	/// The entry point through which the rest of the product makes components.
	/// </summary>
	public static class ServerApplication
	{
		private static readonly Hashtable m_htAgencyVariableCache = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// The connection string of the database, set by the caller (for SQLite: "Data Source=file").
		/// </summary>
		public static string ConnectionString { get; set; }

		/// <summary>
		/// Makes the component whose class has the moniker as its full name, for the user given.
		/// </summary>
		/// <param name="p_sMoniker">The class's full name.</param>
		/// <param name="p_UserInfo">Who works with the component.</param>
		/// <returns>The component, or null when no component class has that name.</returns>
		public static ComponentBase NewComponent(string p_sMoniker, UserInfo p_UserInfo)
		{
			ComponentBase component = null;
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(p_Assembly => p_Assembly.GetType(p_sMoniker)).FirstOrDefault(p_Type => p_Type != null);

			if (type != null && !type.IsAbstract && typeof(ComponentBase).IsAssignableFrom(type))
			{
				component = (ComponentBase)Activator.CreateInstance(type);
				component.UserInfo = p_UserInfo;
			}

			return component;
		}

		/// <summary>
		/// Drops the cached agency variables, after they were written.
		/// </summary>
		public static void ClearAgencyVariableCache()
		{
			m_htAgencyVariableCache.Clear();
		}
	}
}
