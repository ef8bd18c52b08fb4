/*
 * Models a position stated inside a theme, with symmetric incompatibility links to other positions
 * and adherences from agents. IsDomineering is set directly. Resisting and significant
 * acquiescence are derived from the domineering state of incompatible positions, or of compatible
 * ones under the same root theme. The relationship methods update both sides, and deletion undoes
 * incompatibilities and adherences before the position leaves the theme.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine;

public class Position : ContextElement
{
    #region Constructor

    /// <summary>
    /// OwnerTheme is assigned first, which registers the position in the theme, because the
    /// Statement check reads OwnerTheme.Positions; a rejected statement is undone through
    /// DeletePosition before rethrowing. Mode, Prevalence and Acceptability then start as Unknown.
    /// </summary>
    internal Position
        (Theme thOwner, int iId, string strIdentifier, string strStatement)
            : base(thOwner.Owner, iId, strIdentifier)
    {
        OwnerTheme = thOwner;
        try
        {
            Statement = strStatement;
        }
        catch
        {
            OwnerTheme.DeletePosition(iId);
            throw;
        }

        Mode = PositionMode.Unknown;
        Prevalence = PositionPrevalence.Unknown;
        Acceptability = PositionAcceptability.Unknown;

        Description = string.Empty;
    }

    #endregion

    #region Public environment

    #region Direct properties

    public string Statement
    {
        get => m_strStatement;
        set
        {
            // A statement must be unique only within the owning theme and be 1 to 1024 characters
            // long; this position itself is excluded from the comparison.
            PropertyValidator.ValidatePropertyStringUnique(
                nameof(Statement),
                value, 1, 1024,
                OwnerTheme.Positions.Where(po => po != this).Select(po => po.Statement));
            m_strStatement = value;
        }
    }

    public PositionMode Mode { get; set; }

    public PositionPrevalence Prevalence { get; set; }

    public PositionAcceptability Acceptability { get; set; }

    public string Description
    {
        get => m_strDescription;
        set
        {
            PropertyValidator.ValidatePropertyString(
                nameof(Description), value, 0, Globals.DescriptionMaxLength);
            m_strDescription = value;
        }
    }

    public ContextElementCollection<Position> IncompatiblePositions { get; } = [];

    public TriValue IsDomineering { get; set; }
    public TriValue IsResisting
    {
        get
        {
            // Any runs first, so one domineering incompatible position gives True even if others
            // are indeterminate. All is true on an empty sequence, so a position with no
            // incompatibilities is False, while {false, indeterminate} gives Indeterminate.
            if (IncompatiblePositions.Any(po => po.IsDomineering.IsTrue)) return TriValue.True;
            if (IncompatiblePositions.All(po => po.IsDomineering.IsFalse)) return TriValue.False;
            return TriValue.Indeterminate;
        }
    }
    public TriValue IsSignificantlyAcquiescing
    {
        get
        {
            // Only compatible positions under the same root theme count. The answer is True or
            // False, never Indeterminate, so an indeterminate domineering state counts as not
            // domineering.
            if (CompatiblePositions.Any(
                po => po.OwnerTheme.RootAncestor == OwnerTheme.RootAncestor
                && po.IsDomineering.IsTrue
                )) return TriValue.True;

            return TriValue.False;
        }
    }

    #endregion

    #region Derived properties

    #region Implementation of abstract properties of parent class

    public override ContextElementKind ElementKind => ContextElementKind.Position;
    public override string TypePrefix => "PO";
    public override string SimpleText => Statement;
    /// <summary>
    /// Appends this key to the theme's sort key, so positions sort right after their theme.
    /// </summary>
    public override string DependencySortKey => OwnerTheme.DependencySortKey + "/" + Key;
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
            || Statement.Contains(strText, StringComparison.OrdinalIgnoreCase)
            || bIncludeAllProperties
                && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #region Context element relationships with other items

    public Theme OwnerTheme
    {
        get => m_thOwner;
        set
        {
            Validation.ValidatePropertyItem(nameof(OwnerTheme), value, false, Owner.Themes);

            m_thOwner?.Positions.Remove(this);
            m_thOwner = value;
            m_thOwner.Positions.Add(this);
        }
    }

    /// <summary>
    /// Built anew on every read from all positions of the context, not just this theme, minus this
    /// position and its incompatible ones; callers filter by root theme where needed.
    /// </summary>
    public ContextElementCollection<Position> CompatiblePositions
    {
        get
        {
            ContextElementCollection<Position> pos = [];
            foreach (var po in Owner.Positions.Where(other => other != this && !IncompatiblePositions.Contains(other)))
            {
                pos.Add(po);
            }

            return pos;
        }
    }

    public ContextElementCollection<Position> ResistingDomineeringPositions
    {
        get
        {
            ContextElementCollection<Position> pos = [];
            // Holds exactly the positions that make IsResisting True.
            foreach (var po in IncompatiblePositions.Where(po => po.IsDomineering.IsTrue))
            {
                pos.Add(po);
            }

            return pos;
        }
    }

    public ContextElementCollection<Position> SignificantlyAcquiescingToDomineeringPositions
    {
        get
        {
            ContextElementCollection<Position> pos = [];
            // Uses the same filter as IsSignificantlyAcquiescing, returning the matches instead of
            // a flag.
            foreach (var po in CompatiblePositions.Where(
                po => po.OwnerTheme.RootAncestor ==
                OwnerTheme.RootAncestor
                && po.IsDomineering.IsTrue))
            {
                pos.Add(po);
            }

            return pos;
        }
    }

    #endregion

    #region Context element relationships with other context elements

    readonly List<AgentAdherence> m_aads = [];
    public IReadOnlyList<AgentAdherence> Adherences => m_aads;

    #endregion

    #endregion

    #region Methods

    #region Context element relationships with other items

    public void AddIncompatiblePosition(Position po)
    {
        // The other position must lie in this theme's root tree. Adding an existing link returns
        // early, and both sides are updated so the relation stays symmetric.
        Validation.ValidatePropertyItem(
            nameof(po), po, false, OwnerTheme.RootAncestor.GetOwnOrDescendantPositions()
            );

        if (IncompatiblePositions.Contains(po)) return;

        IncompatiblePositions.Add(po);
        po.IncompatiblePositions.Add(this);
    }
    public void RemoveIncompatiblePosition(Position po)
    {
        if (IncompatiblePositions.Contains(po) == false) return;

        IncompatiblePositions.Remove(po);
        po.IncompatiblePositions.Remove(this);
    }
    public void RemoveAllIncompatiblePositions()
    {
        // Iterates a snapshot because RemoveIncompatiblePosition removes from
        // IncompatiblePositions.
        IncompatiblePositions.ToList().ForEach(RemoveIncompatiblePosition);
    }

    #endregion

    #region Context element relationships with other context elements

    public AgentAdherence AddNewAdherence(Agent ag, AdherenceDegree add)
    {
        // Only agents in this theme's root tree may adhere, each at most once per position; the
        // adherence is recorded here and on the agent.
        Validation.ValidatePropertyItem(
            nameof(ag), ag, false, OwnerTheme.RootAncestor.GetOwnOrDescendantAgents()
            );

        if (m_aads.Any(aad => aad.Agent == ag))
            throw new SemanticsException($"This position already has an adherence for agent '{ag}'.");

        AgentAdherence aad = new(ag, this, add);
        m_aads.Add(aad);
        ag.LinkAdherence(aad);
        return aad;
    }

    public void DeleteAdherence(Agent ag)
    {
        var aad = m_aads.FirstOrDefault(ad => ad.Agent == ag);
        if (aad is null) return;

        m_aads.Remove(aad);
        ag.UnLinkAdherence(aad);
    }

    public void DeleteAllAdherences()
    {
        // ToList snapshots the list, because DeleteAdherence removes entries from m_aads.
        Adherences.ToList().ForEach(aad => DeleteAdherence(aad.Agent));
    }

    #endregion

    #endregion

    #endregion

    #region Helper methods

    #region Implementation of abstract methods of parent class

    protected override void DeleteImpl()
    {
        // Both kinds of link are also removed from the other side before the position leaves its
        // theme's list.
        RemoveAllIncompatiblePositions();
        DeleteAllAdherences();
        OwnerTheme.Positions.Remove(this);
    }

    #endregion

    internal void LinkAdherence(AgentAdherence aad)
    {
        m_aads.Add(aad);
    }

    internal void UnLinkAdherence(AgentAdherence aad)
    {
        m_aads.Remove(aad);
    }

    #endregion

    #region Private data members

    #region Direct properties

    string m_strStatement;
    string m_strDescription;
    Theme m_thOwner;

    #endregion

    #endregion
}
