using System.Linq;
using Newtonsoft.Json;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Logical entity put forward by a participant through the use of
/// a locution acting as an anchor for illocutionary forces, and that
/// may be involved in argumentation relations with other propositions.
/// </summary>
public class Proposition : ArgumentationElement
{
	#region Private fields

	//**********************************************************
	private StatementType fStatementType;
	private Tense fTense;
	private FactualAspect fFactualAspect;
	private OntologicalAspect fOntologicalAspect;
	private Modality fModality;
	private string fContent;
	private Theme? fLinkedTheme;
	/// <summary>
	/// Changed only by the Add, Remove and Clear methods below. Callers see it through
	/// LinkedPositionAdherences.
	/// </summary>
	private readonly List<Adherence> m_adsLinked = new ();
	private Speaker? fSpeaker;
	private LocutionAnchoredIllocutionaryForce? fIncomingIllocutionaryForce;

	#endregion
	#region Constructors

	//**********************************************************
	internal Proposition (ArgumentationModel? amOwner, int iId, Speaker? sp, string strContent)
		: base (amOwner, iId)
	{
		// Speaker is set first. At construction there is no incoming force, so AssociatedLocution
		// is null and only membership in the model's speakers is checked.
		Speaker = sp;
		Content = strContent;
	}

	#endregion
	#region Public properties

