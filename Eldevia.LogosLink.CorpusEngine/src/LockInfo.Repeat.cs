using System;

namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// Contains locking information about a corpus.
	/// </summary>
	public record LockInfo
	{
		#region Construction

		/// <summary>
		/// Assigns the values unchanged, with no validation; null strings are kept as given.
		/// </summary>
		internal LockInfo(string strIdentifier, string strUserName, string strComputerName, DateTime dtStart, AccessMode acm)
		{
			Identifier = strIdentifier;
			UserName = strUserName;
			ComputerName = strComputerName;
			StartTime = dtStart;
			AccessMode = acm;
		}

		/// <summary>
		/// Copies every field of the base lock except the access mode, which is replaced, so the
		/// identity and start time of the lock are kept.
		/// </summary>
		internal LockInfo(LockInfo liBase, AccessMode acm) : this(liBase.Identifier, liBase.UserName, liBase.ComputerName,
			liBase.StartTime, acm) { }

		#endregion
		#region Properties

		/// <summary>The identifier of the lock</summary>
		public string Identifier { get; }
		/// <summary>The name of the user that locks the corpus, as specified at login</summary>
		public string UserName { get; }
		/// <summary>The name of the computer where the corpus is locked</summary>
		public string ComputerName { get; }
		/// <summary>The point in time, when the corpus was locked at first</summary>
		public DateTime StartTime { get; }
		/// <summary>The access mode</summary>
		public AccessMode AccessMode { get; }

		#endregion
		#region Behavior

		public override string ToString()
		{
			// StartTime is written in round-trip "O" format, for example
			// 2020-01-02T03:04:05.0000000.
			return $"{Identifier} {UserName}@{ComputerName} since {StartTime:O} for {AccessMode}";
		}

		#endregion
	}
}
