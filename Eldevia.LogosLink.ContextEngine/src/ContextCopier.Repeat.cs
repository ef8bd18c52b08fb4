/*
 * Copies contexts in two ways. Clone writes the source to XML in memory with ContextPersister and
 * reads it back as a new Context, then optionally gives it a fresh Guid. Merge folds a source
 * context into an existing target in a fixed order: embedded team, issues, themes, each theme's
 * positions and their incompatibilities, then the theme's agents and their adherences. Elements
 * are matched by identifier, and source values overwrite target ones. Each failure is caught and
 * recorded as a Message rather than stopping the merge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine
{
    ///
    /// <summary>
    /// Provides static methods to copy the content contexts.
    /// </summary>
    ///
    public static class ContextCopier
    {
        #region public methods

        ///
        /// <summary>
        /// Copies one context into another.
        /// </summary>
        ///
        public static Context Clone(Context cxSource, 
                                    bool bKeepGuid, bool bKeepOwnerInfo)
        {
            // The persister carries the source session's user name, which the loaded clone is
            // built with.
            ContextPersister cp = new(cxSource.Session.UserName);

            string strXml;
            using (StringWriter sw = new())
            {
                cp.SaveContextDirect(cxSource, sw);
                // The whole context is held as one XML string so the reader below can parse it
                // back.
                strXml = sw.ToString();
            }

            using StringReader sr = new(strXml);
            // Owner info is either the source's own or null, making the clone standalone.
            Context cxClone = cp.LoadContextDirect(sr,
                                                   bKeepOwnerInfo
                                                   ? cxSource.OwnerInfo
                                                   : null);

            // When bKeepGuid is true, the clone and the source share the same Guid.
            if (!bKeepGuid)
                cxClone.SetNewGuid(Guid.NewGuid());

            return cxClone;
        }

        ///
        /// <summary>
        /// Merges the source context into the target one.
        /// </summary>
        ///
        public static IReadOnlyList<Message> Merge(Context cxSource, 
                                                   Context cxTarget)
        {
            // Collects one Message per element that failed; an empty list means everything merged.
            List<Message> ms = [];

            // First merge the embedded team
            ms.AddRange(TeamCopier.Merge(cxSource.EmbeddedTeam, cxTarget.EmbeddedTeam));

            // Then merge the issues
            foreach (Issue isuSource in cxSource.Issues)
            {
                // FindIssue tries identifiers first and then questions, so a target issue whose
                // question equals this identifier can also match.
                Issue isuTarget = cxTarget.FindIssue(isuSource.Identifier);
                try
                {
                    if (isuTarget is null)
                        isuTarget = cxTarget.AddNewIssue(isuSource.Identifier, isuSource.Question);

                    // These assignments also run for a freshly added issue, and for an existing
                    // one they replace the target's values with the source's.
                    isuTarget.Question = isuSource.Question;
                    isuTarget.Description = isuSource.Description;
                }
                catch (Exception exc)
                {
                    ms.Add(new(cxSource, isuSource,
                               $"The source issue {isuSource.Key} could not be merged.", exc));
                }
            }

            // Then merge the themes and their positions
            foreach (Theme thSource in cxSource.Themes
                                               .OrderBy(th => th.DependencySortKey))
            {
                // Themes are visited in DependencySortKey order, so any parent that sorts earlier
                // is already present in the target when its child's parent is looked up below.
                Theme thTarget = cxTarget.FindTheme(thSource.Identifier);
                try
                {
                    if (thTarget is null)
                        thTarget = cxTarget.AddNewTheme(thSource.Identifier, thSource.Name);

                    // For a root source theme the argument is null, nothing matches, and the
                    // target theme's parent is cleared.
                    Theme thParentTarget = cxTarget.FindTheme(thSource.ParentTheme?.Identifier);

                    thTarget.Name = thSource.Name;
                    thTarget.Description = thSource.Description;
                    thTarget.ParentTheme = thParentTarget;
                }
                catch (Exception exc)
                {
                    ms.Add(new(cxSource, thSource,
                               $"The source theme {thSource.Key} could not be merged.", exc));
                    // A theme that failed is skipped together with all its positions and agents.
                    continue;
                }

                #region positions

                // The first pass creates or updates every position, so all of them exist before
                // any incompatibility refers to them.
                foreach (Position poSource in thSource.Positions)
                {
                    Position poTarget = thTarget.FindPosition(poSource.Identifier, false);
                    try
                    {
                        if (poTarget == null)
                            poTarget = thTarget.AddNewPosition(poSource.Identifier, poSource.Statement);
                        poTarget.Statement = poSource.Statement;
                        poTarget.IsDominant = poSource.IsDominant;
                        poTarget.Description = poSource.Description;
                    }
                    catch (Exception exc)
                    {
                        ms.Add(new(cxSource, poSource,
                                   $"The source position {poSource.Key} could not be merged.", exc));
                    }
                }

                // The second pass links incompatibilities, looking up both ends by identifier
                // inside this target theme only.
                foreach (Position poSource in thSource.Positions)
                {
                    Position poTarget = thTarget.FindPosition(poSource.Identifier, false);
                    foreach (Position poSourceIncompatible in poSource.IncompatiblePositions)
                    {
                        Position poTargetIncompatible = thTarget.FindPosition(poSourceIncompatible.Identifier, false);
                        try
                        {
                            // A failure here, including one caused by a position missing from the
                            // first pass, is caught and recorded against the source position.
                            poTarget.AddIncompatiblePosition(poTargetIncompatible);
                        }
                        catch (Exception exc)
                        {
                            ms.Add(new(cxSource, poSource,
                                       $"The source position {poSourceIncompatible.Key} could not be set as incompatible " +
                                       $"with {poSource.Key}.", exc));
                        }
                    }
                }
                #endregion

                #region agents
                // Agents are ordered like themes, so a parent agent that sorts earlier is already
                // in the target when its children are merged.
                foreach (Agent adSource in thSource.Agents
                                                   .OrderBy(ag => ag.DependencySortKey))
                {
                    Agent adTarget = thTarget.FindAgent(adSource.Identifier, false);
                    try
                    {
                        if (adTarget == null)
                            adTarget = thTarget.AddNewAgent(adSource.Identifier, adSource.Name);

                        // Parent agents are searched only within the same target theme; a root
                        // agent ends up with a null parent.
                        Agent adParentTarget = thTarget.FindAgent(adSource.ParentAgent?.Identifier, false);

                        adTarget.Name = adSource.Name;
                        adTarget.Description = adSource.Description;
                        adTarget.ParentAgent = adParentTarget;
                    }
                    catch (Exception exc)
                    {
                        ms.Add(new(cxSource, adSource,
                                   $"The source agent {adSource.Key} could not be merged.", exc));
                        // A failed agent's adherences are not merged.
                        continue;
                    }

                    #region adherences

                    foreach (AgentAdherence aaSource in adSource.Adherences)
                    {
                        Position poTarget = thTarget.FindPosition(aaSource.Position.Identifier, false);
                        // A position that could not be merged was reported above, so its adherence is skipped.
                        if (poTarget == null)
                            continue;
                        // An existing adherence for the same position is reused and its degree is
                        // left as it is in the target.
                        AgentAdherence aaTarget = adTarget.Adherences
                                                          .FirstOrDefault(ad => ad.Position == poTarget);
                        try
                        {
                            if (aaTarget is null)
                                aaTarget = adTarget.AddNewAdherence(poTarget, aaSource.Degree);
                        }
                        catch (Exception exc)
                        {
                            ms.Add(new(cxSource, adSource,
                                       $"Adherence about position {poTarget.Key} for the source agent {adSource.Key} " +
                                       $"could not be merged.", exc));
                        }
                    }
                    #endregion
                }
                #endregion
            }

            // Returned as a read-only list; the context merge itself has already been applied to
            // cxTarget.
            return ms;
        }
        #endregion
    }
}
