using System;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// An option that points to another node.
	/// </summary>
	public class EnumNavigationOption<T> : EnumOption<T> where T : struct, Enum
	{
		/// <summary>
		/// Creates and wraps a new untyped option; the caller still has to add it to the node.
		/// </summary>
		internal EnumNavigationOption(EnumNode<T> enoOwner, int iId, string strStatement, string strTargetNodeIdentifier)
				: base(enoOwner, new NavigationOption(enoOwner.Internal, iId, strStatement, strTargetNodeIdentifier))
		{
		}

		internal EnumNavigationOption(EnumNode<T> enoOwner, NavigationOption nop) : base(enoOwner, nop)
		{
		}


		public override string ToString()
		{
			return $"[{this.GetType().Name}] {this.Id}: {this.TargetNodeIdentifier}";
		}


		/// <summary>
		/// The identifier of the next node this option navigates to.
		/// </summary>
		public string TargetNodeIdentifier => this.Internal.TargetText;

		/// <summary>
		/// The next node this option navigates to.
		/// </summary>
		public EnumNode<T> TargetNode => this.Owner.Owner.Nodes[this.TargetNodeIdentifier];
	}
}
