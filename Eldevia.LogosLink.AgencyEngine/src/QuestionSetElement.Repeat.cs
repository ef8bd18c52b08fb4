/*
 * Defines the shared base for the parts of a question set, and collection types over those parts.
 * Their Add, Remove and Clear methods are internal and forward to the base collections, so
 * membership changes are made by code in this assembly.
 */
using System.Collections;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
	/// <summary>
	/// Each element belongs to exactly one QuestionSet, which is passed to the base constructor as
	/// the owner.
	/// </summary>
	public abstract class QuestionSetElement : IdentifiedElement
	{
		//
		// Construction

		private protected QuestionSetElement(QuestionSet qsOwner, int iId, string strIdentifier)
			: base(qsOwner, iId, strIdentifier)
		{ }

		//
		// Public properties

		public virtual QuestionSetElementKind ElementKind => QuestionSetElementKind.QuestionSetElement;

		/// <summary>
		/// The base returns null. Subclasses supply a key whose ordering puts elements before the
		/// ones that depend on them, and the copier and persister sort on this key.
		/// </summary>
		public virtual string DependencySortKey { get; }

		/// <summary>
		/// The cast relies on the constructor, which only accepts a QuestionSet as owner.
		/// </summary>
		public override QuestionSet Owner => (QuestionSet)base.Owner;

		//
		// Internal constants

		internal const string FullIndexFormat = "0000";
		internal const string FullIndexSeparator = "/";
	}

	public class QuestionSetElementCollection<T> : IdentifiedElementCollection<T> where T : QuestionSetElement
	{
		//
		// Construction

		internal QuestionSetElementCollection() : base()
		{ }

		internal QuestionSetElementCollection(int iCapacity) : base(iCapacity)
		{ }

		internal QuestionSetElementCollection(IEnumerable<T> es) : base(es)
		{ }

		//
		// Internal methods

		internal void Add(T e) => base.Add(e);

		internal void Add(IEnumerable<T> es) => base.Add(es);

		internal void Remove(int iId) => base.Remove(iId);

		internal void Remove(T e) => base.Remove(e);

		internal void Clear() => base.Clear();
	}

	public class QuestionSetOptionItemCollection : ItemCollection<OptionItem>
	{
		//
		// Construction

		public QuestionSetOptionItemCollection() : base()
		{ }

		//
		// Internal methods

		internal void Add(OptionItem opi) => base.Add(opi);

		internal void Add(IEnumerable<OptionItem> opis) => base.Add(opis);

		internal void Remove(int iId) => base.Remove(iId);

		internal void Remove(OptionItem opi) => base.Remove(opi);

		internal void Clear() => base.Clear();
	}
}
