using System;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for an exception indicating persistence problems.
	/// </summary>
	public class PersistenceException : Exception
	{
		/// <summary>
		/// Initialises an instance. Used for exceptions that are not derived from other exceptions.
		/// </summary>
		/// <param name="strMessage">The string describing the persistence problem.</param>
		public PersistenceException(string strMessage) : base(strMessage)
		{ }

		/// <summary>
		/// Initialises an instance with an inner exception contained.
		/// </summary>
		/// <param name="strMessage">The string describing the persistence problem.</param>
		/// <param name="exInner">An optional inner exception to accompany the new exception.</param>
		public PersistenceException(string strMessage, Exception exInner) : base(strMessage, exInner)
		{ }
	}
}
