using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// Represents a complete set of nodes and options.
	/// </summary>
	public class EnumDecisionKey<T> where T : struct, Enum
	{
		/// <summary>
		/// Creates an empty decision key with the specified title.
		/// </summary>
		/// <param name="strTitle">The title.</param>
		/// <returns>The decision key.</returns>
		public static EnumDecisionKey<T> CreateEmpty(string strTitle)
		{
			return new EnumDecisionKey<T>(DecisionKey.CreateEmpty(strTitle));
		}

		/// <summary>
		/// Creates the decision key from a file.
		/// </summary>
		/// <param name="strFilename">The filename.</param>
		/// <returns>The decision key.</returns>
		public static EnumDecisionKey<T> CreateFromFile(string strFilename)
		{
			return EnumDecisionKey<T>.CreateFromText(File.ReadAllText(strFilename));
		}

		/// <summary>
		/// Creates the decision key from text.
		/// </summary>
		/// <param name="strText">The text to parse.</param>
		/// <returns>The decision key.</returns>
		public static EnumDecisionKey<T> CreateFromText(string strText)
		{
			return new EnumDecisionKey<T>(DecisionKey.CreateFromText(strText));
		}


		private EnumDecisionKey(DecisionKey dk)
		{
			this.Internal = dk;
		}


		/// <summary>
		/// The decision key title.
		/// </summary>
		public string Title => this.Internal.Title;

		/// <summary>
		/// The nodes.
		/// </summary>
		public IReadOnlyDictionary<string, EnumNode<T>> Nodes => this.Internal.Nodes.ToDictionary(kvp => kvp.Key, kvp => new EnumNode<T>(this, kvp.Value));

		/// <summary>
		/// The root node.
		/// </summary>
		public EnumNode<T>? RootNode => (this.Internal.RootNode != null ? new EnumNode<T>(this, this.Internal.RootNode) : null)!;


		/// <summary>
		/// Encodes the decision key as text. This can be saved to a file and loaded again.
		/// </summary>
		/// <returns>The encoded text.</returns>
		public string EncodeAsText()
		{
			return this.Internal.EncodeAsText();
		}

		/// <summary>
		/// Validates the decision key, i.e. checks whether all references to node identifiers are valid etc.
		/// </summary>
		/// <returns>An error string, or null if there is no error.</returns>
		public string? Validate()
		{
			return this.Internal.Validate();
		}

		/// <summary>
		/// Adds a new node.
		/// </summary>
		/// <param name="strIdentifier">The identifier.</param>
		/// <returns>The new node.</returns>
		public EnumNode<T> AddNewNode(string strIdentifier)
		{
			Node no = this.Internal.AddNewNode(strIdentifier);
			return new EnumNode<T>(this, no);
		}

		/// <summary>
		/// Deletes the node with the specified identifier.
		/// </summary>
		/// <param name="strIdentifier">The identifier.</param>
		public void DeleteNode(string strIdentifier)
		{
			this.Internal.DeleteNode(strIdentifier);
		}


		/// <summary>
		/// The wrapped untyped key; every change made through this wrapper goes to it.
		/// </summary>
		internal DecisionKey Internal { get; }


		/// <summary>
		/// Typed counterpart of the untyped enum parsing: empty text gives null, an unknown name
		/// throws.
		/// </summary>
		internal static T? GetEnumFromText(string? strText)
		{
			if (string.IsNullOrEmpty(strText))
			{
				return null;
			}
			if (!Enum.IsDefined(typeof(T), strText))
			{
				throw new DecisionKeyWizardException($"Can't parse '{strText}' as an enum value.");
			}
			return (T)Enum.Parse(typeof(T), strText);
		}
	}
}
