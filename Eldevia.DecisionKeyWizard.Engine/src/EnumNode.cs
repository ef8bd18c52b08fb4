using System;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// A decision key node.
	/// </summary>
	public class EnumNode<T> where T : struct, Enum
	{
		internal EnumNode(EnumDecisionKey<T> edkOwner, string strIdentifier)
		{
			this.Owner = edkOwner;
			// Creates a node object without registering it with the key; only AddNewNode on the
			// key adds it to the node list.
			this.Internal = new Node(edkOwner.Internal, strIdentifier);
		}

		internal EnumNode(EnumDecisionKey<T> edkOwner, Node no)
		{
			this.Owner = edkOwner;
			this.Internal = no;
		}


		public override string ToString()
		{
			return $"[{this.GetType().Name}] {this.Identifier}";
		}


		/// <summary>
		/// The unique identifier of the node.
		/// </summary>
		public string Identifier => this.Internal.Identifier;

		/// <summary>
		/// The Decision Key that owns this node.
		/// </summary>
		public EnumDecisionKey<T> Owner { get; }

		/// <summary>
		/// The options that this node offers.
		/// </summary>
		public IReadOnlyList<EnumOption<T>> Options => this.Internal.Options.Select(op => EnumOption<T>.FromOption(this, op)).ToList();

		/// <summary>
		/// The nodes that can be reached directly from this node via navigation options.
		/// </summary>
		public IEnumerable<EnumNode<T>> ReferencedNodes => this.Options.OfType<EnumNavigationOption<T>>().Select(enop => enop.TargetNode).Distinct();


		internal void AddOption(EnumOption<T> eop)
		{
			this.Internal.AddOption(eop.Internal);
		}

		internal void RemoveOption(int iId)
		{
			this.Internal.RemoveOption(iId);
		}

		internal void RemoveAllOptions()
		{
			this.Internal.RemoveAllOptions();
		}

		/// <summary>
		/// Gets the option with the specified identifier. Options are identified by the sequential number in which they are added,
		/// starting at 1.
		/// </summary>
		/// <param name="iId">The option ID.</param>
		/// <returns>The option.</returns>
		public EnumOption<T> GetOption(int iId)
		{
			return EnumOption<T>.FromOption(this, this.Internal.GetOption(iId));
		}

		/// <summary>
		/// Adds a new navigation option to this node.
		/// </summary>
		/// <param name="strStatement">The statement to display to the user.</param>
		/// <param name="strTargetNodeIdentifier">The identifier of the target node.</param>
		/// <returns>The new navigation option.</returns>
		public EnumNavigationOption<T> AddNewNavigationOption(string strStatement, string strTargetNodeIdentifier)
		{
			// The id follows the current count; deleting an option renumbers the ones after it, so
			// this id is free.
			int iId = this.Options.Count + 1;
			EnumNavigationOption<T> enop = new EnumNavigationOption<T>(this, iId, strStatement, strTargetNodeIdentifier);
			this.AddOption(enop);
			return enop;
		}

		/// <summary>
		/// Adds a new result option to this node.
		/// </summary>
		/// <param name="strStatement">The statement to display to the user.</param>
		/// <param name="eResultValue">The result.</param>
		/// <returns>The new result option.</returns>
		public EnumResultOption<T> AddNewResultOption(string strStatement, T eResultValue)
		{
			int iId = this.Options.Count + 1;
			EnumResultOption<T> enop = new EnumResultOption<T>(this, iId, strStatement, eResultValue);
			this.AddOption(enop);
			return enop;
		}

		/// <summary>
		/// Deletes the option with the specified identifier. Options are identified by the sequential number in which they are
		/// added, starting at 1.
		/// </summary>
		/// <param name="iId">The ID of the option to delete.</param>
		public void DeleteOption(int iId)
		{
			this.RemoveOption(iId - 1);
		}

		/// <summary>
		/// Removes all options from this node.
		/// </summary>
		public void ClearOptions()
		{
			this.RemoveAllOptions();
		}


		internal Node Internal { get; }
	}
}
