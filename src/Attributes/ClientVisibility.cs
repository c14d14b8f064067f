using System;

namespace Welririx.Core.Attributes
{
	/// <summary>
	/// Says whether a member is shown to clients.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ClientVisibility : Attribute
	{
		/// <summary>
		/// The levels of visibility.
		/// </summary>
		public enum VisibilityLevel
		{
			/// <summary>Not shown to clients.</summary>
			Private,
			/// <summary>Shown to clients.</summary>
			Visible
		}

		/// <summary>
		/// Makes the attribute with the Private level.
		/// </summary>
		public ClientVisibility()
		{
		}

		/// <summary>
		/// Makes the attribute with the level given.
		/// </summary>
		public ClientVisibility(VisibilityLevel p_Level)
		{
			Level = p_Level;
		}

		/// <summary>
		/// The member's visibility.
		/// </summary>
		public VisibilityLevel Level { get; set; }
	}
}
