/*
 * Defines an agent that belongs directly to a context and sits in an organization hierarchy
 * through SuperAgent. Name and Description are validated before they are stored. WorkedFor and
 * IsRoot are derived from the SuperAgent chain. Adherences are kept in a list that changes only
 * through LinkAdherence and UnLinkAdherence. Deletion clears the agent's relationships and those
 * of its sub-organizations before the agent leaves the trees.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine;

public partial class Agent : ContextElement
{
    #region Constructor

    /// <summary>
    /// Name is assigned through its setter so the uniqueness and length checks run during
    /// construction; Description starts empty, which its minimum length of 0 allows.
    /// </summary>
    internal Agent(Context cxOwner, int iId, string strIdentifier, string strName)
        : base(cxOwner, iId, strIdentifier)
    {
        Name = strName;
        Description = string.Empty;
    }

    #endregion

    #region Public environment

    #region Direct properties

    public string Name
    {
        get => m_strName;
        set
        {
            // Uniqueness is checked against every other agent of the owning context, and excluding
            // this agent lets a name be reassigned to its current value. If validation throws,
            // m_strName keeps its old value.
            PropertyValidator.ValidatePropertyStringUnique(
                nameof(Name), value, 1, Lengths.nMaxAgentNameLen,
                Owner.Agents.Where(ag => ag != this).Select(ag => ag.Name));
            m_strName = value;
        }
    }

    public AgentKind AgentKind { get; set; }
    public string Description
    {
        get => m_strDescription;
        set
        {
            PropertyValidator.ValidatePropertyString(
                nameof(Description), value, 0, Lengths.nMaxDescriptionLen);
            m_strDescription = value;
        }
    }

    #endregion

    #region Derived properties

    #region Implementation of abstract properties of parent class

    public override ContextElementKind ElementKind => ContextElementKind.Agent;
    public override string TypePrefix => "AG";
    public override string SimpleText => Name;
    public override string DependencySortKey => Key;
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so Description is searched only when bIncludeAllProperties
    /// is set; bIncludeRelatedItems is only passed on to the base check.
    /// </summary>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
           || Name.Contains(strText, StringComparison.OrdinalIgnoreCase)
           || bIncludeAllProperties
               && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #region Context element relationships with other items

    public Agent? SuperOrganization => SuperAgent;
    public bool IsRoot => SuperOrganization is null;

    /// <summary>
    /// Walks up SuperAgent from the nearest superior to the root, so for A under B under C,
    /// A.WorkedFor is [B, C], and a root yields an empty list; a new list is built on each read.
    /// </summary>
    public IReadOnlyList<Agent> WorkedFor
    {
        get
        {
            List<Agent> l = [];
            Agent? ag = SuperAgent;
            while (ag != null)
            {
                l.Add(ag);
                ag = ag.SuperAgent;
            }

            return l;
        }
    }

    #region Implementation of abstract methods of parent class
    public override Context? DirectlyDependentOn => DependencyUtilities.FirstContextElementNotNull(SuperAgent);
    #endregion

    #endregion

    #region Context element relationships with other context elements

    readonly List<AgentAdherence> m_aads = [];
    public IReadOnlyList<AgentAdherence> Adherences => m_aads;

    #endregion

    #endregion

    #endregion

    #region Helper methods

    #region Implementation of abstract methods of parent class

    /// <summary>
    /// Each sub-organization also drops its own issue, position and pass relationships, and removal
    /// from the sub-trees and master tree comes last, after the loop over SubOrganizations.
    /// </summary>
    protected override void DeleteImpl()
    {
        DeleteLinksToAnyAnalystsWorkedFor();
        DeleteFromCompositionThemeRelationship();

        // Delete recipient/provider relationships
        RemoveAllAgentProvidesIssueRelationships();
        RemoveAllAgentProvidesPositionRelationships();
        RemoveAllAgentPassesAgentRelationships();

        // Delete any dependent recipient/provider relationships
        foreach (var ag in SubOrganizations)
        {
            ag.RemoveAllAgentProvidesIssueRelationships();
            ag.RemoveAllAgentProvidesPositionRelationships();
            ag.RemoveAllAgentPassesAgentRelationships();
        }

        DeleteFromSubTreesAndMasterTreeIfNotNull();
    }

    #endregion

    /// <summary>
    /// Only this agent's list changes and no duplicate check is made; List.Remove below drops the
    /// first match, or does nothing if the adherence is absent.
    /// </summary>
    public void LinkAdherence(AgentAdherence aad)
    {
        m_aads.Add(aad);
    }

    public void UnLinkAdherence(AgentAdherence aad)
    {
        m_aads.Remove(aad);
    }

    #endregion

    #region Private data members

    #region Direct properties

    string m_strName;
    string m_strDescription;

    #endregion

    #endregion
}
