using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine
{
    ///
    /// <summary>
    /// Represents the context of an act of decision making.
    /// </summary>
    ///
    public class Context : Dataset, ITeamProvider, IDatasetProvider
    {
        ///
        /// <summary>
        /// Gets the collection of issues in this context.
        /// </summary>
        ///
        public ContextElementCollection<Issue> Issues { get; } = [];

        ///
        /// <summary>
        /// Gets the collection of themes in this context.
        /// </summary>
        ///
        public ContextElementCollection<Theme> Themes { get; } = [];

        ///
        /// <summary>
        /// Initialises a new instance of the Context class.
        /// </summary>
        ///
        public Context(string strName, string strUserName, EmbeddedDatasetOwnerInfo edsoi = null)
            : base(strName, edsoi)
        {
            // The session has to exist first, because InitialiseEmbeddedTeam reads
            // Session.UserName to create the team.
            CreateDefaultSession(strUserName);
            RecordCreationDetails();
            InitialiseEmbeddedTeam();
        }

        ///
        /// <summary>
        /// Initialises a new instance of the Context class
        /// that holds details about an existing Context.
        /// </summary>
        ///
        internal Context(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi)
            : base(dsd, edsoi)
        {
            // This loading constructor creates no embedded team. EmbeddedTeam stays null until it
            // is assigned through its internal setter, and until then TotalWorkedTime and
            // ITeamProvider.ProvidedTeam cannot return a team.
            CreateDefaultSession(strUserName);
        }

        #region embedded team

        ///
        /// <summary>
        /// Initialises the team embedded in this context.
        /// </summary>
        ///
        private void InitialiseEmbeddedTeam()
        {
            // The team name is cut to at most 128 characters. Passing this context as owner info
            // is what makes the team embedded in it, not standalone.
            EmbeddedTeam = new(DataConversion.TruncateText($"Team for {Name}", Globals.NameMaxLength, true),
                               Session.UserName, new EmbeddedDatasetOwnerInfo(this));
        }

        ///
        /// <inheritdoc/>
        ///
        public override DatasetKind Kind => DatasetKind.Context;

        ///
        /// <summary>
        /// Gets the total worked time
        /// for all the agents in this context.
        /// </summary>
        ///
        public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;

        ///
        /// <summary>
        /// Gets the team embedded in this context.
        /// </summary>
        ///
        public Team EmbeddedTeam { get; internal set; }

        #endregion

        #region general

        ///
        /// <summary>
        /// Gets all the ContextElement objects in this context.
        /// </summary>
        ///
        public ContextElementCollection<ContextElement> ContextElements 
            => new() { Issues, Themes, Themes.SelectMany(th => th.Positions),
                       Themes.SelectMany(th => th.Agents) };

        ///
        /// <inheritdoc/>
        ///
        public override ElementCollection<Element> Elements => new(ContextElements);

        ///
        /// <inheritdoc/>
        ///
        protected override IEnumerable<string> AllIdentifiers => ContextElements.Select(cxe => cxe.Identifier);

        #endregion

        #region specific

        #region generic

        ///
        /// <summary>
        /// Gets, if it exists, the context element with the given identifier or name
        /// in this context.
        /// </summary>
        ///
        public ContextElement FindContextElement(string strIdentifierOrName)
        {
            // A null key returns at once, so no per-kind search runs for it.
            if (strIdentifierOrName == null) return null;

            ContextElement cxe;

            // Search order is issues, then themes, then each theme's positions before its agents.
            // The first match wins, so a key shared by two kinds always resolves to the kind
            // searched earlier.
            cxe = FindIssue(strIdentifierOrName);
            if (cxe != null) return cxe;

            cxe = FindTheme(strIdentifierOrName);
            if (cxe != null) return cxe;

            foreach (Theme th in Themes)
            {
                cxe = th.FindPosition(strIdentifierOrName, false);
                if (cxe == null)
                    cxe = th.FindAgent(strIdentifierOrName, false);
                if (cxe != null)
                    return cxe;
            }

            return null;
        }

        #endregion

        #region issues

        ///
        /// <summary>
        /// Gets, if it exists, the issue with the given identifier
        /// or question in this context.
        /// </summary>
        ///
        public Issue FindIssue(string strIdentifierOrQuestion)
        {
            // An identifier match on any issue beats a question match. The comparison ignores
            // case, so "Q1" and "q1" are the same key.
            Issue isu = Issues.FirstOrDefault(isu => isu.Identifier.Equals(strIdentifierOrQuestion, StringComparison.OrdinalIgnoreCase));
            if (isu == null)
                isu = Issues.FirstOrDefault(isu => isu.Question.Equals(strIdentifierOrQuestion, StringComparison.OrdinalIgnoreCase));

            return isu;
        }

        ///
        /// <summary>
        /// Add a new issue to this context
        /// and get a reference to it.
        /// </summary>
        ///
        public Issue AddNewIssue(string strQuestion)
        {
            // The identifier comes from GetNewIdentifier, so callers need not invent unique ones.
            return AddNewIssue(GetNewIdentifier(), strQuestion);
        }

        ///
        /// <summary>
        /// Add a new issue to this context
        /// and get a reference to it.
        /// </summary>
        ///
        public Issue AddNewIssue(string strIdentifier, string strQuestion)
        {
            // The Id is always freshly allocated here. The created event is raised only after the
            // issue is in Issues, so handlers can already find it there.
            Issue isuNew = new(this, GetNewId(), strIdentifier, strQuestion);
            Issues.Add(isuNew);

            RaiseItemCreated(isuNew);

            return isuNew;
        }

        ///
        /// <summary>
        /// Loads and adds a previously created issue to this context
        /// and get a reference to it.
        /// </summary>
        ///
        internal Issue LoadIssue(int iId, string strIdentifier, string strQuestion)
        {
            // The loading path keeps the stored Id and raises no created event, unlike
            // AddNewIssue.
            Issue isuNew = new(this, iId, strIdentifier, strQuestion);
            Issues.Add(isuNew);

            return isuNew;
        }

        ///
        /// <summary>
        /// Deletes the issue with the specified identifier
        /// from this context.
        /// </summary>
        ///
        public void DeleteIssue(int iId)
        {
            // The Id is checked before the indexer is used, so an unknown Id fails in
            // EnsureIdExists rather than in the lookup.
            EnsureIdExists(iId, Issues);
            Issues[iId].Delete();
        }

        ///
        /// <summary>
        /// Deletes all the issues from this context.
        /// </summary>
        ///
        public void DeleteAllIssues()
        {
            // This loops over a snapshot list, so removing items during Delete does not disturb
            // the enumeration of Issues.
            Issues.ToList().ForEach(isu => isu.Delete());
        }

        #endregion

        #region themes

        ///
        /// <summary>
        /// Gets the collection of root themes in this context.
        /// </summary>
        ///
        public ContextElementCollection<Theme> RootThemes => new(Themes.Where(th => th.IsRoot));

        ///
        /// <summary>
        /// Gets, if it exists, the theme with the given identifier
        /// in this context.
        /// </summary>
        ///
        public Theme FindTheme(string strIdentifierOrName)
        {
            // Matching runs in three tiers: identifier, then name, then full name. Each tier looks
            // at every theme before the next tier is tried.
            Theme th = Themes.FirstOrDefault(th => th.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (th == null)
                th = Themes.FirstOrDefault(th => th.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (th == null)
                th = Themes.FirstOrDefault(th => th.FullName.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));

            return th;
        }

        ///
        /// <summary>
        /// Add a new theme to this context
        /// and get a reference to it.
        /// </summary>
        ///
        public Theme AddNewTheme(string strName)
        {
            return AddNewTheme(GetNewIdentifier(), strName);
        }

        ///
        /// <summary>
        /// Add a new theme to this context
        /// and get a reference to it.
        /// </summary>
        ///
        public Theme AddNewTheme(string strIdentifier, string strName)
        {
            Theme thNew = new(this, GetNewId(), strIdentifier, strName);
            Themes.Add(thNew);

            RaiseItemCreated(thNew);

            return thNew;
        }

        ///
        /// <summary>
        /// Loads and adds a previously created theme to this context
        /// and get a reference to it.
        /// </summary>
        ///
        internal Theme LoadTheme(int iId, string strIdentifier, string strName, Theme thParent)
        {
            Theme thNew = new(this, iId, strIdentifier, strName);
            Themes.Add(thNew);
            // The parent is set only after the theme is in Themes. That lets a loader pass a
            // parent loaded earlier in the same pass.
            thNew.ParentTheme = thParent;

            return thNew;
        }

        ///
        /// <summary>
        /// Deletes the theme with the specified identifier
        /// from this context.
        /// </summary>
        ///
        public void DeleteTheme(int iId)
        {
            EnsureIdExists(iId, Themes);
            Themes[iId].Delete();
        }

        ///
        /// <summary>
        /// Deletes all the themes from this context.
        /// </summary>
        ///
        public void DeleteAllThemes()
        {
            // This uses a snapshot for the same reason as DeleteAllIssues.
            Themes.ToList().ForEach(th => th.Delete());
        }

        #endregion

        #region positions and agents

        ///
        /// <summary>
        /// Gets the collection of positions defined
        /// in the themes of this context.
        /// </summary>
        ///
        public ContextElementCollection<Position> Positions 
            => new(Themes.SelectMany(th => th.Positions));

        ///
        /// <summary>
        /// Gets the collection of agents
        /// in this context.
        /// </summary>
        ///
        public ContextElementCollection<Agent> Agents
            => new(Themes.SelectMany(th => th.Agents));

        ///
        /// <summary>
        /// Gets, if it exists, the position in this context
        /// with the given identifier or statement.
        /// </summary>
        ///
        public Position FindPosition(string strIdentifierOrStatement)
        {
            // Positions builds a new collection on each access. Keeping one local copy lets both
            // searches run over the same set and builds it only once.
            ContextElementCollection<Position> cec = Positions;

            Position po = cec.FirstOrDefault(po => po.Identifier.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase));
            if(po is null)
                po = cec.FirstOrDefault(po => po.Statement.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase));

            return po;
        }

        ///
        /// <summary>
        /// Gets, if it exists, the agent in this context
        /// with the given identifier or name.
        /// </summary>
        ///
        public Agent FindAgent(string strIdentifierOrName)
        {
            // As in FindPosition, one snapshot serves all three tiers: identifier, name, then full
            // name.
            ContextElementCollection<Agent> cec = Agents;

            Agent ag = cec.FirstOrDefault(ag => ag.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (ag is null)
                ag = cec.FirstOrDefault(ag => ag.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (ag is null)
                ag = cec.FirstOrDefault(ag => ag.FullName.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));

            return ag;
        }

        #endregion

        #endregion

        #region miscellaneous internals

        ///
        /// <summary>
        /// Sets the dataset Guid to the one provided.
        /// </summary>
        /// <remarks>
        /// The only usage of this method is at context copy time.
        /// </remarks>
        ///
        internal void SetNewGuid(Guid guidNew)
        {
            // Copying is the only use, so a clone can stop sharing the source's Guid.
            ChangeGuid(guidNew);
        }
        #endregion

        #region IDatasetProvider

        ///
        /// <inheritdoc/>
        ///
        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Context;

        ///
        /// <inheritdoc/>
        ///
        Guid IDatasetProvider.ProviderDatasetGuid => Guid;

        ///
        /// <inheritdoc/>
        ///
        string IDatasetProvider.ProviderDatasetName => Name;

        ///
        /// <inheritdoc/>
        ///
        string IDatasetProvider.ProviderElementKind => null;

        ///
        /// <inheritdoc/>
        ///
        Int32? IDatasetProvider.ProviderElementId => null;

        ///
        /// <inheritdoc/>
        ///
        string IDatasetProvider.ProviderElementName => null;

        ///
        /// <inheritdoc/>
        ///
        Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");

        #endregion

        #region ITeamProvider

        ///
        /// <inheritdoc/>
        ///
        Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

        #endregion
    }
}
