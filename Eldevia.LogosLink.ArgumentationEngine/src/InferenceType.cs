/*
 * Byte-backed list of inference schemes, with Unknown first and the named schemes in alphabetical
 * order of their identifiers. No values are given explicitly, so each member's number is its
 * position, running from 0 to 60 across the 61 members. Inserting a new scheme at its alphabetical
 * place would renumber every later member, so any byte already saved or compared by number would
 * then name a different scheme. The Text attribute gives each member its display label.
 */
using System;
using System.Linq;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  public enum InferenceType: Byte
  {
    /// <summary>
    /// Unknown is 0, the default for an unset field.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Circumstantial Ad Hominem")]
    CircumstantialAdHominem,
    [BetterEnumItemInfo(Text = "Ethotic")]
    Ethotic,
    [BetterEnumItemInfo(Text = "For Constitutive Rule Claims")]
    ForConstitutiveRuleClaims,
    [BetterEnumItemInfo(Text = "For Exceptional Case")]
    ForExceptionalCase,
    [BetterEnumItemInfo(Text = "From Abduction")]
    FromAbduction,
    [BetterEnumItemInfo(Text = "From Alternatives")]
    FromAlternatives,
    [BetterEnumItemInfo(Text = "From Analogy")]
    FromAnalogy,
    [BetterEnumItemInfo(Text = "From Bias")]
    FromBias,
    /// <summary>
    /// Placed after FromBias by alphabetical order rather than beside the other ad hominem schemes,
    /// CircumstantialAdHominem 1 and GenericAdHominem 52, so related schemes do not share a number
    /// range.
    /// </summary>
    [BetterEnumItemInfo(Text = "From Bias Ad Hominem")]
    FromBiasAdHominem,
    [BetterEnumItemInfo(Text = "From Cause to Effect")]
    FromCauseToEffect,
    [BetterEnumItemInfo(Text = "From Commitment")]
    FromCommitment,
    [BetterEnumItemInfo(Text = "From Composition")]
    FromComposition,
    [BetterEnumItemInfo(Text = "From Correlation to Cause")]
    FromCorrelationToCause,
    [BetterEnumItemInfo(Text = "From Danger Appeal")]
    FromDangerAppeal,
    /// <summary>
    /// At value 15 this sits apart from FromVerbalClassification 46 and its Arbitrariness 47 and
    /// Vagueness 48 variants, again because of alphabetical order.
    /// </summary>
    [BetterEnumItemInfo(Text = "From Definition to Verbal Classification")]
    FromDefinitionToVerbalClassification,
    [BetterEnumItemInfo(Text = "From Distress")]
    FromDistress,
    [BetterEnumItemInfo(Text = "From Division")]
    FromDivision,
    [BetterEnumItemInfo(Text = "From Epistemic Ignorance")]
    FromEpistemicIgnorance,
    [BetterEnumItemInfo(Text = "From Evidence to Hypothesis")]
    FromEvidenceToHypothesis,
    [BetterEnumItemInfo(Text = "From Example")]
    FromExample,
    [BetterEnumItemInfo(Text = "From Expert Opinion")]
    FromExpertOpinion,
    [BetterEnumItemInfo(Text = "From Fear Appeal")]
    FromFearAppeal,
    [BetterEnumItemInfo(Text = "From Gradualism")]
    FromGradualism,
    [BetterEnumItemInfo(Text = "From Group Membership")]
    FromGroupMembership,
    [BetterEnumItemInfo(Text = "From Ignorance")]
    FromIgnorance,
    [BetterEnumItemInfo(Text = "From Inconsistent Commitment")]
    FromInconsistentCommitment,
    [BetterEnumItemInfo(Text = "From Interaction of Act and Person")]
    FromInteractionOfActAndPerson,
    [BetterEnumItemInfo(Text = "From Memory")]
    FromMemory,
    [BetterEnumItemInfo(Text = "From Need for Help")]
    FromNeedForHelp,
    [BetterEnumItemInfo(Text = "From Negative Consequences")]
    FromNegativeConsequences,
    [BetterEnumItemInfo(Text = "From Opposition")]
    FromOpposition,
    [BetterEnumItemInfo(Text = "From Perception")]
    FromPerception,
    [BetterEnumItemInfo(Text = "From Plea for Excuse")]
    FromPleaForExcuse,
    [BetterEnumItemInfo(Text = "From Popular Opinion")]
    FromPopularOpinion,
    [BetterEnumItemInfo(Text = "From Popular Practice")]
    FromPopularPractice,
    [BetterEnumItemInfo(Text = "From Position to Know")]
    FromPositionToKnow,
    [BetterEnumItemInfo(Text = "From Positive Consequences")]
    FromPositiveConsequences,
    [BetterEnumItemInfo(Text = "From Precedent")]
    FromPrecedent,
    [BetterEnumItemInfo(Text = "From Rhetorical Opposition")]
    FromRhetoricalOpposition,
    [BetterEnumItemInfo(Text = "From Rules")]
    FromRules,
    [BetterEnumItemInfo(Text = "From Sacrifice")]
    FromSacrifice,
    [BetterEnumItemInfo(Text = "From Sign")]
    FromSign,
    [BetterEnumItemInfo(Text = "From Sunk Costs")]
    FromSunkCosts,
    [BetterEnumItemInfo(Text = "From Threat")]
    FromThreat,
    [BetterEnumItemInfo(Text = "From Values")]
    FromValues,
    [BetterEnumItemInfo(Text = "From Verbal Classification")]
    FromVerbalClassification,
    [BetterEnumItemInfo(Text = "From Verbal Classification Arbitrariness")]
    FromVerbalClassificationArbitrariness,
    [BetterEnumItemInfo(Text = "From Verbal Classification Vagueness")]
    FromVerbalClassificationVagueness,
    [BetterEnumItemInfo(Text = "From Waste")]
    FromWaste,
    [BetterEnumItemInfo(Text = "From Witness Testimony")]
    FromWitnessTestimony,
    /// <summary>
    /// Slippery slope variants are scattered: Full 51, Precedent 56, plain 57, Sorites 58 and
    /// Verbal 60, so no single value range selects all of them.
    /// </summary>
    [BetterEnumItemInfo(Text = "Full Slippery Slope")]
    FullSlipperySlope,
    [BetterEnumItemInfo(Text = "Generic Ad Hominem")]
    GenericAdHominem,
    /// <summary>
    /// PracticalReasoning 53 and PracticalReasoningFromAnalogy 54 are adjacent only because their
    /// names sort together; TwoPersonPracticalReasoning is 59.
    /// </summary>
    [BetterEnumItemInfo(Text = "Practical Reasoning")]
    PracticalReasoning,
    [BetterEnumItemInfo(Text = "Practical Reasoning from Analogy")]
    PracticalReasoningFromAnalogy,
    [BetterEnumItemInfo(Text = "Pragmatic Inconsistency")]
    PragmaticInconsistency,
    [BetterEnumItemInfo(Text = "Precedent Slippery Slope")]
    PrecedentSlipperySlope,
    [BetterEnumItemInfo(Text = "Slippery Slope")]
    SlipperySlope,
    [BetterEnumItemInfo(Text = "Sorites Slippery Slope")]
    SoritesSlipperySlope,
    /// <summary>
    /// The label adds a hyphen the identifier lacks, so labels cannot be rebuilt from member names
    /// by inserting spaces alone.
    /// </summary>
    [BetterEnumItemInfo(Text = "Two-Person Practical Reasoning")]
    TwoPersonPracticalReasoning,
    /// <summary>
    /// Last member, value 60; a byte allows values up to 255, and appending after this keeps all
    /// earlier numbers unchanged.
    /// </summary>
    [BetterEnumItemInfo(Text = "Verbal Slippery Slope")]
    VerbalSlipperySlope
  }
}
