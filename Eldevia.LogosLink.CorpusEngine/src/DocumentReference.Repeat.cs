/*
 * Models a directed link from an owner document to a different target document in the same corpus.
 * Each link carries a set of kinds drawn from the corpus's document-reference kind option list.
 * KindList sorts those kinds' texts, and that sorted text serves as both the display text and the
 * searchable text. Deleting the reference detaches it from the target's incoming collection and
 * from the owner's outgoing collection.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
	public class DocumentReference : CorpusElement
	{

		private Document m_docOwner;
		private Document m_docTarget;

		public CorpusOptionItemCollection Kinds { get; } = new ();

		/// <summary>
		/// Order matters here: OwnerDocument is assigned while TargetDocument is still null, so the
		/// owner passes the distinctness check. The target is then compared against the owner that
		/// is already set.
		/// </summary>
		internal DocumentReference ( Document docOwner, int iId, Document docTarget ) : base(docOwner.Owner, iId)
		{
			OwnerDocument = docOwner;
			TargetDocument = docTarget;
		}

		public string KindList {
			get {
				// The kinds are sorted by text, so the same set of kinds always yields the same
				// string, whatever order they were added in.
				return Kinds.Select(opi => opi.SimpleText).OrderBy(str => str).MakeList();
			}
		}

		public override CorpusElementKind ElementKind {
			get {
				return CorpusElementKind.DocumentReference;
			}
		}

		public override string TypePrefix {
			get {
				return "DR";
			}
		}

		public override string SimpleText {
			get {
				return KindList;
			}
		}

		public Document OwnerDocument {
			get {
				return m_docOwner;
			}
			private set {
				// Both setters reject a document that is not in the corpus or that equals the
				// other end, so a reference can never point to itself.
				Validation.ValidatePropertyItem<Document>(nameof(OwnerDocument), value, false, Owner.AllDocuments);
				if (value == TargetDocument) {
					throw new SemanticsException("Owner and target documents must be different.");
				}
				m_docOwner = value;
			}
		}

		public Document TargetDocument {
			get {
				return m_docTarget;
			}
			private set {
				Validation.ValidatePropertyItem<Document>(nameof(TargetDocument), value, false, Owner.AllDocuments);
				if (value == OwnerDocument) {
					throw new SemanticsException("Owner and target documents must be different.");
				}
				m_docTarget = value;
			}
		}

		public override bool MatchesText ( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
		{
			// Kind names are searched only when all properties are requested, and the match
			// ignores case.
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
				|| (bIncludeAllProperties && KindList.Contains(strText, StringComparison.OrdinalIgnoreCase));
		}

		public void AddKind ( OptionItem opiKind )
		{
			// The kind must come from the corpus's reference-kind list. Adding a kind that is
			// already present does nothing, so no duplicates arise.
			Validation.ValidatePropertyOptionItem(nameof(opiKind), opiKind, false, Owner.DocumentReferenceKindsOptionList);
			if (Kinds.Contains(opiKind)) {
				return;
			}
			Kinds.Add(opiKind);
		}

		public void RemoveKind ( OptionItem opiKind )
		{
			// Removing a kind that is absent does nothing.
			if (!Kinds.Contains(opiKind)) {
				return;
			}
			Kinds.Remove(opiKind);
		}

		public void RemoveAllKinds ()
		{
			// The kinds are copied first because RemoveKind changes Kinds, and changing a
			// collection while enumerating it directly would fail.
			Kinds.ToList().ForEach(RemoveKind);
		}

		protected override void DeleteImpl ()
		{
			TargetDocument.AllIncomingDocumentReferences.Remove(this);
			OwnerDocument.AllOutgoingDocumentReferences.Remove(this);
		}
	}
}
