/*
 * Lists every kind of element in the argumentation model, each with singular and plural display
 * text from BetterEnumItemInfo. The hex values form a tree: each kind copies its parent's value
 * and sets the next lower hex digit. For example, Inference 0x14210 sits under
 * ArgumentationRelation 0x14200, which sits under ArgumentationElement 0x14000, and that sits
 * under the root 0x10000. The lowest hex digit stays zero in every value.
 */
using Eldevia.Basics.DataTypes;

#pragma warning disable 1591, 1584, 1572, 1587 


namespace Eldevia.LogosLink.ArgumentationEngine
	{
	/// <summary>
	/// Backed by uint, so each value also works as a plain number; the largest value is 0x15240.
	/// </summary>
	public enum ArgumentationModelElementKind : uint
		{
		[BetterEnumItemInfo (Text = "Argumentation Model Element", TextPlural = "Argumentation Model Elements")]
		ArgumentationModelElement = 0x10000,	

		[BetterEnumItemInfo (Text = "Speaker", TextPlural = "Speakers")]
		Speaker = 0x11000,
				
		[BetterEnumItemInfo (Text = "Discourse Element", TextPlural = "Discourse Elements")]
		DiscourseElement = 0x12000,

		/// <summary>
		/// Locution and Transition share DiscourseElement's 0x12 prefix and differ only in the
		/// third hex digit.
		/// </summary>
		[BetterEnumItemInfo (Text = "Locution", TextPlural = "Locutions")]
		Locution = 0x12100,
		[BetterEnumItemInfo (Text = "Transition", TextPlural = "Transitions")]
		Transition = 0x12200,

		[BetterEnumItemInfo (Text = "Denotation", TextPlural = "Denotations")]
		Denotation = 0x13000,

		[BetterEnumItemInfo (Text = "Argumentation Element", TextPlural = "Argumentation Elements")]
		ArgumentationElement = 0x14000,
				
		[BetterEnumItemInfo (Text = "Proposition", TextPlural = "Propositions")]
		Proposition = 0x14100,
				
		[BetterEnumItemInfo (Text = "Argumentation Relation", TextPlural = "Argumentation Relations")]
		ArgumentationRelation = 0x14200,
		/// <summary>
		/// Relation subtypes use the fourth hex digit, one level below ArgumentationRelation.
		/// </summary>
		[BetterEnumItemInfo (Text = "Inference", TextPlural = "Inferences")]
		Inference = 0x14210,
		[BetterEnumItemInfo (Text = "Conflict", TextPlural = "Conflicts")]
		Conflict = 0x14220,
		[BetterEnumItemInfo (Text = "Rephrase", TextPlural = "Rephrases")]
		Rephrase = 0x14230,
					
		[BetterEnumItemInfo (Text = "Illocutionary Force", TextPlural = "Illocutionary Forces")]
		IllocutionaryForce = 0x15000,
				
		[BetterEnumItemInfo (Text = "Locution-Anchored Illocutionary Force", TextPlural = "Locution-Anchored Illocutionary Forces")]
		LocutionAnchoredIllocutionaryForce = 0x15100,
		[BetterEnumItemInfo (Text = "Asserting", TextPlural = "Assertings")]
		Asserting = 0x15110,
		[BetterEnumItemInfo (Text = "Questioning", TextPlural = "Questionings")]
		Questioning = 0x15120,
		[BetterEnumItemInfo (Text = "Challenging", TextPlural = "Challengings")]
		Challenging = 0x15130,
		[BetterEnumItemInfo (Text = "Popular Conceding", TextPlural = "Popular Concedings")]
		PopularConceding = 0x15140,

		[BetterEnumItemInfo (Text = "Transition-Anchored Illocutionary Force", TextPlural = "Transition-Anchored Illocutionary Forces")]
		TransitionAnchoredIllocutionaryForce = 0x15200,
		/// <summary>
		/// Transition-anchored forces 0x152x0 follow the same layout as the locution-anchored
		/// forces 0x151x0.
		/// </summary>
		[BetterEnumItemInfo (Text = "Arguing", TextPlural = "Arguings")]
		Arguing = 0x15210,
		[BetterEnumItemInfo (Text = "Agreeing", TextPlural = "Agreeings")]
		Agreeing = 0x15220,
		[BetterEnumItemInfo (Text = "Disagreeing", TextPlural = "Disagreeings")]
		Disagreeing = 0x15230,
		[BetterEnumItemInfo (Text = "Restating", TextPlural = "Restatings")]
		Restating = 0x15240
		}
	}
