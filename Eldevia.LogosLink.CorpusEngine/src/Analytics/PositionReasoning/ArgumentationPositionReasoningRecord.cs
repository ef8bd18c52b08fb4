/*
 * Abstract position-reasoning record for a document judged against an argument proposition,
 * carrying its absolute and relative cogency scores for derived records to build on.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

public abstract record ArgumentationPositionReasoningRecord : PositionReasoningRecord
{
    internal ArgumentationPositionReasoningRecord(Document doc, Proposition prop, double dCogency, double dRelativeCogency)
        : base(doc)
    {
        Proposition = prop;
        Cogency = dCogency;
        RelativeCogency = dRelativeCogency;
    }
    
    public Proposition Proposition { get; }
    
    public double Cogency { get; }
    
    public double RelativeCogency { get; }
    
    /// <summary>
    /// Key and content are joined with one space, the same single-space joining the agency record
    /// uses for its label.
    /// </summary>
    public override string Element => Proposition.Key + " " + Proposition.Content;
}
