using System;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// Helps walking through a decision process.
	/// </summary>
	public class DecisionMaker
	{
		/// <summary>
		/// Creates a decision maker for the specified decision key.
		/// </summary>
		/// <param name="dk">The Decision Key.</param>
		/// <returns>The decision maker.</returns>
		public static DecisionMaker Create(DecisionKey dk)
		{
			return new DecisionMaker(dk, null, null);
		}

		/// <summary>
		/// Creates a decision maker for the specified decision key and starting node.
		/// </summary>
		/// <param name="dk">The Decision Key.</param>
		/// <param name="noInitial">The starting node.</param>
		/// <returns>The decision maker.</returns>
		public static DecisionMaker Create(DecisionKey dk, Node? noInitial)
		{
			return new DecisionMaker(dk, noInitial, null);
		}

		/// <summary>
		/// Create a decision maker for the specified decision key and resulting value.
		/// </summary>
		/// <param name="dk">The Decision Key.</param>
		/// <param name="strResult">The resulting value.</param>
		/// <returns>The decision maker.</returns>
		public static DecisionMaker Create(DecisionKey dk, string? strResult)
		{
			return new DecisionMaker(dk, null, strResult);
		}


		/// <summary>
		/// Refuses invalid keys up front, so the walk can index nodes by identifier without further
		/// checks.
		/// </summary>
		private DecisionMaker(DecisionKey dk, Node? noInitial, string? strResult)
		{
			string? strValidate = dk.Validate();
			if (strValidate != null)
			{
				throw new DecisionKeyWizardException("Invalid decision key: " + strValidate);
			}

			this.DecisionKey = dk;
			this.CurrentNode = this.DecisionKey.RootNode;
			this.Result = null;

			// When both a start node and a result are given, the node takes precedence; the public
			// factories pass at most one.
			if (noInitial != null)
			{
				this.SetStateForNode(noInitial);
			}
			else if (strResult != null)
			{
				this.SetStateForResult(strResult);
			}
		}


		/// <summary>
		/// The result, if it has been reached; otherwise <c>null</c>.
		/// </summary>
		public string? Result { get; private set; }

		/// <summary>
		/// The underlying Decision Key. Changes to the Decision Key will be reflected immediately in the Decision Maker.
		/// </summary>
		public DecisionKey DecisionKey { get; }

		/// <summary>
		/// The path of options that has been taken to reach the current position. This is not guaranteed to still match the
		/// underlying Decision Key if it has been changed since.
		/// </summary>
		public Stack<Option> DecisionPath { get; } = new Stack<Option>();

		/// <summary>
		/// The current node. May be <c>null</c> if a result has been reached.
		/// </summary>
		public Node? CurrentNode { get; private set; }


		/// <summary>
		/// Selects an option from the current node.
		/// </summary>
		/// <param name="iId">The option ID to select.</param>
		public void SelectOption(int iId)
		{
			if (this.CurrentNode == null)
			{
				throw new DecisionKeyWizardException("There is no current node.");
			}
			// Option ids run from 1 to the option count, assuming ids stay sequential after
			// deletions.
			if (iId < 1 || iId > this.CurrentNode.Options.Count)
			{
				throw new DecisionKeyWizardException($"The id to select must be between 1 and {this.CurrentNode.Options.Count}.");
			}

			// advance state
			Option op = this.CurrentNode.GetOption(iId);
			this.DecisionPath.Push(op);
			switch (op)
			{
				case NavigationOption nop:
					this.CurrentNode = nop.TargetNode;
					break;
				case ResultOption rop:
					this.CurrentNode = null;
					// For result options TargetText holds the result value.
					this.Result = rop.TargetText;
					break;
				default:
					throw new InvalidOperationException($"Unknown option type: '{op.GetType().Name}'.");
			}
		}

		/// <summary>
		/// Goes back to the root node and clears the current result, if any.
		/// </summary>
		public void Restart()
		{
			this.DecisionPath.Clear();
			this.CurrentNode = this.DecisionKey.RootNode;
			this.Result = null;
		}

		/// <summary>
		/// Goes back to the last node and clears the current result, if any.
		/// </summary>
		public void StepBack()
		{
			if (this.DecisionPath.Count == 0)
			{
				throw new DecisionKeyWizardException("There are no previous nodes.");
			}

			// advance state
			Option op = this.DecisionPath.Pop();
			// Stepping back returns to the node that owned the popped option, which also undoes a
			// reached result.
			this.CurrentNode = op.Owner;
			this.Result = null;
		}


		/// <summary>
		/// Rebuilds a path from root to noFinal by repeatedly taking the first node that references
		/// the current one, so with several parents only one path is chosen. Expects noFinal to be
		/// reachable from the root; validation rules out loops, so the walk ends at the root.
		/// </summary>
		private void SetStateForNode(Node noFinal)
		{
			var opPath = new List<Option>();

			Node noCurrent = noFinal;
			while (noCurrent != this.DecisionKey.RootNode)
			{
				Node noPrevious = this.DecisionKey.Nodes.Values.FirstOrDefault(noFind => noFind.ReferencedNodes.Contains(noCurrent))!;
				Option opCurrent = noPrevious.Options.First(op => op.TargetText == noCurrent.Identifier);
				opPath.Add(opCurrent);

				noCurrent = noPrevious;
			}

			this.DecisionPath.Clear();
			// Collected leaf-first; reversing before pushing leaves the last option taken on top
			// of the stack.
			opPath.Reverse();
			foreach (Option op in opPath)
			{
				this.DecisionPath.Push(op);
			}

			this.CurrentNode = noFinal;
		}

		private void SetStateForResult(string strResult)
		{
			var opPath = new List<Option>();

			// Takes the first node, in dictionary order, that has an option with this target text;
			// this can also match a navigation option whose target identifier equals the result.
			Node noPrevious = this.DecisionKey.Nodes.Values.FirstOrDefault(noFind => noFind.Options.Any(op => op.TargetText == strResult))!;
			Option opCurrent = noPrevious.Options.First(op => op.TargetText == strResult);
			opPath.Add(opCurrent);

			Option opFind = opCurrent;
			while (opFind.Owner != this.DecisionKey.RootNode)
			{
				Option opParent = this.DecisionKey.Nodes.Values.FirstOrDefault(noFind => noFind.ReferencedNodes.Contains(opFind.Owner))!.Options.First(op => op.TargetText == opFind.Owner.Identifier);
				opPath.Add(opParent);

				opFind = opParent;
			}

			this.DecisionPath.Clear();
			opPath.Reverse();
			foreach (Option op in opPath)
			{
				this.DecisionPath.Push(op);
			}

			// The current node stays at the node offering the result, unlike SelectOption, which
			// sets it to null.
			this.CurrentNode = noPrevious;
			this.Result = strResult;
		}
	}
}
