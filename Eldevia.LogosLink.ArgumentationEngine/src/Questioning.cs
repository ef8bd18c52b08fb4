/*
 * Models a question as a locution-anchored illocutionary force that carries a QuestioningType
 * subtype. It reports the Questioning element kind and the "QU" type prefix, and it extends the
 * base text search to the display text of its type.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents both the illocutionary meaning of an argumentation question and 
/// a locution that is its illocutionary force
/// </summary>
public class Questioning : LocutionAnchoredIllocutionaryForce
{
	#region Private fields

	//**********************************************************
	private QuestioningType fType;

	#endregion
	#region Constructors

	//**********************************************************
	internal Questioning (ArgumentationModel amOwner, int iId, Locution locAnchor, Proposition propContent)
		: base (amOwner, iId, locAnchor, propContent)
	{ }

	#endregion
	#region Public properties

	//**********************************************************
	/// <summary>
	/// Gets or sets the argumentation locution type.
	/// </summary>
	public QuestioningType Type
	{
		get {
			return fType;
		}
		set {
			// The value is validated before it is stored, so fType is only written once the check
			// has run.
			PropertyValidator.ValidatePropertyEnum (nameof (Type), value, true);
			fType = value;
		}
	}

	//**********************************************************
	public override ArgumentationModelElementKind ElementKind
	{
		get {
			return ArgumentationModelElementKind.Questioning;
		}
	}

	//**********************************************************
	/// <see cref="ArgumentationModelElement.TypePrefix"/>
	public override string TypePrefix
	{
		get {
			return "QU";
		}
	}

	#endregion
	#region Public override methods

	//**********************************************************
	public override bool MatchesText (string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
	{
		// Any base match wins immediately, so the type text is only checked when the base search
		// fails.
		if (base.MatchesText (strText, bIncludeAllProperties, bIncludeRelatedItems)) {
			return true;
		}

		// The type text is searched whatever bIncludeAllProperties says, ignoring case, so "ABC"
		// matches a text containing "abc".
		return BetterEnums.QuestioningTypeEnum.AllItems[Type].Text.Contains (strText,
			StringComparison.OrdinalIgnoreCase);
	}

	#endregion
}
