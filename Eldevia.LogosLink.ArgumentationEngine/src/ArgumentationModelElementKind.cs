/*
 * Numbers each kind of model element so that its hex digits spell its place in a tree: the root is
 * 0x010000, and each deeper level sets the next lower hex digit. For example Asserting 0x015110
 * sits under LocutionAnchoredIllocutionaryForce 0x015100, which sits under IllocutionaryForce
 * 0x015000 and then the root. A kind's parent is found by zeroing its lowest nonzero hex digit.
 * Each level has room for fifteen children, digits 1 to F, since 0 in a digit marks the parent
 * itself.
 */
using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// Always insert new values, don't append!
  /// </remarks>
  public enum ArgumentationModelElementKind : UInt32
  {
    /// <summary>
    /// Root of the tree; every other value shares its leading 0x01.
    /// </summary>
    [BetterEnumItemInfo(Text = "Argumentation Model Element", TextPlural = "Argumentation Model Elements")]
    ArgumentationModelElement = 0x010000,
    [BetterEnumItemInfo(Text = "Speaker", TextPlural = "Speakers")]
    Speaker = 0x011000,
    [BetterEnumItemInfo(Text = "Discourse Element", TextPlural = "Discourse Elements")]
    DiscourseElement = 0x012000,
    [BetterEnumItemInfo(Text = "Locution", TextPlural = "Locutions")]
    Locution = 0x012100,
    [BetterEnumItemInfo(Text = "Transition", TextPlural = "Transitions")]
    Transition = 0x012200,
    /// <summary>
    /// Denotation has no children here, so its lower three digits stay zero.
    /// </summary>
    [BetterEnumItemInfo(Text = "Denotation", TextPlural = "Denotations")]
    Denotation = 0x013000,
    [BetterEnumItemInfo(Text = "Argumentation Element", TextPlural = "Argumentation Elements")]
    ArgumentationElement = 0x014000,
    [BetterEnumItemInfo(Text = "Proposition", TextPlural = "Propositions")]
    Proposition = 0x014100,
    [BetterEnumItemInfo(Text = "Argumentation Relation", TextPlural = "Argumentation Relations")]
    ArgumentationRelation = 0x014200,
    /// <summary>
    /// Inference 0x014210, Conflict 0x014220 and Rephrase 0x014230 differ from
    /// ArgumentationRelation 0x014200 only in the second-lowest hex digit, making them its
    /// fourth-level children.
    /// </summary>
    [BetterEnumItemInfo(Text = "Inference", TextPlural = "Inferences")]
    Inference = 0x014210,
    [BetterEnumItemInfo(Text = "Conflict", TextPlural = "Conflicts")]
    Conflict = 0x014220,
    [BetterEnumItemInfo(Text = "Rephrase", TextPlural = "Rephrases")]
    Rephrase = 0x014230,
    [BetterEnumItemInfo(Text = "Illocutionary Force", TextPlural = "Illocutionary Forces")]
    IllocutionaryForce = 0x015000,
    [BetterEnumItemInfo(Text = "Locution-Anchored Illocutionary Force", TextPlural = "Locution-Anchored Illocutionary Forces")]
    LocutionAnchoredIllocutionaryForce = 0x015100,
    [BetterEnumItemInfo(Text = "Asserting", TextPlural = "Assertings")]
    Asserting = 0x015110,
    [BetterEnumItemInfo(Text = "Questioning", TextPlural = "Questionings")]
    Questioning = 0x015120,
    [BetterEnumItemInfo(Text = "Challenging", TextPlural = "Challengings")]
    Challenging = 0x015130,
    [BetterEnumItemInfo(Text = "Popular Conceding", TextPlural = "Popular Concedings")]
    PopularConceding = 0x015140,
    [BetterEnumItemInfo(Text = "Directing", TextPlural = "Directings")]
    Directing = 0x015150,
    [BetterEnumItemInfo(Text = "Declaring", TextPlural = "Declarings")]
    Declaring = 0x015160,
    /// <summary>
    /// Second branch under IllocutionaryForce, with third digit 2, parallel to the
    /// locution-anchored branch at 0x015100.
    /// </summary>
    [BetterEnumItemInfo(Text = "Transition-Anchored Illocutionary Force", TextPlural = "Transition-Anchored Illocutionary Forces")]
    TransitionAnchoredIllocutionaryForce = 0x015200,
    [BetterEnumItemInfo(Text = "Arguing", TextPlural = "Arguings")]
    Arguing = 0x015210,
    [BetterEnumItemInfo(Text = "Agreeing", TextPlural = "Agreeings")]
    Agreeing = 0x015220,
    [BetterEnumItemInfo(Text = "Disagreeing", TextPlural = "Disagreeings")]
    Disagreeing = 0x015230,
    [BetterEnumItemInfo(Text = "Restating", TextPlural = "Restatings")]
    Restating = 0x015240,
  }
}
