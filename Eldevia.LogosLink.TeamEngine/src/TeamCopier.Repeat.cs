/*
 * Copies and combines teams. Clone saves the source to text with TeamPersister and loads that text
 * back as a new Team. It keeps or replaces the guid, and keeps or drops the owner info, as
 * requested. Merge copies analysts into a target team by identifier, creating missing ones and
 * overwriting names, e-mail and comments, and collects per-analyst failures instead of stopping.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine
{
    public static class TeamCopier
    {

        #region Public Extension Methods

            public static Team Clone(this Team tmSource, bool bKeepGuid, bool bKeepOwnerInfo)
            {
                // The persister carries the source session's user name, and loading uses it for
                // the copy's session.
                var tp = new TeamPersister(tmSource.Session.UserName);

                string strSource;
                using (var strw = new StringWriter())
                {
                    // Saved worked times include the active analyst's live tracker time, so the
                    // clone stores them as plain totals and starts with no active analyst.
                    tp.SaveTeamDirect(tmSource, strw);
                    strSource = strw.ToString();
                }

                Team tmTarget;
                using (var strr = new StringReader(strSource))
                {
                    tmTarget = tp.LoadTeamDirect(strr, bKeepOwnerInfo ? tmSource.OwnerInfo : null);
                }

                if (!bKeepGuid) tmTarget.SetNewGuid(System.Guid.NewGuid());

                return tmTarget;
            }

            public static IReadOnlyList<Message> Merge(this Team tmSource, Team tmTarget)
            {
                var lmsgErrors = new List<Message>();

                foreach (var anSource in tmSource.Analysts)
                {
                    var anTarget = tmTarget.FindAnalyst(anSource.Identifier);
                    // A match through a name or e-mail is not the same analyst.
                    if (anTarget != null && !string.Equals(anTarget.Identifier, anSource.Identifier, StringComparison.OrdinalIgnoreCase)) anTarget = null;

                    try
                    {
                        // A new analyst keeps the source identifier, so a later merge finds it
                        // again by identifier.
                        if (anTarget == null) anTarget = tmTarget.AddNewAnalyst(anSource.Identifier, anSource.GivenName, anSource.FamilyName, anSource.Email);

                        // Assignments run for new analysts too; for existing ones they overwrite
                        // the target's values.
                        anTarget.GivenName = anSource.GivenName;
                        anTarget.FamilyName = anSource.FamilyName;
                        anTarget.Email = anSource.Email;
                        anTarget.Comments = anSource.Comments;
                    }
                    catch (Exception ex)
                    {
                        // The failure is recorded and the loop goes on with the next analyst.
                        // Changes already applied to that analyst are kept.
                        lmsgErrors.Add(new Message(tmSource, anSource, $"The source analyst {anSource.Key} could not be merged.", ex));
                    }

                }

                return lmsgErrors;
            }

        #endregion
    }
}
