using System.IO;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Provides services for copying or merging contexts.
/// </summary>
public static class ContextCopier
{
  /// <summary>
  /// Clones a context.
  /// </summary>
  /// <param name="cxSource"> The context to clone. </param>
  /// <param name="bKeepGuid">
  /// A value indicating whether the GUID of <paramref name="cxSource"/> should be kept in the cloned context. 
  /// Otherwise, a new GUID is generated and used.
  /// </param>
  /// <param name="bKeepOwnerInfo">
  /// A value indicating whether the embedded owner info of <paramref name="cxSource"/> should be kept in the cloned context.
  /// </param>
  /// <returns>
  /// The <see cref="Context"/> that was created as a clone of <paramref name="cxSource"/>.
  /// </returns>
  public static Context Clone(Context cxSource, bool bKeepGuid, bool bKeepOwnerInfo)
  {
    // Cloning goes through the same JSON text that files use, so the copy holds everything
    // SaveDataset writes, with the source's Ids and identifiers, and shares no element objects
    // with the source.
    ContextPersister csp = new ContextPersister(cxSource.Session.UserName);

    string strContext;

    using (StringWriter strw = new StringWriter())
    {
      csp.SaveContextDirect(cxSource, strw);

      strContext = strw.ToString();
    }

    Context cxTarget;

    using (StringReader strr = new StringReader(strContext))
    {
      // Owner info is passed only when asked for; with null the clone is loaded as a stand-alone
      // dataset rather than an embedded one.
      cxTarget = csp.LoadContextDirect(strr, bKeepOwnerInfo ? cxSource.EmbeddedOwnerInfo : null);
    }

    // The loaded copy carries the source GUID, so it is replaced unless the caller keeps it.
    if (!bKeepGuid)
    {
      cxTarget.SetNewGuid(Guid.NewGuid());
    }

    return cxTarget;
  }

