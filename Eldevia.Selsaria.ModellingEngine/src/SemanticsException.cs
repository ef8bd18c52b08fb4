using System;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a semantic exception.
	/// </summary>
	public class SemanticsException: ModellingEngineException
	{
		#region Public constructors

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		/// <param name="strMessage">
		/// The message of the exception.
		/// </param>
		public SemanticsException(string strMessage): base(strMessage)
		{
		}

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		/// <param name="strMessage">
		/// The message of the exception.
		/// </param>
		/// <param name="exInner">
		/// The previously thrown inner exception.
		/// </param>
		public SemanticsException(string strMessage, Exception exInner): base(strMessage, exInner)
		{
		}

		#endregion
	}
}