	//**********************************************************
	/// <see cref="ArgumentationModelElement.Index"/>
	public override int Index
	{
		get {
			// A proposition has no position of its own. It takes the index of its anchoring force,
			// and 0 while unanchored.
			return IncomingIllocutionaryForce?.Index ?? 0;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the corresponding statement type.
	/// </summary>.
	public StatementType StatementType
	{
		get {
			return fStatementType;
		}
		set {
			PropertyValidator.ValidatePropertyEnum (nameof (StatementType), value, true);
			fStatementType = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the tense used for this proposition.
	/// </summary>
	public Tense Tense
	{
		get {
			return fTense;
		}
		set {
			PropertyValidator.ValidatePropertyEnum (nameof (Tense), value, true);
			fTense = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the factual aspect of the proposition.
	/// </summary>
	public FactualAspect FactualAspect
	{
		get {
			return fFactualAspect;
		}
		set {
			PropertyValidator.ValidatePropertyEnum (nameof (FactualAspect), value, true);
			fFactualAspect = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the ontological aspect of the proposition (logical,
	/// natural, or social).
	/// </summary>
	public OntologicalAspect OntologicalAspect
	{
		get {
			return fOntologicalAspect;
		}
		set {
			PropertyValidator.ValidatePropertyEnum (nameof (OntologicalAspect), value, true);
			fOntologicalAspect = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Derived logical aspect of the proposition (from ontological
	/// aspect), which expresses logical possibility only.
	/// </summary>
	public OntologicalAspect DerivedLogicalAspect
	{
		get {
			// Natural and social possibility, necessity and contingency all map to
			// LogicallyPossible, because whatever holds at those levels is logically possible.
			// Natural or social impossibility maps to Unknown, since it says nothing about logical
			// possibility. Any value outside the enum throws.
			OntologicalAspect onas;

			// Derived logical aspect
			switch (OntologicalAspect) {
				case OntologicalAspect.Unknown:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.LogicallyImpossible:
					onas = OntologicalAspect.LogicallyImpossible;
					break;
				case OntologicalAspect.LogicallyPossible:
					onas = OntologicalAspect.LogicallyPossible;
					break;
				case OntologicalAspect.LogicallyNecessary:
					onas = OntologicalAspect.LogicallyNecessary;
					break;
				case OntologicalAspect.LogicallyContingent:
					onas = OntologicalAspect.LogicallyContingent;
					break;
				case OntologicalAspect.NaturallyImpossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.NaturallyPossible:
				case OntologicalAspect.NaturallyNecessary:
				case OntologicalAspect.NaturallyContingent:
					onas = OntologicalAspect.LogicallyPossible;
					break;
				case OntologicalAspect.SociallyImpossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.SociallyPossible:
				case OntologicalAspect.SociallyNecessary:
				case OntologicalAspect.SociallyContingent:
					onas = OntologicalAspect.LogicallyPossible;
					break;
				default:
					throw new ArgumentOutOfRangeException ("OntologicalAspect");
			}

			return onas;
		}
	}

	//**********************************************************
	/// <summary>
	/// Derived natural aspect (from logical aspect), which expresses 
	/// natural and logical possibility.
	/// </summary>
	public OntologicalAspect DerivedNaturalAspect
	{
		get {
			// Logical impossibility and logical necessity carry over to the natural level. Logical
			// possibility and contingency map to Unknown. Any social value except
			// SociallyImpossible maps to NaturallyPossible. For example, SociallyNecessary gives
			// NaturallyPossible.
			OntologicalAspect onas;

			//Derived natural aspect
			switch (OntologicalAspect) {
				case OntologicalAspect.Unknown:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.LogicallyImpossible:
					onas = OntologicalAspect.NaturallyImpossible;
					break;
				case OntologicalAspect.LogicallyPossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.LogicallyNecessary:
					onas = OntologicalAspect.NaturallyNecessary;
					break;
				case OntologicalAspect.LogicallyContingent:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.NaturallyImpossible:
					onas = OntologicalAspect.NaturallyImpossible;
					break;
				case OntologicalAspect.NaturallyPossible:
					onas = OntologicalAspect.NaturallyPossible;
					break;
				case OntologicalAspect.NaturallyNecessary:
					onas = OntologicalAspect.NaturallyNecessary;
					break;
				case OntologicalAspect.NaturallyContingent:
					onas = OntologicalAspect.NaturallyContingent;
					break;
				case OntologicalAspect.SociallyImpossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.SociallyPossible:
				case OntologicalAspect.SociallyNecessary:
				case OntologicalAspect.SociallyContingent:
					onas = OntologicalAspect.NaturallyPossible;
					break;
				default:
					throw new ArgumentOutOfRangeException ("OntologicalAspect");
			}

			return onas;
		}
	}

	//**********************************************************
	/// <summary>
	/// Derived social aspect (from logical aspect), which expresses
	/// social and logical possibility.
	/// </summary>
	public OntologicalAspect DerivedSocialAspect
	{
		get {
			// Impossibility and necessity at the logical or natural level carry over as
			// SociallyImpossible and SociallyNecessary. Possibility and contingency at those
			// levels map to Unknown. For example, NaturallyContingent gives Unknown.
			OntologicalAspect onas;

			// Derived social aspect
			switch (OntologicalAspect) {
				case OntologicalAspect.Unknown:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.LogicallyImpossible:
					onas = OntologicalAspect.SociallyImpossible;
					break;
				case OntologicalAspect.LogicallyPossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.LogicallyNecessary:
					onas = OntologicalAspect.SociallyNecessary;
					break;
				case OntologicalAspect.LogicallyContingent:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.NaturallyImpossible:
					onas = OntologicalAspect.SociallyImpossible;
					break;
				case OntologicalAspect.NaturallyPossible:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.NaturallyNecessary:
					onas = OntologicalAspect.SociallyNecessary;
					break;
				case OntologicalAspect.NaturallyContingent:
					onas = OntologicalAspect.Unknown;
					break;
				case OntologicalAspect.SociallyImpossible:
					onas = OntologicalAspect.SociallyImpossible;
					break;
				case OntologicalAspect.SociallyPossible:
					onas = OntologicalAspect.SociallyPossible;
					break;
				case OntologicalAspect.SociallyNecessary:
					onas = OntologicalAspect.SociallyNecessary;
					break;
				case OntologicalAspect.SociallyContingent:
					onas = OntologicalAspect.SociallyContingent;
					break;
				default:
					throw new ArgumentOutOfRangeException ("OntologicalAspect");
			}

			return onas;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the modality associated to this proposition.
	/// </summary>
	public Modality Modality
	{
		get {
			return fModality;
		}
		set {
			PropertyValidator.ValidatePropertyEnum (nameof (Modality), value, true);
			fModality = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the argumentation role as derived from the existing 
	/// argumentation ground propositions.
	/// </summary>
	public ArgumentationRole ArgumentationRole
	{
		get {
			// The three groups combine with |=, so inference, conflict and rephrase roles coexist.
			// For example, one outgoing inference plus one incoming conflict gives Premise |
			// Attacked. Each Outgoing* read builds a new collection.
			ArgumentationRole role = ArgumentationRole.None;

			if (OutgoingInferences.Count > 0) {
				role |= IncomingInferences.Count > 0 ? ArgumentationRole.PremiseAndConclusion :
					ArgumentationRole.Premise;
			} else if (IncomingInferences.Count > 0) {
				role |= ArgumentationRole.Conclusion;
			}

			if (OutgoingConflicts.Count > 0) {
				role |= IncomingConflicts.Count > 0 ? ArgumentationRole.AttackerAndAttacked :
					ArgumentationRole.Attacker;
			} else if (IncomingConflicts.Count > 0) {
				role |= ArgumentationRole.Attacked;
			}

			if (OutgoingRephrases.Count > 0) {
				role |= IncomingRephrases.Count > 0 ? ArgumentationRole.RephraserAndRephrased :
					ArgumentationRole.Rephraser;
			} else if (IncomingRephrases.Count > 0) {
				role |= ArgumentationRole.Rephrased;
			}

			return role;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the main content (fully formulated sentence) of this
	/// proposition. 
	/// </summary>
	public string Content
	{
		get {
			return fContent;
		}
		set {
			PropertyValidator.ValidatePropertyString (nameof (Content), value, 1, int.MaxValue);
			fContent = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the truth value of this proposition.
	/// </summary>
	public TriValue TruthValue { get; set; }

	//**********************************************************
	/// <see cref="ArgumentationModelElement.SortKey"/>
	public override string SortKey
	{
		get {
			if (IncomingIllocutionaryForce == null)
				return UnknownSortKey;

			return IncomingIllocutionaryForce!.AbstractAnchor.SortKey;
		}
	}

	//**********************************************************
	/// <see cref="ArgumentationElement.ElementKind"/>
	public override ArgumentationModelElementKind ElementKind
	{
		get {
			return ArgumentationModelElementKind.Proposition;
		}
	}

	//**********************************************************
	/// <see cref="ArgumentationElement.TypePrefix"/>
	public override string TypePrefix
	{
		get {
			return "PR";
		}
	}

	//**********************************************************
	/// <see cref="ArgumentationElement.SimpleText"/>
	public override string? SimpleText
	{
		get {
			return Content;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets or sets the linked theme.
	/// </summary>
	public Theme? LinkedTheme
	{
		get {
			return fLinkedTheme;
		}
		set {
			// The embedded context is checked before its Themes collection is read. Without a
			// context, even setting the theme to null fails.
			PropertyValidator.ValidatePropertyObject (nameof (Owner.EmbeddedContext),
				Owner!.EmbeddedContext, false);
			Validation.ValidatePropertyItem ("LinkedTheme", value, true, Owner!.EmbeddedContext.Themes);
			fLinkedTheme = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets a read-only list of location-specific variations of linked
	/// position adherences.
	/// </summary>
	public IReadOnlyList<Adherence> LinkedPositionAdherences
	{
		get {
			return m_adsLinked;
		}
	}

	//**********************************************************
	/// <see cref="ArgumentationElement.Speaker"/>
	public Speaker? Speaker
	{
		get {
			return fSpeaker;
		}
		set {
			Validation.ValidatePropertyItem ("Speaker", value, false, Owner!.Speakers);
			// Once anchored, the speaker must equal the anchor locution's speaker. Before
			// anchoring, only membership in the model's speakers is checked.
			if (AssociatedLocution != null && value != AssociatedLocution!.Speaker)
				throw new SemanticsException ("The speaker of the proposition must be the same as " +
					"that of its associated locution.");
			fSpeaker = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the locution that this proposition is associated to.
	/// </summary>
	public Locution? AssociatedLocution
	{
		get {
			return IncomingIllocutionaryForce?.Anchor;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the collection of argumentation relations going out from
	/// this proposition.
	/// </summary>
	public ArgumentationModelElementCollection<ArgumentationRelation> OutgoingArgumentationRelations
	{
		get;
	} = new ();

	//**********************************************************
	/// <summary>
	/// Gets the read-only collection of inferences in which this 
	/// proposition appears as a premise or conclusion.
	/// </summary>
	public ArgumentationModelElementCollection<Inference> OutgoingInferences
	{
		get {
			// Only outgoing relations are filtered here. Each read returns a new collection, so
			// adding to the result does not change this proposition.
			ArgumentationModelElementCollection<Inference> ies = new ();

			foreach (Inference inf in OutgoingArgumentationRelations.OfType<Inference> ()) {
				ies.Add (inf);
			}

			return ies;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the read-only collection of conflicts in which this 
	/// proposition appears either as an attacking or an attacked
	/// proposition.
	/// </summary>
	public ArgumentationModelElementCollection<Conflict> OutgoingConflicts
	{
		get {
			ArgumentationModelElementCollection<Conflict> ics = new ();

			// Like OutgoingInferences, this is a fresh filtered copy of the outgoing relations on
			// each read.
			foreach (Conflict cfl in OutgoingArgumentationRelations.OfType<Conflict> ()) {
				ics.Add (cfl);
			}

			return ics;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the read-only collection of rephrases in which this 
	/// proposition appears either as a rephrasing or a rephrased 
	/// proposition.
	/// </summary>
	public ArgumentationModelElementCollection<Rephrase> OutgoingRephrases
	{
		get {
			ArgumentationModelElementCollection<Rephrase> res = new ();

			// This is also a fresh filtered copy, so edits to it are lost.
			foreach (Rephrase rph in OutgoingArgumentationRelations.OfType<Rephrase> ()) {
				res.Add (rph);
			}

			return res;
		}
	}

	//**********************************************************
	/// <summary>
	/// Gets the anchoring illocutionary force (which may only be 
	/// a locution-anchored illocutionary force).
	/// </summary>
	public LocutionAnchoredIllocutionaryForce? IncomingIllocutionaryForce
	{
		get {
			return fIncomingIllocutionaryForce;
		}
		internal set {
			// Null is accepted because the anchoring force clears this link when it is deleted.
			// Any non-null value is checked against the model's illocutionary forces.
			Validation.ValidatePropertyItem ("IncomingIllocutionaryForce", value, true,
				Owner!.IllocutionaryForces);
			fIncomingIllocutionaryForce = value;
		}
	}

	//**********************************************************
	/// <summary>
	/// <see cref="ArgumentationElement.AbstractIncomingIllocutionaryForce"/>
	/// </summary>
	public override IllocutionaryForce? AbstractIncomingIllocutionaryForce
	{
		get {
			return IncomingIllocutionaryForce;
		}
	}

	#endregion
	#region Public override methods

	//**********************************************************
	public override bool MatchesText (string strText, bool bIncludeAllProperties,
		bool bIncludeRelatedItems)
	{
		// Returns true at the first match, in this order: base, then Content, then the display
		// texts of statement type, tense, factual aspect, ontological aspect and modality. The
		// display texts are checked only when bIncludeAllProperties is set. All comparisons are
		// case-insensitive substring tests.
		if (!base.MatchesText (strText, bIncludeAllProperties, bIncludeRelatedItems)) {
			if (!Content.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
				if (!bIncludeAllProperties || !BetterEnums.StatementTypeEnum.AllItems
					[StatementType].Text.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
					if (!bIncludeAllProperties || !BetterEnums.TenseEnum.AllItems
						[Tense].Text.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
						if (!bIncludeAllProperties || !BetterEnums.FactualAspectEnum.AllItems
							[FactualAspect].Text.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
							if (!bIncludeAllProperties || !BetterEnums.OntologicalAspectEnum.AllItems
								[OntologicalAspect].Text.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
								if (!bIncludeAllProperties || !BetterEnums.ModalityEnum.AllItems[Modality]
								  .Text.Contains (strText, StringComparison.OrdinalIgnoreCase)) {
									return false;
								} else {
									return true;
								}
							} else {
								return true;
							}
						} else {
							return true;
						}
					} else {
						return true;
					}
				} else {
					return true;
				}
			} else {
				return true;
			}
		} else {
			return true;
		}
	}

	#endregion
	#region Public methods

	//**********************************************************
	/// <summary>
	/// Adds a new position adherence to the collection of linked 
	/// position adherences.
	/// </summary>
	/// <param name="po">Linked position.</param>
	/// <param name="add">Adherence degree.</param>
	public void AddLinkedPositionAdherence (Position po, AdherenceDegree add)
	{
		PropertyValidator.ValidatePropertyObject (nameof (Owner.EmbeddedContext),
			Owner!.EmbeddedContext, false);
		Validation.ValidatePropertyItem (nameof (po), po, false, Owner!.EmbeddedContext.Positions);
		// A second adherence for the same position is silently ignored, and the degree already
		// stored is kept. This keeps at most one entry per position.
		if (m_adsLinked.Any (ad => ad.Position == po))
			return;

		m_adsLinked.Add (new Adherence (po, add));
	}

	//**********************************************************
	/// <summary>
	/// Removes a position adherence from the collection of linked
	/// position adherences.
	/// </summary>
	/// <param name="ad">Position adherence.</param>
	public void RemoveLinkedPositionAdherence (Adherence ad)
	{
		// An adherence that is not in the list is ignored.
		if (!m_adsLinked.Contains (ad))
			return;
		m_adsLinked.Remove (ad);
	}

	//**********************************************************
	/// <summary>
	/// Removes a position adherence from the collection of linked
	/// position adherences.
	/// </summary>
	/// <param name="po">Linked position.</param>
	public void RemoveLinkedPositionAdherence (Position po)
	{
		// Only the first match is removed. Because Add allows one entry per position, that is the
		// only one.
		Adherence? ad = m_adsLinked.FirstOrDefault (ad => ad.Position == po);
		if (ad == null)
			return;
		m_adsLinked.Remove (ad);
	}

	//**********************************************************
	/// <summary>
	/// Removes all position adherences from the collection of 
	/// linked position adherences.
	/// </summary>
	public void ClearLinkedPositionAdherences ()
	{
		m_adsLinked.Clear ();
	}
	#endregion
	#region Protected override methods

	//**********************************************************
	protected override void DeleteImpl ()
	{
		// The anchoring force goes first, which clears the back-link. Incoming relations are
		// copied to a list before deletion so that the collection is not changed while it is being
		// enumerated.
		IncomingIllocutionaryForce?.Delete ();

		IncomingArgumentationRelations!.ToList ().ForEach (arel => {
			arel.Delete ();
		});

		// Outgoing relations are copied for the same reason. An inference with several premises
		// only loses this premise and survives. For example, with premises A and B, deleting A
		// leaves the inference with B alone. A single-premise inference is deleted whole.
		List<ArgumentationRelation> rels =
			OutgoingArgumentationRelations.ToList ();
		foreach (ArgumentationRelation rel in rels) {
			if (rel is Inference inf) {
				if (inf.Premises.Count > 1) {
					inf.RemovePremise (this);
				} else {
					inf.Delete ();
				}
			} else {
				rel.Delete ();
			}
		}

		// The text-range check runs only after this proposition has left Propositions.
		Owner!.Propositions.Remove (this);
		if (!Owner.AreThereTextRanges ())
			Owner.MakeTextContextReadWrite ();
	}

	#endregion
}
