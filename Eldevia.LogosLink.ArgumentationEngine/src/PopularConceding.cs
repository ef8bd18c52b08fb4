using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents the illocutionary force of asserting the existence of 
/// a popular position by one participant, but not agreeing with it 
/// personally.
/// </summary>
public class PopularConceding : LocutionAnchoredIllocutionaryForce
{
	#region Constructors

	//**********************************************************
	internal PopularConceding (ArgumentationModel amOwner, int iId, Locution locAnchor,
		Proposition propContent) : base (amOwner, iId, locAnchor, propContent)
	{ }

	#endregion
	#region Public properties

	//**********************************************************
	public override ArgumentationModelElementKind ElementKind
	{
		get {
			// This class adds no state of its own. Only the element kind and the "PC" prefix set
			// it apart from other locution-anchored forces, such as Questioning with "QU".
			return ArgumentationModelElementKind.PopularConceding;
		}
	}

	//**********************************************************
	public override string TypePrefix
	{
		get {
			return "PC";
		}
	}

	#endregion
}
