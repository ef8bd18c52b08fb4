/*
 * Holds one shared, get-only BetterEnumType instance for each enum used by the argumentation
 * model, grouped by the element family that uses it. Each instance is created once with the class.
 * Other classes such as Proposition and Questioning index its AllItems by an enum value and read
 * Text, so that searches can match an enum value's display text.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   public static class BetterEnums
   {
      /// <summary>
      /// This is one of four entries built from an integer array; every other entry uses the
      /// parameterless constructor.
      /// </summary>
      public static BetterEnumType<ArgumentationModelElementKind> ArgumentationModelElementKindEnum { get; } = new( new[] { 4, 4, 4, 4, 4 } );

      // Locutions
      public static BetterEnumType<TransitionType> TransitionTypeEnum { get; } = new();

      // Propositions
      public static BetterEnumType<StatementType> StatementTypeEnum { get; } = new();

      public static BetterEnumType<Tense> TenseEnum { get; } = new();

      /// <summary>
      /// Takes an integer array like ArgumentationModelElementKindEnum; the array's length and
      /// values are read by BetterEnumType.
      /// </summary>
      public static BetterEnumType<FactualAspect> FactualAspectEnum { get; } = new( new[] { 2, 3, 2 } );

      /// <summary>
      /// Also array-initialised; the OntologicalAspect values it covers feed Proposition's
      /// derived-aspect properties and text matching.
      /// </summary>
      public static BetterEnumType<OntologicalAspect> OntologicalAspectEnum { get; } = new( new[] { 2, 2, 2, 2, 2, 2 } );

      /// <summary>
      /// The last of the four array-initialised entries.
      /// </summary>
      public static BetterEnumType<Modality> ModalityEnum { get; } = new( new[] { 3, 2, 2 } );

      // Inferences
      public static BetterEnumType<DiscourseOrientation> DiscourseOrientationEnum { get; } = new();

      public static BetterEnumType<InferenceType> InferenceTypeEnum { get; } = new();

      // Rephrases
      public static BetterEnumType<RephraseType> RephraseTypeEnum { get; } = new();

      // IllocutionaryForces
      public static BetterEnumType<AssertingType> AssertingTypeEnum { get; } = new();

      public static BetterEnumType<QuestioningType> QuestioningTypeEnum { get; } = new();

      public static BetterEnumType<ArguingType> ArguingTypeEnum { get; } = new();

      public static BetterEnumType<AgreeingType> AgreeingTypeEnum { get; } = new();

      public static BetterEnumType<DisagreeingType> DisagreeingTypeEnum { get; } = new();

      public static BetterEnumType<ParticipationUnitType> ParticipationUnitTypeEnum { get; } = new();
   }
}
