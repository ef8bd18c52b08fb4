/*
 * Provides one shared BetterEnumType instance for each argumentation enumeration. Each instance is
 * created by a static initializer when the class is first used and is then reused for text lookups
 * through AllItems, as the MatchesText overrides of Proposition and Questioning do. Most instances
 * use the parameterless constructor. A few receive an integer array, which is passed to
 * BetterEnumType unchanged. GetFlagText extends the ArgumentationRole instance so that a
 * combination of role flags can be shown as readable text.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Argumentation enumerations of potential values
/// </summary>
public static class BetterEnums
{
	#region Public static properties

	//**********************************************************
	public static BetterEnumType<ArgumentationModelElementKind> ArgumentationModelElementKindEnum
	{
		// The property is get-only with an initializer, so callers cannot replace the instance
		// after type initialization; the same holds for every enum property below.
		get;
	} = new (new [] { 4, 4, 4, 4, 4 });

	//**********************************************************
	public static BetterEnumType<TransitionType> TransitionTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<StatementType> StatementTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<Tense> TenseEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<FactualAspect> FactualAspectEnum { get; } =
		new (new [] { 2, 3, 2 });

	//**********************************************************
	public static BetterEnumType<OntologicalAspect> OntologicalAspectEnum { get; } =
		new (new [] { 2, 2, 2, 2, 2, 2 });

	//**********************************************************
	public static BetterEnumType<Modality> ModalityEnum { get; } = new (new [] { 3, 2, 2 });

	//**********************************************************
	public static BetterEnumType<DiscourseOrientation> DiscourseOrientationEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<ArgumentationRole> ArgumentationRoleEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<InferenceType> InferenceTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<RephraseType> RephraseTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<AssertingType> AssertingTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<QuestioningType> QuestioningTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<ArguingType> ArguingTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<AgreeingType> AgreeingTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<DisagreeingType> DisagreeingTypeEnum { get; } = new ();

	//**********************************************************
	public static BetterEnumType<ParticipationUnitType> ParticipationUnitTypeEnum
	{
		// ParticipationUnitType comes from the Participation analytics namespace imported above
		// rather than from this engine's own types.
		get;
	} = new ();

	#endregion
	#region Public static methods

	//**********************************************************
	/// <summary>
	/// Gets the texts of the roles set in a combination of argumentation roles, joined by commas,
	/// or the text of None when no role is set.
	/// </summary>
	/// <param name="bPlural">Whether the plural texts are used.</param>
	public static string GetFlagText (this BetterEnumType<ArgumentationRole> bet, ArgumentationRole ar, bool bPlural)
	{
		// None needs its own branch because ar.HasFlag(None) is true for every value. None is
		// therefore filtered out of the general case, and that case would leave None itself with
		// an empty list. For a combination such as Premise | Attacked, every item whose bits are
		// all contained in ar is kept, in AllItems order.
		var beis = ar == ArgumentationRole.None ? [ bet.AllItems[ar] ]
			: bet.AllItems.Where (bei => bei.Value != ArgumentationRole.None && ar.HasFlag (bei.Value)).ToList ();
		// Selected items are joined with ", ", using TextPlural or Text depending on bPlural. An
		// input that matches no item yields an empty string.
		return string.Join (", ", beis.Select (bei => bPlural ? bei.TextPlural : bei.Text));
	}

	#endregion
}
