/*
 * Models an agent that belongs to a theme and forms a tree through ParentAgent, with full names
 * and sort keys built by joining names or keys with '/'. The OwnerTheme and ParentAgent setters
 * keep the theme's Agents and the parent's SubAgents in step, and the parent setter refuses cycles
 * and cross-theme links. Adherences to positions are added and removed here and mirrored on the
 * Position side. Deletion lifts children up one level, drops adherences and detaches the agent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ContextEngine;

public class Agent : ContextElement
{
    private string m_strName;
    private string m_strDescription;
    private Theme m_thOwner;
    private Agent? m_agParent;

    /// <summary>
    /// OwnerTheme must be set before Name because the name check reads OwnerTheme.Agents; that
    /// setter already registers the agent, so a rejected name is undone through DeleteAgent before
    /// the exception is rethrown.
    /// </summary>
    internal Agent(Theme thOwner, int iId, string strIdentifier, string strName) : base(thOwner.Owner, iId, strIdentifier)
    {
        OwnerTheme = thOwner;
        try
        {
            Name = strName;
        }
        catch
        {
            OwnerTheme.DeleteAgent(iId);
            throw;
        }

        Description = string.Empty;
    }

    public string Name
    {
        get => m_strName;
        set
        {
            PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, Globals.NameMaxLength, OwnerTheme.Agents.Where(ag => ag != this).Select(ag => ag.Name));
            // '/' is rejected because FullName joins names with it; for a root Gov with child
            // Unit, the child's FullName is "Gov/Unit" and its Depth is 1.
            if (value.Contains("/"))
                throw new DataValidationException("Agent names cannot contain the '/' character, which is reserved as a separator.");
            m_strName = value;
        }
    }

    public bool IsRoot => ParentAgent == null;

    public AgentKind AgentKind { get; set; }

    public Agent? SuperOrganization => ParentAgent;

    public IReadOnlyList<Agent> WorkedFor => GetAncestors().ToList();

    public int Depth => IsRoot ? 0 : 1 + ParentAgent!.Depth;

    public string FullName => IsRoot ? Name : ParentAgent!.FullName + "/" + Name;

    public string Description
    {
        get => m_strDescription;
        set
        {
            PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, Globals.DescriptionMaxLength);
            m_strDescription = value;
        }
    }

    public override ContextElementKind ElementKind => ContextElementKind.Agent;
    public override string TypePrefix => "AG";
    public override string SimpleText => FullName;
    /// <summary>
    /// Prefixes the keys of the parent chain, so a child with key K2 under a root with key K1 gets
    /// "K1/K2" and sorts after its parent.
    /// </summary>
    public override string DependencySortKey => ParentAgent == null ? Key : ParentAgent.DependencySortKey + "/" + Key;

    public Theme OwnerTheme
    {
        get => m_thOwner;
        set
        {
            // The value must be non-null and one of the context's themes; the agent then moves
            // from the old theme's Agents to the new one's.
            Validation.ValidatePropertyItem(nameof(OwnerTheme), value, false, Owner.Themes);
            m_thOwner?.Agents.Remove(this);
            m_thOwner = value;
            m_thOwner.Agents.Add(this);
        }
    }

    public Agent? ParentAgent
    {
        get => m_agParent;
        set
        {
            Validation.ValidatePropertyItem(nameof(ParentAgent), value, true, OwnerTheme.Agents);
            if (value is not null)
            {
                // Rejecting itself and its descendants as parent keeps the hierarchy free of
                // cycles, which Depth, FullName and RootAncestor recurse over.
                if (value == this || value.IsDescendantOf(this))
                    throw new SemanticsException($"The agent {value.Key} cannot be parent of {Key} because it is already its descendant.");
                if (value.OwnerTheme != OwnerTheme)
                    throw new SemanticsException($"The agent {value.Key} cannot be parent of {Key} because it belongs to a different theme.");
            }
            m_agParent?.SubAgents.Remove(this);
            m_agParent = value;
            if (m_agParent is not null)
                m_agParent.SubAgents.Add(this);
        }
    }

    public ContextElementCollection<Agent> SubAgents { get; } = [];
    private readonly List<AgentAdherence> m_aads = [];
    public IReadOnlyList<AgentAdherence> Adherences => m_aads;

    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
               Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
               bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
               bIncludeRelatedItems && SubAgents.Any(agSub => agSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems));
    }

    public Agent RootAncestor => ParentAgent == null ? this : ParentAgent.RootAncestor;

    public IEnumerable<Agent> GetAncestors()
    {
        EnsureIsNotDeleted();
        var ag = new List<Agent>();
        for (Agent? agCurr = ParentAgent; agCurr != null; agCurr = agCurr.ParentAgent)
            ag.Add(agCurr);
        return ag;
    }

    /// <summary>
    /// Depth-first, each child is followed by its own descendants: for A with children B (holding
    /// C) and D, the result is [B, C, D].
    /// </summary>
    public IEnumerable<Agent> GetDescendants()
    {
        EnsureIsNotDeleted();
        var ag = new List<Agent>();
        foreach (Agent ad in SubAgents)
        {
            ag.Add(ad);
            ag.AddRange(ad.GetDescendants());
        }

        return ag;
    }

    public bool IsAncestorOf(Agent agTarget)
    {
        return agTarget.GetAncestors().Contains(this);
    }

    public bool IsDescendantOf(Agent agTarget)
    {
        return GetAncestors().Contains(agTarget);
    }

    /// <summary>
    /// Allows at most one adherence per position; the new adherence is recorded here and on the
    /// position through LinkAdherence.
    /// </summary>
    public AgentAdherence AddNewAdherence(Position po, AdherenceDegree add)
    {
        if (m_aads.Any(aad => aad.Position == po))
            throw new Eldevia.LogosLink.Common.SemanticsException($"This agent already has an adherence for position '{po}'.");
        var aad = new AgentAdherence(this, po, add);
        m_aads.Add(aad);
        po.LinkAdherence(aad);
        return aad;
    }

    public void DeleteAdherence(Position po)
    {
        AgentAdherence? aad = m_aads.FirstOrDefault(ad => ad.Position == po);
        if (aad is null)
            return;
        m_aads.Remove(aad);
        po.UnLinkAdherence(aad);
    }

    public void DeleteAllAdherences()
    {
        // ToList takes a snapshot because DeleteAdherence removes from m_aads, and changing a List
        // while enumerating it throws.
        Adherences.ToList().ForEach(aad => DeleteAdherence(aad.Position));
    }

    protected override void DeleteImpl()
    {
        // Children move up one level, either to this agent's parent or to root; SubAgents is
        // copied first because each ParentAgent assignment removes the child from this collection.
        if (ParentAgent != null)
            SubAgents.ToList().ForEach(agSub => agSub.ParentAgent = ParentAgent);
        else
            SubAgents.ToList().ForEach(agSub => agSub.ParentAgent = null);

        DeleteAllAdherences();

        ParentAgent?.SubAgents.Remove(this);
        OwnerTheme.Agents.Remove(this);
    }

    internal void LinkAdherence(AgentAdherence aad)
    {
        m_aads.Add(aad);
    }

    internal void UnLinkAdherence(AgentAdherence aad)
    {
        m_aads.Remove(aad);
    }
}
