using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public abstract class Concept : OntologyElement
{
	private Term m_teAnchor;

	/// <summary>
	/// A term can anchor only one concept; setting the same anchor again is allowed. Null clears the anchor.
	/// </summary>
	public Term Anchor
	{
		get
		{
			return m_teAnchor;
		}
		set
		{
			Validation.ValidatePropertyItem("Anchor", value, bAllowNull: true, Owner.Terms);
			if (value != null && value.Concept != null && value.Concept != this)
			{
				throw new SemanticsException($"The term '{value.Name}' is already an anchor for '{value.Concept.Key}'.");
			}
			m_teAnchor = value;
		}
	}

	private protected Concept(Ontology onOwner, int iId, string strIdentifier)
		: base(onOwner, iId, strIdentifier)
	{
	}
}
