using Newtonsoft.Json;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents a concrete illocutionary force that is anchored in a locution and 
/// puts forward a single proposition.
/// </summary>
public abstract class LocutionAnchoredIllocutionaryForce : IllocutionaryForce
{
	#region Private fields

	//**********************************************************
	private Locution fAnchor;
	private Proposition fContent;

	#endregion
	#region Constructors

	//**********************************************************
	internal LocutionAnchoredIllocutionaryForce (ArgumentationModel amOwner, int iId, Locution locAnchor,
		Proposition propContent) : base (amOwner, iId)
	{
		// The setters read Owner, which the base constructor has already set, so the anchor and
		// the content must already belong to the same model's Locutions and Propositions
		// collections.
		Anchor = locAnchor;
		Content = propContent;
	}

	#endregion
	#region Public properties

	//**********************************************************
	/// <summary>
	/// Gets or sets the anchoring locution.
	/// </summary>
	public Locution Anchor
	{
		get {
			return fAnchor;
		}
		set {
			Validation.ValidatePropertyItem ("Anchor", value, false, Owner!.Locutions);
			fAnchor = value!;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the proposition put forward by this illocutionary force.
	/// </summary>
	public Proposition Content
	{
		get {
			return fContent;
		}
		set {
			Validation.ValidatePropertyItem ("Content", value, false, Owner!.Propositions);
			fContent = value!;
		}
	}

	#endregion
	#region Public override methods

	//**********************************************************
	public override DiscourseElement AbstractAnchor
	{
		get {
			return Anchor;
		}
	}

	//**********************************************************
	public override ArgumentationElement AbstractContent
	{
		get {
			return Content;
		}
	}

	#endregion
	#region Protected override methods

	//**********************************************************
	protected override void DeleteImpl ()
	{
		// Clears both back-links before leaving the model. Nulling the content's
		// IncomingIllocutionaryForce is allowed because that setter accepts null, and it leaves
		// the proposition unanchored again.
		Anchor.OutgoingIllocutionaryForces.Remove (this);
		Content.IncomingIllocutionaryForce = null;
		Owner!.LocutionAnchoredIllocutionaryForces.Remove (this);
	}

	#endregion
}
