/*
 * An inference links one or more premise propositions to a single conclusion inside an
 * argumentation model. The constructor rejects a conclusion that is also a premise, and AddPremise
 * and RemovePremise keep that rule and require at least one premise to remain, updating each
 * premise's outgoing relations as they go. Deletion first removes the incoming illocutionary force
 * and the relations aimed at this inference, then detaches it from its premises, its conclusion
 * and the owner's inference list.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;

using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.ArgumentationEngine;

public class Inference: ArgumentationRelation
{
    internal Inference(ArgumentationModel amOwner, int iId, IEnumerable<Proposition> propsPremises, Proposition propConclusion): base(amOwner, iId)
    {
        if (propsPremises.Contains(propConclusion)) throw new SemanticsException("A premise of an inference cannot be its conclusion too.");
        Premises.Add(propsPremises);
        Conclusion = propConclusion;
    }

    #region public members
    public InferenceType Type { get => m_type; set { PropertyValidator.ValidatePropertyEnum(nameof(Type), value, true); m_type = value; } }
    /// <summary>
    /// Sorts with its premises by taking the smallest premise sort key.
    /// </summary>
    public override string SortKey => Premises.Min(prop => prop.SortKey);
    public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Inference;
    public override string TypePrefix => "IN";
    public Proposition Conclusion { get => m_propConclusion; internal set { Validation.ValidatePropertyItem(nameof(Conclusion), value, false, Owner.Propositions); m_propConclusion = value; } }

    public ArgumentationModelElementCollection<Proposition> Premises { get; } = new();

    #region public overrides
    public override ArgumentationModelElementCollection<Proposition> AbstractSources => Premises;
    public override ArgumentationElement AbstractTarget => Conclusion;
    /// <summary>
    /// Also matches when the display text of the inference type contains the search text, ignoring
    /// case.
    /// </summary>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) => base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || InferenceTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);
    #endregion public overrides

    public void AddPremise(Proposition prop)
    {
        if (Conclusion == prop) throw new SemanticsException("A premise cannot be the conclusion as well.");
        // Adding a premise that is already present does nothing, so the proposition never lists
        // this inference twice.
        if (Premises.Contains(prop)) return;

        prop.OutgoingArgumentationRelations.Add(this);
        Premises.Add(prop);
    }

    public void RemovePremise(Proposition prop)
    {
        // The count is checked before membership, so with one premise left even a proposition that
        // is not a premise makes this throw.
        if (Premises.Count == 1) throw new SemanticsException("At least one premise must remain.");

        prop.OutgoingArgumentationRelations.Remove(this);
        Premises.Remove(prop);
    }
    #endregion public members

    #region protected overrides
    protected override void DeleteImpl()
    {
        IncomingIllocutionaryForce?.Delete();
        // A copy is iterated so the loop stays valid if a deletion changes this collection.
        IncomingArgumentationRelations.ToList().ForEach(arel => arel.Delete());
        Premises.ForEach(prop => prop.OutgoingArgumentationRelations.Remove(this));
        Conclusion.IncomingArgumentationRelations.Remove(this);
        Owner.Inferences.Remove(this);
    }
    #endregion protected overrides

    #region private data members
    private InferenceType m_type;
    private Proposition m_propConclusion;
    #endregion private data members
}
