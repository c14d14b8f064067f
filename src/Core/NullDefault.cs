using System;

namespace Welririx.Core
{
	/// <summary>
	/// The values that stand for NULL in the business objects' fields.
	/// </summary>
	public static class NullDefault
	{
		/// <summary>NULL for an Int32; not above zero, so it is never a key.</summary>
		public const int IntDefault = int.MinValue;

		/// <summary>NULL for a String.</summary>
		public const string StringDefault = "";

		/// <summary>NULL for a Double.</summary>
		public const double DoubleDefault = double.MinValue;

		/// <summary>NULL for a DateTime.</summary>
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}
}
