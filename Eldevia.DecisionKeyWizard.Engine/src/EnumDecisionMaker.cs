using System;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// Helps walking through a decision process.
	/// </summary>
	public class EnumDecisionMaker<T> where T : struct, Enum
	{
		/// <summary>
		/// Creates a decision maker for the specified decision key.
		/// </summary>
		/// <param name="edk">The decision key.</param>
		/// <returns>The decision maker.</returns>
		public static EnumDecisionMaker<T> Create(EnumDecisionKey<T> edk)
		{
			return new EnumDecisionMaker<T>(edk, null, null);
		}

		/// <summary>
		/// Creates a decision maker for the specified decision key and starting node.
		/// </summary>
		/// <param name="edk">The decision key.</param>
		/// <param name="noInitial">The starting node.</param>
		/// <returns>The decision maker.</returns>
		public static EnumDecisionMaker<T> Create(EnumDecisionKey<T> edk, EnumNode<T>? noInitial)
		{
			return new EnumDecisionMaker<T>(edk, noInitial, null);
		}

		/// <summary>
		/// Create a decision maker for the specified decision key and resulting value.
		/// </summary>
		/// <param name="edk">The decision key.</param>
		/// <param name="eResult">The resulting value.</param>
		/// <returns>The decision maker.</returns>
		public static EnumDecisionMaker<T> Create(EnumDecisionKey<T> edk, T? eResult)
		{
			return new EnumDecisionMaker<T>(edk, null, eResult);
		}


		/// <summary>
		/// A start node takes precedence over a result, as in the untyped decision maker.
		/// </summary>
		private EnumDecisionMaker(EnumDecisionKey<T> edk, EnumNode<T>? noInitial, T? eResult)
		{
			if (noInitial != null)
			{
				this.Internal = DecisionMaker.Create(edk.Internal, noInitial.Internal);
			}
			else if (eResult.HasValue)
			{
				// The enum name is used as result text, matching how typed result options store
				// their values.
				this.Internal = DecisionMaker.Create(edk.Internal, eResult.ToString());
			}
			else
			{
				this.Internal = DecisionMaker.Create(edk.Internal);
			}

			this.DecisionKey = edk;
		}


		/// <summary>
		/// The result, if it has been reached; otherwise <c>null</c>.
		/// </summary>
		public T? Result => EnumDecisionKey<T>.GetEnumFromText(this.Internal.Result);

		/// <summary>
		/// The underlying Decision Key. Changes to the Decision Key will be reflected immediately in the Decision Maker.
		/// </summary>
		public EnumDecisionKey<T> DecisionKey { get; }

		/// <summary>
		/// The path of options that has been taken to reach the current position. This is not guaranteed to still match the
		/// underlying Decision Key if it has been changed since.
		/// </summary>
		public Stack<EnumOption<T>> DecisionPath => new Stack<EnumOption<T>>(this.Internal.DecisionPath.Select(op => EnumOption<T>.FromOption(new EnumNode<T>(this.DecisionKey, op.Owner), op)));

		/// <summary>
		/// The current node. May be <c>null</c> if a result has been reached.
		/// </summary>
		public EnumNode<T>? CurrentNode => (this.Internal.CurrentNode != null ? new EnumNode<T>(this.DecisionKey, this.Internal.CurrentNode) : null);


		/// <summary>
		/// Selects an option from the current node.
		/// </summary>
		/// <param name="iId">The option ID to select.</param>
		public void SelectOption(int iId)
		{
			this.Internal.SelectOption(iId);
		}

		/// <summary>
		/// Goes back to the root node and clears the current result, if any.
		/// </summary>
		public void Restart()
		{
			this.Internal.Restart();
		}

		/// <summary>
		/// Goes back to the last node and clears the current result, if any.
		/// </summary>
		public void StepBack()
		{
			this.Internal.StepBack();
		}


		internal DecisionMaker Internal { get; }
	}
}
