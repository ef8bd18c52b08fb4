/*
 * A label is a named corpus element that groups a set of the owner corpus's documents. Its name is
 * unique among the owner's labels. Merging moves the documents of other labels into this one and
 * then deletes those labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// Represents a label. See the class Department for an explanation of the property and method semantics
	/// used here.
	/// </summary>
	public class Label : CorpusElement
	{
		#region Construction and disposal

		/* None */

		#endregion
		#region Readonly properties
		
		public CorpusElementCollection<Document> AllDocuments { get; } = new CorpusElementCollection<Document>();

		#endregion
		#region Construction

		/// <summary>
		/// The name goes through the Name setter, so it is validated against the owner's other
		/// labels. Description starts empty rather than null, which keeps MatchesText from calling
		/// Contains on null.
		/// </summary>
		internal Label(Corpus corOwner, int iId, string strName) : base(corOwner, iId)
		{
			Name = strName;
			Description = string.Empty;
		}

		#endregion
		#region Properties

		private string m_strName;
		public string Name
		{
			get { return m_strName; }
			set
			{
				// The label is excluded from the comparison, so assigning a label its own current
				// name passes the check. Names must be 1 to 128 characters long.
				PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, 128, Owner.AllLabels
					.Where(la => la != this).Select(la => la.Name));
				m_strName = value;
			}
		}

		private string m_strDescription;
		public string Description
		{
			get { return m_strDescription; }
			set
			{
				// Unlike Name, an empty description is allowed, with a limit of 4000 characters
				// and no uniqueness check.
				PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, 4000);
				m_strDescription = value;
			}
		}

		#endregion
		#region Behavior

		#region General

		public override CorpusElementKind ElementKind => CorpusElementKind.Label;
		public override string TypePrefix => "LA";
		public override string SimpleText => Name;

		#endregion
		#region Query

		public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
		{
			// Because && binds tighter than ||, Description is searched only when
			// bIncludeAllProperties is true. bIncludeRelatedItems reaches only the base check.
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
				Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
				bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
		}

		#endregion
		#region Modification

		public void Merge(IEnumerable<Label> las) => MergeItems(las, Owner.AllLabels);

		public void AddDocument(Document doc)
		{
			Validation.ValidatePropertyItem(nameof(doc), doc, false, Owner.AllDocuments);
			// Adding a document that is already present does nothing, so the collection never
			// holds duplicates.
			if (AllDocuments.Contains(doc))
				return;
			AllDocuments.Add(doc);
		}

		public void RemoveDocument(Document doc)
		{
			// Removal does no validation, and removing a document that is not present does
			// nothing.
			if (!AllDocuments.Contains(doc))
				return;
			AllDocuments.Remove(doc);
		}

		public void RemoveAllDocuments()
		{
			// The list is copied first because RemoveDocument changes AllDocuments while it is
			// being iterated.
			AllDocuments.ToList().ForEach(RemoveDocument);
		}

		protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
		{
			// The sources are copied to a list because deleting each label below changes
			// Owner.AllLabels, which a deferred source sequence may be reading.
			foreach (Label la in itsSources.Cast<Label>().ToList())
			{
				foreach (Document docSource in la.AllDocuments.Where(doc => !AllDocuments.Contains(doc)))
					AddDocument(docSource);
				// The source label is deleted only after its documents have been copied into this
				// one.
				la.Delete();
			}
		}

		protected override void DeleteImpl()
		{
			Owner.AllLabels.Remove(this);
		}

		#endregion

		#endregion
	}
}
