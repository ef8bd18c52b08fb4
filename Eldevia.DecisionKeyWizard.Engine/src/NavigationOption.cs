namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// An option that points to another node.
	/// </summary>
	public class NavigationOption : Option
	{
		internal NavigationOption(Node noOwner, int iId, string strStatement, string strTargetNodeIdentifier)
				: base(noOwner, iId, strStatement, strTargetNodeIdentifier)
		{
		}


		/// <summary>
		/// The next node this option navigates to.
		/// </summary>
		public Node TargetNode => this.Owner.Owner.Nodes[this.TargetText];
	}
}
