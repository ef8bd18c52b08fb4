/*
 * Represents one team member, holding names, e-mail, comments and accumulated worked time. Each
 * setter validates its value, and the names and e-mail are also checked against the owning team's
 * other analysts. Time is kept in two parts: a stored total, and, while this analyst is the team's
 * active one, the running time of the team's WorkTimeTracker. Reads add the two parts, and
 * CaptureTrackedTime folds the running part into the stored total. Activation, pause, resume and
 * stop all act on the team's ActiveAnalyst and its tracker, so the team owns that shared state.
 */
using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.TeamEngine;

    public class Analyst : TeamElement
    {
        // Private fields
        private string m_strGivenName;
        private string m_strFamilyName;
        private string m_strEmail;
        private TimeSpan m_tsWorkedTime;
        private string m_strComments;

        // To be used only by Team.AddNewAnalyst(...).
        internal Analyst(Team tmOwner, int iId, string strIdentifier, string strGivenName, string strFamilyName,
            string strEmail) : base(tmOwner, iId, strIdentifier)
        {
            // Each value goes through its setter, so a bad name or a duplicate e-mail throws here,
            // before the team adds the analyst. The given name is set before the family name, and
            // the family-name setter then rechecks the full name. The family name is held first so
            // that the given-name check sees the full name being built.
            m_strFamilyName = strFamilyName;
            GivenName = strGivenName;
            FamilyName = strFamilyName;
            Email = strEmail;
            WorkedTime = TimeSpan.Zero;
            Comments = string.Empty;
        }

        // ----------- //
        // Properties  //
        // ----------- //

        public string GivenName
        {
            get => m_strGivenName;
            set
            {
                PropertyValidator.ValidatePropertyString("GivenName", value, 1, 128);
                // Uniqueness is checked on the composed full name against every other analyst, so
                // two analysts may share a given name if their full names differ; given "Ana" with
                // family name "Ruiz" is compared as "Ana Ruiz".
                PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(value, FamilyName),
                    1, 128, Owner.Analysts.Where(an => an != this).Select(an => an.FullName));
                m_strGivenName = value;
            }
        }

        public string FamilyName
        {
            get => m_strFamilyName;
            set
            {
                // Unlike the given name, an empty family name is allowed, and the full name is
                // then the given name alone.
                PropertyValidator.ValidatePropertyString("FamilyName", value, 0, 128);
                PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(GivenName, value),
                    1, 128, Owner.Analysts.Where(an => an != this).Select(an => an.FullName));
                m_strFamilyName = value;
            }
        }

        public string FullName => FamilyName != string.Empty ? ComposeGivenAndFamilyNames(GivenName, FamilyName) : GivenName;

        public string Email
        {
            get => m_strEmail;
            set
            {
                // E-mail must be 1 to 128 characters and differ from the e-mail of every other
                // analyst in the team.
                PropertyValidator.ValidatePropertyStringUnique("Email", value, 1, 128,
                    Owner.Analysts.Where(an => an != this).Select(an => an.Email));
                m_strEmail = value;
            }
        }

        public bool IsActive => Owner.ActiveAnalyst == this;

        public TimeSpan WorkedTime
        {
            // The tracker's running time has not yet been added to the stored total, so it is
            // added on read; 2 h stored plus 25 min tracked reads as 2 h 25 min. The tracker
            // exists whenever an analyst is active, because Team.ActiveAnalyst creates it when it
            // sets one.
            get => IsActive ? m_tsWorkedTime + Owner.WorkTimeTracker!.WorkedTime : m_tsWorkedTime;
            internal set
            {
                // Only non-negative durations are accepted.
                PropertyValidator.ValidatePropertyTimeSpan("WorkedTime", value, TimeSpan.Zero, TimeSpan.MaxValue);
                m_tsWorkedTime = value;
            }
        }

        public string Comments
        {
            get => m_strComments;
            set
            {
                PropertyValidator.ValidatePropertyString("Comments", value, 0, 4000);
                m_strComments = value;
            }
        }

        public override string TypePrefix => "AN";

        public override string SimpleText => FullName;

        // ------------------ //
        // Context management //
        // ------------------ //

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Matches the base element's text, the given name or the e-mail, ignoring case;
            // comments are searched only when all properties are requested.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                   GivenName.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                   Email.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                   (bIncludeAllProperties && Comments.Contains(strText, StringComparison.OrdinalIgnoreCase));
        }

        public void SetActive()
        {
            // The team setter first folds the outgoing analyst's tracked time into that analyst,
            // then starts a fresh tracker. Calling this on the already active analyst keeps its
            // time the same way and restarts tracking from zero.
            Owner.ActiveAnalyst = this;
        }

        public void PauseActive()
        {
            if (Owner.ActiveAnalyst != this)
            {
                throw new InvalidOperationException("This analyst is not active.");
            }

            // Paused time stays in the tracker and moves into this analyst only when the active
            // analyst changes or is cleared.
            Owner.WorkTimeTracker!.Pause();
        }

        public void ResumeActive()
        {
            if (Owner.ActiveAnalyst != this)
            {
                throw new InvalidOperationException("This analyst is not active.");
            }

            // If the tracker is still recording, Start first adds the open interval to its total,
            // so resuming twice loses no time.
            Owner.WorkTimeTracker!.Start();
        }

        public void StopActive()
        {
            if (Owner.ActiveAnalyst != this)
            {
                throw new InvalidOperationException("This analyst is not active.");
            }

            // Clearing the active analyst captures this analyst's tracked time before the tracker
            // is dropped.
            Owner.ActiveAnalyst = null;
        }

        // ----------- //
        // Operations  //
        // ----------- //

        public void Merge(IEnumerable<Analyst> ansSources)
        {
            // The team's analyst list is passed along with the sources; the overrides below reject
            // an active source, and move each source's worked time into this analyst before
            // deleting the source.
            MergeItems(ansSources, Owner.Analysts);
        }

        internal void CaptureTrackedTime()
        {
            if (!IsActive)
            {
                throw new InvalidOperationException("Analyst " + Key + " is not active.");
            }

            // Must run while this analyst is still active and its tracker still exists, which is
            // why Team.ActiveAnalyst calls it before changing either.
            m_tsWorkedTime += Owner.WorkTimeTracker!.WorkedTime;
        }

        private static string ComposeGivenAndFamilyNames(string strGivenName, string strFamilyName)
        {
            return string.IsNullOrEmpty(strFamilyName) ? strGivenName : strGivenName + " " + strFamilyName;
        }

        // --------------- //
        // Internal events //
        // --------------- //

        protected override Exception? ValidateMerge<T>(IEnumerable<T> itsSources)
        {
            // The problem is returned rather than thrown; null lets the merge go ahead.
            if (itsSources.Cast<Analyst>().Any(an => an.IsActive))
            {
                return new SemanticsException("You cannot include the active analyst in the merge sources.");
            }

            return null;
        }

        protected override void MergeItemsImpl<T>(IEnumerable<T> ansSources)
        {
            // A list copy is iterated because each Delete removes a source from the team's
            // analysts. For example, this analyst at 1 h merging sources at 30 min and 15 min ends
            // at 1 h 45 min.
            foreach (Analyst al in ansSources.Cast<Analyst>().ToList())
            {
                m_tsWorkedTime += al.WorkedTime;
                al.Delete();
            }
        }

        protected override Exception? CanDelete()
        {
            // Returning an exception refuses the deletion; null allows it.
            if (IsActive)
            {
                return new SemanticsException("The active analyst cannot be deleted.");
            }

            return null;
        }

        protected override void DeleteImpl()
        {
            Owner.Analysts.Remove(this);
        }
    }
