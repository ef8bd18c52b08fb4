using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Represents a theme in the context dataset. A theme is a topic, issue or question that the agents 
    /// are concerned with and may hold positions about. Themes can be organised hierarchically, with 
    /// parent-child relations between them.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    public class Theme: ContextElement
    {
        #region Backing variables -

        /// <summary>
        /// Set only through Name, so it is 1 to 128 characters, unique among the context's themes
        /// and free of '/'.
        /// </summary>
        private string m_strName;

        private string m_strDescription;

        /// <summary>
        /// Null marks a root theme. Set only through ParentTheme, which keeps the parent's
        /// SubThemes in step.
        /// </summary>
        private Theme? m_thParent;

        #endregion // Backing variables

        #region Constructor and destructor -

        /// <summary>
        /// (Constructor) Initialises a new instance of the class.
        /// </summary>
        /// <param name="cxOwner">The context in which the item is created.</param>
        /// <param name="iId">The unique numeric ID assigned to the theme.</param>
        /// <param name="strIdentifier">The textual identifier assigned to the theme.</param>
        /// <param name="strName">The name of the theme.</param>
        /// <exception cref="ArgumentNullException"
        internal Theme(Context cxOwner, int iId, string strIdentifier, string strName):
        base(cxOwner, iId, strIdentifier)
        {
            // This goes through the validating setter, so a duplicate name, a name longer than 128
            // characters or a name containing '/' stops construction.
            Name = strName;
            // An empty description is valid, since Description accepts 0 to 4000 characters.
            Description = string.Empty;
        }

        #endregion // Constructor and destructor

        #region Public properties -

        #region Attributes

        /// <summary>
        /// Gets or sets the name of the theme.
        /// </summary>
        /// <exception cref="ArgumentNullException"
        /// <exception cref="DataValidationException"
        public string Name
        {
            get => m_strName;
            set
            {
                // The theme itself is left out of the uniqueness check, so assigning its current
                // name again passes. The check covers every theme in the context, not just the
                // siblings.
                PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, Globals.NameMaxLength,
                    from th in Owner.Themes where th != this select th.Name);
                // '/' joins names in FullName and keys in DependencySortKey. For example, root
                // "Energy" with child "Nuclear" gives "Energy/Nuclear", and a '/' inside a name
                // would make the path ambiguous.
                if (value.Contains('/'))
                    throw new DataValidationException("Theme names cannot contain the '/' character, which is reserved as a separator.");
                // This is reached only after both checks pass, so a rejected value leaves the old
                // name in place.
                m_strName = value;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the theme is a root theme, i.e. one without a parent theme.
        /// </summary>
        public bool IsRoot => ParentTheme is null;

        /// <summary>
        /// Gets a value that indicates the depth of the theme, i.e. its distance from the root theme.
        /// </summary>
        public int Depth => IsRoot ? 0 : 1 + ParentTheme.Depth;

        /// <summary>
        /// Gets the full name of the theme, including the names of its parent themes in cascading fashion.
        /// </summary>
        public string FullName => IsRoot ? Name : ParentTheme.FullName + "/" + Name;

        /// <summary>
        /// Gets or sets the description of the theme. Use this to provide more details about what the theme is about.
        /// </summary>
        public string Description
        {
            get => m_strDescription;
            set
            {
                // The limit is 0 to 4000 characters, so an empty description is allowed.
                PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, Globals.DescriptionMaxLength);
                m_strDescription = value;
            }
        }

        /// <summary>
        /// Gets the kind of the element, i.e. theme.
        /// </summary>
        public override ContextElementKind ElementKind => ContextElementKind.Theme;

        /// <summary>
        /// Gets the prefix to be used for the theme key, indicating that it refers to a theme.
        /// </summary>
        public override string TypePrefix => "TH";

        /// <summary>
        /// Gets the simple text expressing the theme, which in this case is its full name.
        /// </summary>
        public override string SimpleText => FullName;

        /// <summary>
        /// Gets the non-empty sortable key string that sorts the element according to its dependency structure.
        /// </summary>
        public override string DependencySortKey =>  ParentTheme is null ? Key : ParentTheme.DependencySortKey + "/" + Key;

        #endregion // Attributes

        #region Structure

        /// <summary>
        /// Gets or sets the parent theme of the theme, if any.
        /// </summary>
        public Theme? ParentTheme
        {
            get => m_thParent;
            set
            {
                // Null is accepted here and makes the theme a root. A non-null parent must belong
                // to this context's Themes.
                Validation.ValidatePropertyItem(nameof(ParentTheme), value, true, Owner.Themes);
                if (!(value is null))
                {
                    // This prevents cycles, which would make Depth, FullName, RootAncestor and
                    // GetAncestors recurse or loop forever. For example, with A > B > C, setting
                    // A's parent to C throws.
                    if (value == this || value.IsDescendantOf(this))
                        throw new SemanticsException($"The theme {value.Key} cannot be parent of {Key} because it is already its descendant.");
                }
                // The theme is detached from the old parent before the new one is stored.
                // Assigning the same parent again removes the theme and adds it back.
                m_thParent?.SubThemes.Remove(this);
                m_thParent = value;
                // The theme is registered with the new parent last, so a theme always appears in
                // exactly one parent's SubThemes, or in none if it is a root.
                m_thParent?.SubThemes.Add(this);
            }
        }

        /// <summary>
        /// Gets the sub-themes of the theme, if any.
        /// </summary>
        public ContextElementCollection<Theme> SubThemes { get; } = new ContextElementCollection<Theme>();

        #endregion // Structure

        #region Contents

        /// <summary>
        /// Gets the positions addressing the theme.
        /// </summary>
        public ContextElementCollection<Position> Positions { get; } = new ContextElementCollection<Position>();

        /// <summary>
        /// Gets the agents holding a position about the theme.
        /// </summary>
        public ContextElementCollection<Agent> Agents { get; } = new ContextElementCollection<Agent>();

        /// <summary>
        /// Gets the agents of the theme which have no parent agent.
        /// </summary>
        public ContextElementCollection<Agent> RootAgents
        {
            get
            {
                // A new collection is built on every call and filtered from Agents.
                ContextElementCollection<Agent> cResults = new ContextElementCollection<Agent>();
                foreach (Agent agRoot in Agents.Where(ag => ag.IsRoot))
                    cResults.Add(agRoot);
                return cResults;
            }
        }

        #endregion // Contents

        #endregion // Public properties

        #region Public methods -

        #region Utility

        /// <summary>
        /// Gets a value that indicates whether the item corresponds to a textual query on a string of text.
        /// </summary>
        /// <param name="strText">The target text to search for matching items.</param>
        /// <param name="bIncludeAllProperties">Indicates whether to use also properties with constrained number/dates.</param>
        /// <param name="bIncludeRelatedItems">Indicates whether related items in direct descent should be considered as well.</param>
        /// <returns>
        /// True if the item matches the query, otherwise false.
        /// </returns>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Sub-themes are searched recursively, so with bIncludeRelatedItems a match anywhere
            // below this theme counts as a match.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) ||
                (bIncludeRelatedItems && SubThemes.Any(thSub => thSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))) ||
                (bIncludeRelatedItems && Positions.Any(po => po.MatchesText(strText, bIncludeRelatedItems, bIncludeRelatedItems))) ||
                (bIncludeRelatedItems && Agents.Any(ag => ag.MatchesText(strText, bIncludeRelatedItems, bIncludeRelatedItems)));
        }

        #endregion // Utility

        #region Structure

        /// <summary>
        /// Gets the root ancestor theme in the hierarchy of the theme. If the theme itself is a root, it returns the same item itself.
        /// </summary>
        public Theme RootAncestor => ParentTheme is null ? this : ParentTheme.RootAncestor;

        /// <summary>
        /// Gets the list of the themes of which the current theme is sub-theme (direct or indirect).
        /// The list is ordered from the closest ancestor to the remotest.
        /// </summary>
        /// <returns>
        /// The list of ancestor themes.
        /// </returns>
        /// <exception cref="OperationException"
        public IEnumerable<Theme> GetAncestors()
        {
            // This throws on a deleted theme.
            EnsureIsNotDeleted();
            List<Theme> lsResults = new List<Theme>();
            // The walk goes upwards from the direct parent, which gives closest-first order. It
            // ends because the ParentTheme setter refuses cycles.
            for (Theme? thAbove = ParentTheme; thAbove is not null; thAbove = thAbove.ParentTheme)
                lsResults.Add(thAbove);
            return lsResults;
        }

        /// <summary>
        /// Gets the list of the themes which are sub-theme of the current theme (direct or indirect).
        /// </summary>
        /// <returns>
        /// The list of descending themes.
        /// </returns>
        public IEnumerable<Theme> GetDescendants()
        {
            EnsureIsNotDeleted();
            List<Theme> lsResults = new List<Theme>();
            // This is a depth-first pre-order walk: each child is followed by its whole subtree.
            // For example, A with children B (child D) and C gives B, D, C.
            foreach (Theme thSub in SubThemes)
            {
                lsResults.Add(thSub);
                lsResults.AddRange(thSub.GetDescendants());
            }
            return lsResults;
        }

        /// <summary>
        /// Gets a value that indicates whether the theme is antecedent to a particular theme (i.e. whether
        /// if falls among its ancestors).
        /// </summary>
        /// <param name="thTarget">The theme to compare with.</param>
        /// <returns>
        /// True if the current theme is an ancestor of the one given, otherwise false.
        /// </returns>
        public bool IsAncestorOf(Theme thTarget)
            => thTarget.GetAncestors().Contains(this);

        /// <summary>
        /// Gets a value that indicates whether the theme is descendant to a particular theme (i.e. whether
        /// if falls among its descendants).
        /// </summary>
        /// <param name="thTarget">The theme to compare with.</param>
        /// <returns>
        /// True if the current theme is a descendant of the one given, otherwise false.
        /// </returns>
        public bool IsDescendantOf(Theme thTarget)
            => GetAncestors().Contains(thTarget);

        #endregion // Structure

        #region Positions

        /// <summary>
        /// Gets the set of positions which belong to the current theme or to any ascendants (if any).
        /// </summary>
        /// <returns>
        /// The collection containing the resulting positions.
        /// </returns>
        public ContextElementCollection<Position> GetOwnOrAscendantPositions()
        {
            // Own positions come first, then each ancestor's positions in turn up to the root.
            ContextElementCollection<Position> cResults = new ContextElementCollection<Position>(Positions);
            if (!(ParentTheme is null))
                cResults.Add(ParentTheme.GetOwnOrAscendantPositions());
            return cResults;
        }

        /// <summary>
        /// Gets the set of positions which belong to the current theme or to any descendants (if any).
        /// </summary>
        /// <returns>
        /// The collection containing the resulting positions.
        /// </returns>
        public ContextElementCollection<Position> GetOwnOrDescendantPositions()
        {
            // GetDescendants throws if this theme is deleted.
            ContextElementCollection<Position> cResults = new ContextElementCollection<Position>(Positions);
            foreach (Theme thSub in GetDescendants())
                cResults.Add(thSub.Positions);
            return cResults;
        }

        /// <summary>
        /// Searches the collection of positions in the theme.
        /// </summary>
        /// <param name="strIdentifierOrStatement">The identifier or the statement text of the position to lookup.</param>
        /// <param name="bIncludeSubThemes">Indicates whether to lookup also sub-themes.</param>
        /// <returns>
        /// The position having the identifier or the statement given (case insensitive), or null if none could be found.
        /// </returns>
        /// <exception cref="ArgumentNotAssignedException"
        public Position? FindPosition(string strIdentifierOrStatement, bool bIncludeSubThemes)
        {
            // With bIncludeSubThemes the search covers this theme's own positions and every
            // descendant's positions.
            ContextElementCollection<Position> cpo = bIncludeSubThemes ? GetOwnOrDescendantPositions() : Positions;
            // An identifier match wins over a statement match, even if the statement match comes
            // earlier in the collection.
            return
                cpo.FirstOrDefault(po => po.Identifier.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase)) ??
                cpo.FirstOrDefault(po => po.Statement.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Creates a new position in the theme.
        /// </summary>
        /// <param name="strStatement">The position statement.</param>
        /// <returns>
        /// The added position.
        /// </returns>
        /// <exception cref="ArgumentNotAssignedException"
        /// <exception cref="DataValidationException"
        /// <exception cref="OperationException"
        public Position AddNewPosition(string strStatement)
            => AddNewPosition(Owner.GetNewIdentifier(), strStatement);

        /// <summary>
        /// Creates a new position in the theme.
        /// </summary>
        /// <param name="strIdentifier">The position identifier.</param>
        /// <param name="strStatement">The position statement.</param>
        /// <returns>
        /// The added position.
        /// </returns>
        /// <exception cref="ArgumentNotAssignedException"
        /// <exception cref="DataValidationException"
        /// <exception cref="OperationException"
        public Position AddNewPosition(string strIdentifier, string strStatement)
        {
            EnsureIsNotDeleted();
            // A fresh ID and, when the one-argument overload is used, a fresh identifier come from
            // the owning context.
            Position po = new Position(this, Owner.GetNewId(), strIdentifier, strStatement);
            // The creation event is raised only here. LoadPosition restores items without raising
            // it.
            Owner.RaiseItemCreated(po);
            return po;
        }

        /// <summary>
        /// Restores a position from the underlying data source.
        /// </summary>
        /// <param name="iId">The numeric ID of the position.</param>
        /// <param name="strIdentifier">The identifier of the position.</param>
        /// <param name="strStatement">The statement of the position.</param>
        /// <returns>
        /// The restored position.
        /// </returns>
        internal Position LoadPosition(int iId, string strIdentifier, string strStatement)
            => new Position(this, iId, strIdentifier, strStatement);

        /// <summary>
        /// Deletes a position from the theme.
        /// </summary>
        /// <param name="iId">The ID identifying the position to delete.</param>
        /// <exception cref="ArgumentOutsideRangeException"
        public void DeletePosition(int iId)
        {
            // The ID is checked before indexing, so an unknown ID raises the documented range
            // exception rather than failing inside the indexer.
            Dataset.EnsureIdExists(iId, Positions);
            Positions[iId].Delete();
        }

        /// <summary>
        /// Deletes all positions in the theme.
        /// </summary>
        /// <exception cref="OperationException"
        public void DeleteAllPositions()
        {
            EnsureIsNotDeleted();
            // A copy is iterated so that Delete can change Positions without breaking the
            // enumeration.
            Positions.ToList().ForEach(po => po.Delete());
        }

        #endregion // Positions

        #region Agents

        /// <summary>
        /// Gets the set of agents which belong to the current theme or to any ascendants (if any).
        /// </summary>
        /// <returns>
        /// The collection containing the resulting agents.
        /// </returns>
        public ContextElementCollection<Agent> GetOwnOrAscendantAgents()
        {
            ContextElementCollection<Agent> cResults = new ContextElementCollection<Agent>(Agents);
            if (!(ParentTheme is null))
                cResults.Add(ParentTheme.GetOwnOrAscendantAgents());
            return cResults;
        }

        /// <summary>
        /// Gets the set of agents which belong to the current theme or to any descendants (if any).
        /// </summary>
        /// <returns>
        /// The collection containing the resulting agents.
        /// </returns>
        public ContextElementCollection<Agent> GetOwnOrDescendantAgents()
        {
            ContextElementCollection<Agent> cResults = new ContextElementCollection<Agent>(Agents);
            foreach (Theme thSub in GetDescendants())
                cResults.Add(thSub.Agents);
            return cResults;
        }

        /// <summary>
        /// Gets the collection of agents in the theme.
        /// </summary>
        /// <param name="strIdentifierOrName">The identifier or the name of the agent to lookup.</param>
        /// <param name="bIncludeSubThemes">Indicates whether to lookup also sub-themes.</param>
        /// <returns>
        /// The agent having the identifier or the name given (case insensitive), or null if none could be found.
        /// </returns>
        /// <exception cref="ArgumentNotAssignedException"
        public Agent? FindAgent(string strIdentifierOrName, bool bIncludeSubThemes)
        {
            ContextElementCollection<Agent> cag = bIncludeSubThemes ? GetOwnOrDescendantAgents() : Agents;
            // Matches are tried in order of precedence: identifier, then name, then full name. The
            // first tier with any match decides.
            return (Agent?)
                cag.FirstOrDefault(ag => ag.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase)) ??
                cag.FirstOrDefault(ag => ag.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase)) ??
                cag.FirstOrDefault(ag => ag.FullName.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets the collection of agents in the theme.
        /// </summary>
        /// <param name="strName">The name of the agent to add.</param>
        /// <returns>
        /// The added agent.
        /// </returns>
        /// <exception cref="OperationException"
        public Agent AddNewAgent(string strName)
            => AddNewAgent(Owner.GetNewIdentifier(), strName);

        /// <summary>
        /// Gets the collection of agents in the theme.
        /// </summary>
        /// <param name="strIdentifier">The identifier of the agent to add.</param>
        /// <param name="strName">The name of the agent to add.</param>
        /// <returns>
        /// The added agent.
        /// </returns>
        /// <exception cref="OperationException"
        public Agent AddNewAgent(string strIdentifier, string strName)
        {
            EnsureIsNotDeleted();
            // Same sequence as AddNewPosition: a new ID from the context, then the creation event.
            Agent ag = new Agent(this, Owner.GetNewId(), strIdentifier, strName);
            // Raised only for new agents. LoadAgent does not raise it.
            Owner.RaiseItemCreated(ag);
            return ag;
        }

        /// <summary>
        /// Restores an agent from the underlying data source.
        /// </summary>
        /// <param name="iId">The numeric ID of the agent.</param>
        /// <param name="strIdentifier">The identifier of the agent.</param>
        /// <param name="strName">The name of the agent.</param>
        /// <param name="agParent">The optional parent agent.</param>
        /// <returns>
        /// The restored agent.
        /// </returns>
        internal Agent LoadAgent(int iId, string strIdentifier, string strName, Agent? agParent)
            => new Agent(this, iId, strIdentifier, strName) { ParentAgent = agParent };

        /// <summary>
        /// Deletes an agent from the theme.
        /// </summary>
        /// <param name="iId">The ID identifying the agent to delete.</param>
        /// <exception cref="ArgumentOutsideRangeException"
        public void DeleteAgent(int iId)
        {
            // Same check as DeletePosition, so an unknown ID raises the range exception.
            Dataset.EnsureIdExists(iId, Agents);
            Agents[iId].Delete();
        }

        /// <summary>
        /// Deletes all agents in the theme.
        /// </summary>
        /// <exception cref="OperationException"
        public void DeleteAllAgents()
        {
            EnsureIsNotDeleted();
            // A copy is iterated so that Delete can change Agents during the loop.
            Agents.ToList().ForEach(ag => ag.Delete());
        }

        #endregion // Agents

        #endregion // Public methods

        #region Helpers -

        /// <summary>
        /// Executes the actions required when the requests that the element is deleted from the collection they belong to.
        /// </summary>
        protected override void DeleteImpl()
        {
            // Positions and agents are deleted first, while the theme is still attached to its
            // parent and to the context.
            DeleteAllPositions();
            DeleteAllAgents();
            // Sub-themes move up one level to this theme's parent, or become roots, so they
            // outlive the deletion. Each of their depths drops by one.
            if (!(ParentTheme is null))
                SubThemes.ToList().ForEach(thSub => thSub.ParentTheme = ParentTheme);
            else
                SubThemes.ToList().ForEach(thSub => thSub.ParentTheme = null);
            // The theme is detached from its parent and then from the context last, after the
            // sub-themes have been reparented.
            ParentTheme?.SubThemes.Remove(this);
            Owner.Themes.Remove(this);
        }

        #endregion // Helpers
    }
}
