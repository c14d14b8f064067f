using System;
using System.Collections.Generic;
using System.Text;

namespace Welririx.Core
{
	/// <summary>
	/// The severity of one entry of a <see cref="Result"/>.
	/// </summary>
	public enum ResultSeverity
	{
		/// <summary>Tells something and leaves the Result a success (for example no data found).</summary>
		Information,
		/// <summary>A failure: the Result is no longer a success.</summary>
		Error
	}

	/// <summary>
	/// The outcome of a call: no entry means success; each entry holds a code, a severity and a message.
	/// A Result is never changed once made: Add and + give a new one holding the entries of both.
	/// </summary>
	public class Result
	{
		/// <summary>
		/// The code of the entry that a load adds when it finds no row.
		/// </summary>
		internal const long NoDataFoundCode = 100;

		private readonly List<Entry> m_Entries = new List<Entry>();

		private class Entry
		{
			public object Source;
			public long Code;
			public ResultSeverity Severity;
			public string Message;
		}

		private Result()
		{
		}

		/// <summary>
		/// Makes a Result with one entry.
		/// </summary>
		/// <param name="p_Source">The object that gives the entry.</param>
		/// <param name="p_lCode">The code of the entry.</param>
		/// <param name="p_Severity">Its severity.</param>
		/// <param name="p_sMessage">Its message.</param>
		public Result(object p_Source, long p_lCode, ResultSeverity p_Severity, string p_sMessage)
		{
			m_Entries.Add(new Entry { Source = p_Source, Code = p_lCode, Severity = p_Severity, Message = p_sMessage });
		}

		/// <summary>
		/// Makes a Result with one entry and no source.
		/// </summary>
		public Result(long p_lCode, ResultSeverity p_Severity, string p_sMessage) : this(null, p_lCode, p_Severity, p_sMessage)
		{
		}

		/// <summary>
		/// Makes a Result with one entry whose message is the exception's.
		/// </summary>
		public Result(long p_lCode, ResultSeverity p_Severity, Exception p_Exception) : this(null, p_lCode, p_Severity, p_Exception.Message)
		{
		}

		/// <summary>
		/// A Result with no entry.
		/// </summary>
		public static Result Success
		{
			get
			{
				return new Result();
			}
		}

		/// <summary>
		/// True while no entry is an Error.
		/// </summary>
		public bool IsSuccess
		{
			get
			{
				return !m_Entries.Exists(p_Entry => p_Entry.Severity == ResultSeverity.Error);
			}
		}

		/// <summary>
		/// True when a load found no row; that alone leaves the Result a success.
		/// </summary>
		public bool IsNoDataFound
		{
			get
			{
				return m_Entries.Exists(p_Entry => p_Entry.Code == NoDataFoundCode);
			}
		}

		/// <summary>
		/// Gives a new Result holding the entries of this one and then those of p_Other.
		/// </summary>
		/// <param name="p_Other">The Result to join to this one.</param>
		/// <returns>The two combined.</returns>
		public Result Add(Result p_Other)
		{
			Result rslt = new Result();
			rslt.m_Entries.AddRange(m_Entries);
			if (p_Other != null)
			{
				rslt.m_Entries.AddRange(p_Other.m_Entries);
			}
			return rslt;
		}

		/// <summary>
		/// Gives the two Results combined, as <see cref="Add"/> does.
		/// </summary>
		public static Result operator +(Result p_First, Result p_Second)
		{
			return (p_First ?? Success).Add(p_Second);
		}

		/// <summary>
		/// Lists each entry as "code Severity: message", a line each, or "Success" when there is none.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sbText = new StringBuilder();
			foreach (Entry entry in m_Entries)
			{
				sbText.AppendLine(entry.Code + " " + entry.Severity + ": " + entry.Message);
			}
			return m_Entries.Count == 0 ? "Success" : sbText.ToString().TrimEnd();
		}
	}
}
