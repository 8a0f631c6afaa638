using System;
using System.Collections.Generic;

namespace Welririx.Core
{
	/// <summary>
	/// How grave one entry of a <c>Result</c> is. Only Error and Critical make a result fail.
	/// </summary>
	public enum ResultSeverity
	{
		Success,
		Error,
		Warning,
		Critical,
		Deferred
	}

	/// <summary>
	/// The outcome of a call: a list of entries (code, severity, description).
	/// A result made from one entry is that entry; <c>Add</c> and <c>+</c> make a new result
	/// that holds the entries of both, leaving out plain success entries.
	/// </summary>
	[Serializable]
	public class Result
	{
		#region Constants

		private const long RESULT_NODATAFOUND = 100;

		#endregion

		private readonly List<Result> m_Entries;

		#region Constructors

		public Result(long code, ResultSeverity severity, string message)
		{
			Code = code;
			Severity = severity;
			Description = message;
			m_Entries = new List<Result> { this };
		}

		public Result(long code, ResultSeverity severity, Exception exception)
			: this(code, severity, exception.Message)
		{
		}

		private Result(List<Result> entries)
		{
			m_Entries = entries;
			Code = entries[0].Code;
			Severity = entries[0].Severity;
			Description = entries[0].Description;
		}

		#endregion

		#region Properties

		public static Result Success
		{
			get { return new Result(0, ResultSeverity.Success, ""); }
		}

		public static Result NoDataFound
		{
			get { return new Result(RESULT_NODATAFOUND, ResultSeverity.Warning, "No data found."); }
		}

		/// <summary>The code of the first entry.</summary>
		public long Code { get; private set; }

		/// <summary>The severity of the first entry.</summary>
		public ResultSeverity Severity { get; private set; }

		/// <summary>The description of the first entry.</summary>
		public string Description { get; private set; }

		public int Count
		{
			get { return m_Entries.Count; }
		}

		public Result this[int index]
		{
			get { return m_Entries[index]; }
		}

		public bool IsSuccess
		{
			get { return m_Entries.TrueForAll(entry => entry.Severity != ResultSeverity.Error && entry.Severity != ResultSeverity.Critical); }
		}

		public bool IsNoDataFound
		{
			get { return m_Entries.Exists(entry => entry.Code == RESULT_NODATAFOUND); }
		}

		#endregion

		#region Methods

		public Result Add(Result other)
		{
			List<Result> entries = m_Entries.FindAll(entry => entry.Severity != ResultSeverity.Success);
			if (other != null)
			{
				entries.AddRange(other.m_Entries.FindAll(entry => entry.Severity != ResultSeverity.Success));
			}
			return entries.Count == 0 ? Success : new Result(entries);
		}

		public static Result operator +(Result first, Result second)
		{
			return first == null ? second : first.Add(second);
		}

		public override string ToString()
		{
			List<string> lines = m_Entries.ConvertAll(entry => entry.Severity + " " + entry.Code + ": " + entry.Description);
			return string.Join(Environment.NewLine, lines);
		}

		#endregion
	}
}