  /// <summary>
  /// Merges (incorporates) a source context into a target context.
  /// </summary>
  /// <param name="cxSource"> The source context to incorporate. </param>
  /// <param name="cxTarget"> The target context. </param>
  /// <param name="bDelete">
  /// A value indicating whether elements from <paramref name="cxTarget"/> that don't exist anymore in <paramref name="cxSource"/> should be deleted.
  /// </param>
  /// <returns>
  /// A list of messages explaining the differences between the expected and obtained states of the merged datasets.
  /// </returns>
  /// <remarks>
  /// This method raises an exception if an internal identifier from <paramref name="cxSource"/> is not free in <paramref name="cxTarget"/>.
  /// </remarks>
  public static IReadOnlyList<CopyMessage> Merge(Context cxSource, Context cxTarget, bool bDelete = false)
  {
    List<CopyMessage> lmsgCopyMessages = new List<CopyMessage>();

    // The embedded team is merged first, always with false as its last flag whatever bDelete is.
    lmsgCopyMessages.AddRange(TeamCopier.Merge(cxSource.EmbeddedTeam, cxTarget.EmbeddedTeam, false));

    foreach (Issue isSource in cxSource.Issues)
    {
      // Elements are matched by Identifier, not by Id; a missing one is created with the source
      // identifier.
      Issue? isTarget = cxTarget.FindIssue(isSource.Identifier);

      try
      {
        if (isTarget == null)
        {
          isTarget = cxTarget.AddNewIssue(isSource.Identifier, isSource.Question);
        }

        isTarget.Question = isSource.Question;
        isTarget.Description = isSource.Description;
      }
      catch (Exception e)
      {
        // isTarget is still null here when creating it failed. The failure is recorded and the
        // loop goes on, so one bad issue does not stop the merge.
        lmsgCopyMessages.Add(new CopyMessage(cxSource, isSource, cxTarget, isTarget, $"The source issue {isSource.Key} could not be merged.", e));
      }
    }

    // Themes are taken in dependency order so a parent theme is normally in the target before its
    // child looks it up; links still missing are set again in the pass below.
    foreach (Theme thSource in cxSource.Themes.OrderBy(th => th.DependencySortKey))
    {
      Theme? thTarget = cxTarget.FindTheme(thSource.Identifier);

      try
      {
        if (thTarget == null)
        {
          thTarget = cxTarget.AddNewTheme(thSource.Identifier, thSource.Name);
        }

        Theme? thParentTarget = cxTarget.FindTheme(thSource.ParentTheme?.Identifier);

        thTarget.Name = thSource.Name;
        thTarget.Description = thSource.Description;
        thTarget.ParentTheme = thParentTarget;
      }
      catch (Exception e)
      {
        lmsgCopyMessages.Add(new CopyMessage(cxSource, thSource, cxTarget, thTarget, $"The source theme {thSource.Key} could not be merged.", e));
        // A theme that could not be merged has no usable target, so its positions and agents are
        // skipped.
        continue;
      }

      foreach (Position poSource in thSource.Positions)
      {
        Position? poTarget = thTarget.FindPosition(poSource.Identifier, false);

        try
        {
          if (poTarget == null)
          {
            poTarget = thTarget.AddNewPosition(poSource.Identifier, poSource.Statement);
          }

          poTarget.Statement = poSource.Statement;
          poTarget.Mode = poSource.Mode;
          poTarget.Prevalence = poSource.Prevalence;
          poTarget.Acceptability = poSource.Acceptability;
          poTarget.IsDomineering = poSource.IsDomineering;
          poTarget.Description = poSource.Description;
        }
        catch (Exception e)
        {
          lmsgCopyMessages.Add(new CopyMessage(cxSource, poSource, cxTarget, poTarget, $"The source position {poSource.Key} could not be merged.", e));
        }
      }

      // Dependency order here lets a parent agent exist before its child looks it up within the
      // theme.
      foreach (Agent agSource in thSource.Agents.OrderBy(ag => ag.DependencySortKey))
      {
        Agent? agTarget = thTarget.FindAgent(agSource.Identifier, false);

        try
        {
          if (agTarget == null)
          {
            agTarget = thTarget.AddNewAgent(agSource.Identifier, agSource.Name);
          }

          Agent? agParentTarget = thTarget.FindAgent(agSource.ParentAgent?.Identifier, false);

          agTarget.Name = agSource.Name;
          agTarget.Description = agSource.Description;
          agTarget.ParentAgent = agParentTarget;
        }
        catch (Exception e)
        {
          lmsgCopyMessages.Add(new CopyMessage(cxSource, agSource, cxTarget, agTarget, $"The source agent {agSource.Key} could not be merged.", e));
        }
      }
    }

    // Second pass relinks theme parents once every theme has been merged. A source theme without
    // a target counterpart is skipped.
    foreach (Theme thcSource in cxSource.Themes)
    {
      Theme? thParentTarget = cxTarget.FindTheme(thcSource.Identifier);

      if (thParentTarget == null)
      {
        continue;
      }

      thParentTarget.ParentTheme = cxTarget.FindTheme(thcSource.ParentTheme?.Identifier);
    }

    // The owner theme is set again so that a position moved to another theme in the source moves
    // in the target too.
    foreach (Position poSource in cxSource.Positions)
    {
      Position? poTarget = cxTarget.FindPosition(poSource.Identifier);

      if (poTarget == null)
      {
        continue;
      }

      poTarget.OwnerTheme = cxTarget.FindTheme(poSource.OwnerTheme.Identifier);
    }

    foreach (Agent agSource in cxSource.Agents)
    {
      Agent? agTarget = cxTarget.FindAgent(agSource.Identifier);

      if (agTarget == null)
      {
        continue;
      }

      agTarget.OwnerTheme = cxTarget.FindTheme(agSource.OwnerTheme.Identifier);
      // The parent agent is looked up across the whole context here, not only within one theme.
      agTarget.ParentAgent = cxTarget.FindAgent(agSource.ParentAgent?.Identifier);
    }

    // Adherences and incompatibilities come last because they point at positions that may belong
    // to other themes, which must all exist first. Themes and agents without a target counterpart
    // were reported above and are skipped.
    foreach (Theme thSource in cxSource.Themes)
    {
      Theme? thTarget = cxTarget.FindTheme(thSource.Identifier);

      if (thTarget == null)
      {
        continue;
      }

      foreach (Agent agSource in thSource.Agents.OrderBy(ag => ag.DependencySortKey))
      {
        Agent? agRoot = thTarget.FindAgent(agSource.Identifier, false);

        if (agRoot == null)
        {
          continue;
        }

        foreach (AgentAdherence adaSource in agSource.Adherences)
        {
          // The position is looked up from the root ancestor of the target theme, not from the
          // theme itself.
          Position poTarget = thTarget.RootAncestor.FindPosition(adaSource.Position.Identifier, true);

          // A position that could not be merged was reported above, so its adherence is skipped.
          if (poTarget == null)
          {
            continue;
          }

          // An adherence to the same position that already exists is kept as is, degree included;
          // only missing ones are added.
          AgentAdherence? adaTarget = agRoot.Adherences.FirstOrDefault(ad => ad.Position == poTarget);

          try
          {
            if (adaTarget == null)
            {
              adaTarget = agRoot.AddNewAdherence(poTarget, adaSource.Degree);
            }
          }
          catch (Exception e)
          {
            lmsgCopyMessages.Add(new CopyMessage(cxSource, agSource, cxTarget, agRoot, $"Adherence about position {poTarget?.Key} for the source agent {agSource.Key} could not be merged.", e));
          }
        }
      }

      foreach (Position poSource in thSource.Positions)
      {
        Position poTarget = thTarget.FindPosition(poSource.Identifier, false);

        foreach (Position poSourceIncompatible in poSource.IncompatiblePositions)
        {
          Position poTargetIncompatible = thTarget.RootAncestor.FindPosition(poSourceIncompatible.Identifier, true);

          try
          {
            // A failure here is recorded per incompatible position, so the other incompatibilities
            // of the same position are still added.
            poTarget.AddIncompatiblePosition(poTargetIncompatible);
          }
          catch (Exception e)
          {
            lmsgCopyMessages.Add(new CopyMessage(cxSource, poSource, cxTarget, poTarget, $"The target position {poTargetIncompatible?.Key} could not be set as incompatible with {poTarget?.Key}.", e));
          }
        }
      }
    }

    if (bDelete)
    {
      // Identifiers are compared against source elements of every kind at once.
      ContextElementCollection<ContextElement> cecAllSourceElements = cxSource.ContextElements;

      // Descending dependency order deletes dependents before the elements they depend on. ToList
      // takes a snapshot so the loop does not enumerate a collection that Delete may change.
      foreach (ContextElement cxeTarget in cxTarget.ContextElements.OrderByDescending(cxe => cxe.DependencySortKey).ToList())
      {
        if (!cecAllSourceElements.Any(cxe => cxe.Identifier == cxeTarget.Identifier))
        {
          try
          {
            cxeTarget.Delete();
          }
          catch (Exception e)
          {
            // A deletion has no source element, so both source arguments are null.
            lmsgCopyMessages.Add(new CopyMessage(null, null, cxTarget, cxeTarget, $"The target element {cxeTarget.Key} could not be deleted.", e));
          }
        }
      }
    }

    return lmsgCopyMessages;
  }
}
