/*
 * Copies teams in two ways. Clone saves a team as text with TeamPersister and loads it back as a
 * separate Team. Merge updates a target team's analysts from a source team, and can delete target
 * analysts that no source analyst matches. Merge does not stop at a failing analyst: it records
 * each failure as a CopyMessage and carries on with the rest.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine;

    public static class TeamCopier
    {
        public static Team Clone(Team tmSource, bool bKeepGuid, bool bKeepOwnerInfo)
        {
            // The persister is made for the source session's user, and the loaded clone's default
            // session gets that user.
            TeamPersister tp = new(tmSource.Session.UserName);
            string strTeam;
            using (StringWriter strw = new())
            {
                // The active analyst is not written, so the clone has none; an active analyst's
                // saved worked time includes its running tracker time at this moment.
                tp.SaveTeamDirect(tmSource, strw);
                strTeam = strw.ToString();
            }

            Team tmSaved;
            using (StringReader strr = new(strTeam))
            {
                tmSaved = tp.LoadTeamDirect(strr, bKeepOwnerInfo ? tmSource.EmbeddedOwnerInfo : null);
            }

            if (!bKeepGuid)
            {
                // When bKeepGuid is false, the clone gets a new random GUID in place of the one it
                // was loaded with.
                tmSaved.SetNewGuid(Guid.NewGuid());
            }

            return tmSaved;
        }

        public static IReadOnlyList<CopyMessage> Merge(Team tmSource, Team tmTarget, bool bDelete = false)
        {
            List<CopyMessage> cmiMessages = new();
            HashSet<Analyst> hsMergedTargets = new();

            // Merge each source analyst into the target.
            foreach (Analyst anSource in tmSource.Analysts)
            {
                // FindAnalyst also falls back on names and e-mail, so a match is kept only when
                // its identifier equals the source identifier, case aside.
                Analyst? anTarget = tmTarget.FindAnalyst(anSource.Identifier);
                if (anTarget != null && !string.Equals(anTarget.Identifier, anSource.Identifier,
                    StringComparison.OrdinalIgnoreCase))
                {
                    anTarget = null;
                }
                try
                {
                    // A missing target is created with the source's identifier and values. Its
                    // validation can throw on a name or e-mail clash, which the catch records with
                    // a null target.
                    anTarget ??= tmTarget.AddNewAnalyst(anSource.Identifier, anSource.GivenName,
                        anSource.FamilyName, anSource.Email);
                    // It is recorded before the property copies, so a target that fails partway is
                    // still kept out of the deletion pass below.
                    hsMergedTargets.Add(anTarget);
                    anTarget.GivenName = anSource.GivenName;
                    anTarget.FamilyName = anSource.FamilyName;
                    anTarget.Email = anSource.Email;
                    // Worked time is not copied, so the target keeps its own.
                    anTarget.Comments = anSource.Comments;
                }
                catch (Exception e)
                {
                    // The failure is logged and the loop moves on to the next source analyst.
                    cmiMessages.Add(new CopyMessage(tmSource, anSource, tmTarget, anTarget,
                        "The source analyst " + anSource.Key + " could not be merged.", e));
                }
            }

            // Delete target analysts without sources.
            if (bDelete)
            {
                // This is a snapshot because Delete removes from the target list. Targets merged
                // above are kept; other identifiers are compared exactly here, case included.
                foreach (Analyst anTarget in tmTarget.Analysts.ToList())
                {
                    if (!hsMergedTargets.Contains(anTarget) &&
                        !tmSource.Analysts.Any(anSource => anSource.Identifier == anTarget.Identifier))
                    {
                        try
                        {
                            anTarget.Delete();
                        }
                        catch (Exception e)
                        {
                            // A failed deletion is recorded without a source team or analyst, and
                            // the loop goes on.
                            cmiMessages.Add(new CopyMessage(null, null, tmTarget, anTarget,
                                "The target analyst " + anTarget.Key + " could not be deleted.", e));
                        }
                    }
                }
            }

            // An empty list means every analyst was merged and every requested deletion succeeded.
            return cmiMessages;
        }
    }
