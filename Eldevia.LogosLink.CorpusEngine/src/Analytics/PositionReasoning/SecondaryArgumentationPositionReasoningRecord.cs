using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

/// <summary>
/// Child record: a proposition reached as a premise of an inference or the source of a conflict
/// that leads to its parent record's proposition.
/// </summary>
public record SecondaryArgumentationPositionReasoningRecord : ArgumentationPositionReasoningRecord
{
    internal SecondaryArgumentationPositionReasoningRecord(Document doc, Proposition prop, double dCogency, double dRelativeCogency, ArgumentationRelation arel)
        : base(doc, prop, dCogency, dRelativeCogency)
    {
        ArgumentationRelation = arel;
    }

    public ArgumentationRelation ArgumentationRelation { get; }

    public override string Relationship => ArgumentationEngine.BetterEnums.ArgumentationModelElementKindEnum.AllItems[ArgumentationRelation.ElementKind].Text;
}
