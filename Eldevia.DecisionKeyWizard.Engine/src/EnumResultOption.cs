/*
 * Wraps a ResultOption and exposes its target text as an enum value of T.
 */
using System;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// An option that points to a result.
	/// </summary>
	public class EnumResultOption<T> : EnumOption<T> where T : struct, Enum
	{
		/// <summary>
		/// Stores the enum name from ToString as the target text.
		/// </summary>
		internal EnumResultOption(EnumNode<T> enoOwner, int iId, string strStatement, T eResultValue)
				: base(enoOwner, new ResultOption(enoOwner.Internal, iId, strStatement, eResultValue.ToString()))
		{
			this.ResultValue = eResultValue;
		}

		internal EnumResultOption(EnumNode<T> enoOwner, ResultOption rop) : base(enoOwner, rop)
		{
			// Parses the text back; an empty target gives null and an undefined name throws.
			this.ResultValue = EnumDecisionKey<T>.GetEnumFromText(rop.TargetText);
		}


		public override string ToString()
		{
			return $"[{this.GetType().Name}] {this.Id}: {this.ResultValue}";
		}


		/// <summary>
		/// The result.
		/// </summary>
		public T? ResultValue { get; }
	}
}
