using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

/// <summary>
/// Root record: a proposition of a document's argumentation model that adheres directly to a
/// position.
/// </summary>
public record PrimaryArgumentationPositionReasoningRecord : ArgumentationPositionReasoningRecord
{
    internal PrimaryArgumentationPositionReasoningRecord(Document doc, Proposition prop, double dCogency, double dRelativeCogency, AdherenceDegree add)
        : base(doc, prop, dCogency, dRelativeCogency)
    {
        AdherenceDegree = add;
    }

    public AdherenceDegree AdherenceDegree { get; }

    public override string Relationship => ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[AdherenceDegree].Text;
}
