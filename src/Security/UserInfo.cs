namespace Welririx.Core.Security
{
	/// <summary>
	/// Who is working: handed to ServerApplication.NewComponent and held by each component.
	/// </summary>
	public class UserInfo
	{
		/// <summary>
		/// Makes the UserInfo of one user.
		/// </summary>
		/// <param name="p_sUserName">The user's name, written to ADDBY and MODBY.</param>
		public UserInfo(string p_sUserName)
		{
			UserName = p_sUserName;
		}

		/// <summary>
		/// The user's name.
		/// </summary>
		public string UserName { get; }
	}
}
