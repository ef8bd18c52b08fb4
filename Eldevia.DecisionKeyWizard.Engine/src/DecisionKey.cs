using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// Represents a complete set of nodes and options.
	/// </summary>
	public class DecisionKey
	{
		/// <summary>
		/// Creates an empty decision key with the specified title.
		/// </summary>
		/// <param name="strTitle">The title.</param>
		/// <returns>The decision key.</returns>
		public static DecisionKey CreateEmpty(string strTitle)
		{
			return new DecisionKey(strTitle);
		}

		/// <summary>
		/// Creates the decision key from a file.
		/// </summary>
		/// <param name="strFilename">The filename.</param>
		/// <returns>The decision key.</returns>
		public static DecisionKey CreateFromFile(string strFilename)
		{
			return DecisionKey.CreateFromText(File.ReadAllText(strFilename));
		}

		/// <summary>
		/// Creates the decision key from text.
		/// </summary>
		/// <param name="strText">The text to parse.</param>
		/// <returns>The decision key.</returns>
		public static DecisionKey CreateFromText(string strText)
		{
			return DecisionKeyCodec.Decode(strText);
		}


		/// <summary>
		/// Keyed by node identifier, so adding a second node with an existing identifier throws
		/// from Dictionary.Add.
		/// </summary>
		private readonly Dictionary<string, Node> m_dicNodes = new Dictionary<string, Node>();


		/// <summary>
		/// Internal so keys are built only through the factory methods or the codec, which fills
		/// nodes and root afterwards.
		/// </summary>
		internal DecisionKey(string strTitle)
		{
			this.Title = strTitle;
		}


		/// <summary>
		/// The decision key title.
		/// </summary>
		public string Title { get; }

		/// <summary>
		/// The nodes.
		/// </summary>
		public IReadOnlyDictionary<string, Node> Nodes => this.m_dicNodes;

		/// <summary>
		/// The root node.
		/// </summary>
		public Node? RootNode { get; internal set; } = null;


		internal void AddNode(Node no)
		{
			this.m_dicNodes.Add(no.Identifier, no);
		}


		/// <summary>
		/// Encodes the decision key as text. This can be saved to a file and loaded again.
		/// </summary>
		/// <returns>The encoded text.</returns>
		public string EncodeAsText()
		{
			return DecisionKeyCodec.Encode(this);
		}

		/// <summary>
		/// Validates the decision key, i.e. checks whether all references to node identifiers are valid etc.
		/// </summary>
		/// <returns>An error string, or null if there is no error.</returns>
		public string? Validate()
		{
			if (this.Nodes.Count < 1)
			{
				return "There must be at least one node.";
			}

			// Every node, the root included, needs at least two options; checked before references
			// so a node with none is reported here first.
			IEnumerable<Node> nosWithUnderOptions = this.Nodes.Values.Where(no => (no.Options.Count < 2));
			if (nosWithUnderOptions.Any())
			{
				string strNodes = string.Join(", ", nosWithUnderOptions.Select(no => ('\'' + no.Identifier + '\'')));
				return $"Nodes {strNodes} have under 2 options.";
			}

			foreach (Node no in this.Nodes.Values)
			{
				foreach (NavigationOption nop in no.Options.OfType<NavigationOption>())
				{
					// Targets are checked for existence before TargetNode is resolved below,
					// because TargetNode indexes the dictionary and would throw on a missing
					// identifier.
					if (!this.Nodes.ContainsKey(nop.TargetText))
					{
						return $"Navigation option {nop.Id} in node '{no.Identifier}' points to node '{nop.TargetText}', which does not exist.";
					}
				}
			}

			IEnumerable<Node> nosReferenced = this.Nodes.Values.SelectMany(no => no.Options.OfType<NavigationOption>()).Select(nop => nop.TargetNode).Distinct();
			// Assumes RootNode is set whenever there is at least one node; the root is exempt
			// because nothing has to point at it.
			IEnumerable<Node> nosUnreferenced = this.Nodes.Values.Where(no => (no.Identifier != this.RootNode!.Identifier)).Except(nosReferenced);
			if (nosUnreferenced.Any())
			{
				string strNodes = string.Join(", ", nosUnreferenced.Select(no => ('\'' + no.Identifier + '\'')));
				return $"Nodes {strNodes} are not referenced.";
			}

			// Only the first loop found is reported, even if there are several.
			IEnumerable<(IEnumerable<Node>, bool)> tusLoops = GetAllPaths().Where(tu => tu.Item2);
			if (tusLoops.Any())
			{
				string strPath = string.Join(" -> ", tusLoops.First().Item1.Select(no => ('\'' + no.Identifier + '\'')));
				return $"There is a navigation loop in the path {strPath}.";
			}

			return null;
		}

		/// <summary>
		/// Adds a new node.
		/// </summary>
		/// <param name="strIdentifier">The identifier.</param>
		/// <returns>The new node.</returns>
		public Node AddNewNode(string strIdentifier)
		{
			// The first node added becomes the root, so the order of AddNewNode calls decides
			// where a walk starts.
			Node no = new Node(this, strIdentifier);
			if (this.Nodes.Count == 0)
			{
				this.RootNode = no;
			}
			this.m_dicNodes.Add(no.Identifier, no);
			return no;
		}

		/// <summary>
		/// Deletes the node with the specified identifier.
		/// </summary>
		/// <param name="strIdentifier">The identifier.</param>
		public void DeleteNode(string strIdentifier)
		{
			// Removing an identifier that does not exist does nothing; options in other nodes that
			// point here are left in place until Validate reports them.
			if (this.m_dicNodes.Remove(strIdentifier) && (this.RootNode?.Identifier == strIdentifier))
			{
				// A remaining node, if any, takes over as root.
				this.RootNode = this.m_dicNodes.Values.FirstOrDefault();
			}
		}


		/// <summary>
		/// Depth-first walk from the root that returns each root-to-leaf path with false, and each
		/// path that reaches a node already on it with true (a loop). Each stack frame keeps the
		/// children already tried so a node is left once all its children are done.
		/// </summary>
		private IEnumerable<(IEnumerable<Node>, bool)> GetAllPaths()
		{
			List<(IEnumerable<Node>, bool)> tusPaths = new List<(IEnumerable<Node>, bool)>();

			if (this.RootNode == null)
			{
				return tusPaths;
			}

			Stack<Node> nosPath = new Stack<Node>();
			Stack<HashSet<Node>> nosVisitedChildren = new Stack<HashSet<Node>>();
			nosPath.Push(this.RootNode);
			nosVisitedChildren.Push(new HashSet<Node>());
			while (nosPath.Count > 0)
			{
				IEnumerable<Node> nosChildren = nosPath.Peek().ReferencedNodes;
				Node? noUnvisitedChild = nosChildren.FirstOrDefault(no => !nosVisitedChildren.Peek().Contains(no));
				// All children tried: record the path only when the node has no children at all,
				// then step back one level.
				if (noUnvisitedChild == null)
				{
					if (!nosChildren.Any())
					{
						tusPaths.Add((GetPathNodes(nosPath), false));
					}
					nosPath.Pop();
					nosVisitedChildren.Pop();
				}
				else if (nosPath.Contains(noUnvisitedChild))
				{
					// The repeated node is pushed so the reported path shows the closing edge,
					// e.g. A -> B -> A; both pops then leave the frame of the node that led back,
					// abandoning its other children.
					nosPath.Push(noUnvisitedChild);
					tusPaths.Add((GetPathNodes(nosPath), true));
					nosPath.Pop();
					nosPath.Pop();
					nosVisitedChildren.Pop();
				}
				else
				{
					nosPath.Push(noUnvisitedChild);
					nosVisitedChildren.Peek().Add(noUnvisitedChild);
					nosVisitedChildren.Push(new HashSet<Node>());
				}
			}

			return tusPaths;
		}

		private static IEnumerable<Node> GetPathNodes(Stack<Node> nosPath)
		{
			// Stack enumerates from top to bottom, so reversing gives root-first order.
			return nosPath.ToList().AsEnumerable().Reverse();
		}


		internal static Enum? GetEnumFromText(string? strText, Type tyEnum)
		{
			if (string.IsNullOrEmpty(strText))
			{
				// Empty or null text means no result, not an error.
				return null!;
			}
			// Only names are accepted; Enum.IsDefined on a string is case-sensitive, so a
			// differently cased name throws.
			if (!Enum.IsDefined(tyEnum, strText))
			{
				throw new DecisionKeyWizardException($"Can't parse '{strText}' as an enum value.");
			}

			return (Enum)Enum.Parse(tyEnum, strText);
		}
	}
}
