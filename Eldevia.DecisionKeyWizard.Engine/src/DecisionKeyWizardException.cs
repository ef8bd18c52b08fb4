using System;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// An exception that can occur during the execution of Decision Key Wizard functions.
	/// </summary>
	public class DecisionKeyWizardException : Exception
	{
		/// <summary>
		/// Constructors are internal so only the engine raises this type.
		/// </summary>
		internal DecisionKeyWizardException(string strMessage) : base(strMessage)
		{
		}

		internal DecisionKeyWizardException(string strMessage, Exception exInner) : base(strMessage, exInner)
		{
		}
	}
}
