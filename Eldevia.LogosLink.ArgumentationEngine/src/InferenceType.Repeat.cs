/*
 * Lists the inference types an argument can be labelled with, stored as a byte. Unknown is zero,
 * so a default or unset value reads as Unknown. The sixty named members take the dense codes 0x01
 * to 0x3c in alphabetical order of their identifiers. Each member carries its display label in a
 * BetterEnumItemInfo attribute.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
///   Enlists inference types.
/// </summary>
public enum InferenceType : byte
{
    /// <summary>
    /// Where the label uses nameof, the text equals the identifier, so renaming the member also
    /// renames what is shown.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0x00,

    /// <summary>
    /// Labels that need spaces or lower-case joining words such as to, of and for are written as
    /// literals, and they do not follow renames.
    /// </summary>
    [BetterEnumItemInfo(Text = "Circumstantial Ad Hominem")]
    CircumstantialAdHominem = 0x01,
    [BetterEnumItemInfo(Text = nameof(Ethotic))]
    Ethotic = 0x02,
    [BetterEnumItemInfo(Text = "For Constitutive Rule Claims")]
    ForConstitutiveRuleClaims = 0x03,
    /// <summary>
    /// Members starting with For sort before the From group, which is why they hold 0x03 and 0x04.
    /// </summary>
    [BetterEnumItemInfo(Text = "For Exceptional Case")]
    ForExceptionalCase = 0x04,
    [BetterEnumItemInfo(Text = "From Abduction")]
    FromAbduction = 0x05,
    [BetterEnumItemInfo(Text = "From Alternatives")]
    FromAlternatives = 0x06,
    [BetterEnumItemInfo(Text = "From Analogy")]
    FromAnalogy = 0x07,
    [BetterEnumItemInfo(Text = "From Bias")]
    FromBias = 0x08,
    [BetterEnumItemInfo(Text = "From Bias Ad Hominem")]
    FromBiasAdHominem = 0x09,
    /// <summary>
    /// Codes run without gaps, so a member inserted here in alphabetical order would shift the byte
    /// value of every member after it.
    /// </summary>
    [BetterEnumItemInfo(Text = "From Cause to Effect")]
    FromCauseToEffect = 0x0a,
    [BetterEnumItemInfo(Text = "From Commitment")]
    FromCommitment = 0x0b,
    [BetterEnumItemInfo(Text = "From Composition")]
    FromComposition = 0x0c,
    [BetterEnumItemInfo(Text = "From Correlation to Cause")]
    FromCorrelationToCause = 0x0d,
    [BetterEnumItemInfo(Text = "From Danger Appeal")]
    FromDangerAppeal = 0x0e,
    [BetterEnumItemInfo(Text = "From Definition to Verbal Classification")]
    FromDefinitionToVerbalClassification = 0x0f,
    [BetterEnumItemInfo(Text = "From Distress")]
    FromDistress = 0x10,
    [BetterEnumItemInfo(Text = "From Division")]
    FromDivision = 0x11,
    [BetterEnumItemInfo(Text = "From Epistemic Ignorance")]
    FromEpistemicIgnorance = 0x12,
    [BetterEnumItemInfo(Text = "From Evidence to Hypothesis")]
    FromEvidenceToHypothesis = 0x13,
    [BetterEnumItemInfo(Text = "From Example")]
    FromExample = 0x14,
    [BetterEnumItemInfo(Text = "From Expert Opinion")]
    FromExpertOpinion = 0x15,
    [BetterEnumItemInfo(Text = "From Fear Appeal")]
    FromFearAppeal = 0x16,
    [BetterEnumItemInfo(Text = "From Gradualism")]
    FromGradualism = 0x17,
    [BetterEnumItemInfo(Text = "From Group Membership")]
    FromGroupMembership = 0x18,
    /// <summary>
    /// FromIgnorance at 0x19 and FromEpistemicIgnorance at 0x12 are separate codes; alphabetical
    /// order, not relatedness, decides their position.
    /// </summary>
    [BetterEnumItemInfo(Text = "From Ignorance")]
    FromIgnorance = 0x19,
    [BetterEnumItemInfo(Text = "From Inconsistent Commitment")]
    FromInconsistentCommitment = 0x1a,
    [BetterEnumItemInfo(Text = "From Interaction of Act and Person")]
    FromInteractionOfActAndPerson = 0x1b,
    [BetterEnumItemInfo(Text = "From Memory")]
    FromMemory = 0x1c,
    [BetterEnumItemInfo(Text = "From Need for Help")]
    FromNeedForHelp = 0x1d,
    [BetterEnumItemInfo(Text = "From Negative Consequences")]
    FromNegativeConsequences = 0x1e,
    [BetterEnumItemInfo(Text = "From Opposition")]
    FromOpposition = 0x1f,
    [BetterEnumItemInfo(Text = "From Perception")]
    FromPerception = 0x20,
    [BetterEnumItemInfo(Text = "From Plea for Excuse")]
    FromPleaForExcuse = 0x21,
    [BetterEnumItemInfo(Text = "From Popular Opinion")]
    FromPopularOpinion = 0x22,
    [BetterEnumItemInfo(Text = "From Popular Practice")]
    FromPopularPractice = 0x23,
    [BetterEnumItemInfo(Text = "From Position to Know")]
    FromPositionToKnow = 0x24,
    [BetterEnumItemInfo(Text = "From Positive Consequences")]
    FromPositiveConsequences = 0x25,
    [BetterEnumItemInfo(Text = "From Precedent")]
    FromPrecedent = 0x26,
    [BetterEnumItemInfo(Text = "From Rhetorical Opposition")]
    FromRhetoricalOpposition = 0x27,
    [BetterEnumItemInfo(Text = "From Rules")]
    FromRules = 0x28,
    [BetterEnumItemInfo(Text = "From Sacrifice")]
    FromSacrifice = 0x29,
    [BetterEnumItemInfo(Text = "From Sign")]
    FromSign = 0x2a,
    [BetterEnumItemInfo(Text = "From Sunk Costs")]
    FromSunkCosts = 0x2b,
    [BetterEnumItemInfo(Text = "From Threat")]
    FromThreat = 0x2c,
    [BetterEnumItemInfo(Text = "From Values")]
    FromValues = 0x2d,
    [BetterEnumItemInfo(Text = "From Verbal Classification")]
    FromVerbalClassification = 0x2e,
    /// <summary>
    /// The three verbal classification variants are adjacent, 0x2e to 0x30, only because their
    /// names sort together.
    /// </summary>
    [BetterEnumItemInfo(Text = "From Verbal Classification Arbitrariness")]
    FromVerbalClassificationArbitrariness = 0x2f,
    [BetterEnumItemInfo(Text = "From Verbal Classification Vagueness")]
    FromVerbalClassificationVagueness = 0x30,
    [BetterEnumItemInfo(Text = "From Waste")]
    FromWaste = 0x31,
    [BetterEnumItemInfo(Text = "From Witness Testimony")]
    FromWitnessTestimony = 0x32,
    /// <summary>
    /// The slippery slope variants are spread across 0x33, 0x38, 0x39, 0x3a and 0x3c, since each
    /// sorts by its leading word.
    /// </summary>
    [BetterEnumItemInfo(Text = "Full Slippery Slope")]
    FullSlipperySlope = 0x33,
    [BetterEnumItemInfo(Text = "Generic Ad Hominem")]
    GenericAdHominem = 0x34,
    /// <summary>
    /// PracticalReasoning and its analogy variant sit at 0x35 and 0x36, while the two-person
    /// variant sorts under T and lands at 0x3b.
    /// </summary>
    [BetterEnumItemInfo(Text = "Practical Reasoning")]
    PracticalReasoning = 0x35,
    [BetterEnumItemInfo(Text = "Practical Reasoning from Analogy")]
    PracticalReasoningFromAnalogy = 0x36,
    [BetterEnumItemInfo(Text = "Pragmatic Inconsistency")]
    PragmaticInconsistency = 0x37,
    [BetterEnumItemInfo(Text = "Precedent Slippery Slope")]
    PrecedentSlipperySlope = 0x38,
    [BetterEnumItemInfo(Text = "Slippery Slope")]
    SlipperySlope = 0x39,
    [BetterEnumItemInfo(Text = "Sorites Slippery Slope")]
    SoritesSlipperySlope = 0x3a,
    /// <summary>
    /// The hyphen in Two-Person appears only in the label, because the identifier cannot contain
    /// it.
    /// </summary>
    [BetterEnumItemInfo(Text = "Two-Person Practical Reasoning")]
    TwoPersonPracticalReasoning = 0x3b,
    /// <summary>
    /// This is the highest code. A new member appended after it takes 0x3d and leaves all existing
    /// values unchanged, and a byte allows codes up to 0xff.
    /// </summary>
    [BetterEnumItemInfo(Text = "Verbal Slippery Slope")]
    VerbalSlipperySlope = 0x3c
}
