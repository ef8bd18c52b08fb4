using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public abstract class Concept : OntologyElement
{
	private Term m_teAnchor;

	/// <summary>
	/// A term can anchor only one concept. Null clears the anchor.
	/// </summary>
	public Term Anchor
	{
		get
		{
			return m_teAnchor;
		}
		set
		{
			Validation.ValidatePropertyItem("Anchor", value, bNullAllowed: true, Owner.Terms);
			if (value != null && value.Concept != null)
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
