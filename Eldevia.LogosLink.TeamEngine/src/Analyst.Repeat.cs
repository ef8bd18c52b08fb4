/*
 * Holds one team analyst: names, e-mail, comments and worked time. Each setter checks length, and
 * the name and e-mail setters also check uniqueness against the owning team's other analysts.
 * Worked time has two parts: a stored total, and the live time of the team's WorkTimeTracker while
 * this analyst is active. CaptureTrackedTime folds the live part into the stored total when the
 * team changes or clears its active analyst. The activity methods work through the owning Team,
 * and pausing, resuming and stopping require this analyst to be the active one.
 */
using System;
using System.Collections.Generic;

using Eldevia.LogosLink.Common;

using Eldevia.Basics.DataProcessing;

using COL = System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.TeamEngine
{
    public class Analyst : TeamElement
    {
        #region Construction

            /// <summary>
            /// Only Team creates analysts, and it adds the new object to its collection after this
            /// constructor returns. So the uniqueness checks here compare against every analyst
            /// already in the team, and a failing check leaves nothing added.
            /// </summary>
            internal Analyst(Team tmOwner, int iId, string strIdentifier, string strGivenName, string strFamilyName, string strEmail)
                : base (tmOwner, iId, strIdentifier)
            {
                // GivenName is set while FamilyName is still null, so its full-name check uses the
                // given name alone. The FamilyName assignment then checks the full composed name.
                GivenName = strGivenName;
                FamilyName = strFamilyName;
                Email = strEmail;
                WorkedTime = TimeSpan.Zero;
                Comments = string.Empty;
            }

        #endregion

        #region Properties

            public string GivenName
            {
                get {return m_strGivenName;}
                set
                {
                    // A given name must have 1 to 128 characters.
                    PropertyValidator.ValidatePropertyString("GivenName", value, 1, 128);

                    // The composed full name must differ from every other analyst's FullName. For
                    // example, "Ada" with family name "Lovelace" is checked as "Ada Lovelace".
                    PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(value, FamilyName), 1, 128,
                        Owner.Analysts.Where(an => an != this).Select(an => an.FullName));

                    m_strGivenName = value;
                }
            }

            public string FamilyName
            {
                get { return m_strFamilyName; }
                set
                {
                    // Unlike GivenName, an empty family name is allowed, and FullName then falls
                    // back to the given name.
                    PropertyValidator.ValidatePropertyString("FamilyName", value, minLength: 0, maxLength: 128);

                    PropertyValidator.ValidatePropertyStringUnique("FullName", ComposeGivenAndFamilyNames(GivenName, value), 1, 128,
                        Owner.Analysts.Where(an => an != this).Select(an => an.FullName));

                    m_strFamilyName = value;
                }
            }

            /// <summary>
            /// With an empty family name this yields the given name alone, matching what
            /// ComposeGivenAndFamilyNames produced for the uniqueness checks.
            /// </summary>
            public string FullName => FamilyName != string.Empty ? ComposeGivenAndFamilyNames(GivenName, FamilyName) : GivenName;

            public string Email
            {
                get { return m_strEmail; }
                set
                {
                    // E-mail has no separate length check; the uniqueness call also enforces 1 to
                    // 128 characters.
                    PropertyValidator.ValidatePropertyStringUnique("Email", value, 1, 128,
                        Owner.Analysts.Where(an => an != this).Select(an => an.Email));

                    m_strEmail = value;
                }
            }

            public bool IsActive => Owner.ActiveAnalyst == this;

            public TimeSpan WorkedTime
            {
                // While active, this adds the tracker's live time. For example, a stored 2h plus
                // 30 min tracked reads 2h30, and the stored field stays 2h until
                // CaptureTrackedTime runs.
                get => IsActive ? m_tsWorkedTime + Owner.WorkTimeTracker!.WorkedTime : m_tsWorkedTime;

                // Internal so only the engine sets it, for example the persister restoring a saved
                // total.
                internal set
                {
                    PropertyValidator.ValidatePropertyTimeSpan("WorkedTime", value, TimeSpan.Zero);
                    m_tsWorkedTime = value;
                }
            }
            
            public string Comments
            {
                get => m_strComments;
                set
                {
                    PropertyValidator.ValidatePropertyString("Comments", value, minLength: 0, maxLength: 4000);

                    m_strComments = value;
                }
            }

            /// <summary>
            /// Prefix for this element type, returned to the base class.
            /// </summary>
            public override string TypePrefix => "AN";

            public override string SimpleText => FullName;

        #endregion

        #region Inherited Methods

            /// <summary>
            /// Beyond the base match, this checks given name and e-mail case-insensitively, and
            /// comments only when bIncludeAllProperties is true.
            /// </summary>
            public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
            {
                return  base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                        GivenName.Contains(strText, System.StringComparison.OrdinalIgnoreCase) ||
                        Email.Contains(strText, System.StringComparison.OrdinalIgnoreCase) ||
                        (bIncludeAllProperties && Comments.Contains(strText, System.StringComparison.OrdinalIgnoreCase));
            }

        #endregion
        #region Methods

            /// <summary>
            /// Goes through the team's ActiveAnalyst setter, which captures the outgoing analyst's
            /// time and starts a fresh tracker.
            /// </summary>
            public void SetActive()
            {
                Owner.ActiveAnalyst = this;
            }

            public void PauseActive()
            {
                if(Owner.ActiveAnalyst != this) throw new InvalidOperationException("This analyst is not active.");
                // The tracker keeps time recorded so far, so a later ResumeActive continues from
                // it.
                Owner.WorkTimeTracker!.Pause();

            }


            public void ResumeActive()
            {
                if(Owner.ActiveAnalyst !=this) throw new InvalidOperationException("This analyst is not active.");
                // Start folds any running interval into the tracker's total before restarting, so
                // resuming while still recording loses no time.
                Owner.WorkTimeTracker!.Start();

            }

            public void StopActive()
            {
                if(Owner.ActiveAnalyst !=this) throw new InvalidOperationException("This analyst is not active.");
                // Clearing the active analyst captures this analyst's tracked time and drops the
                // tracker.
                Owner.ActiveAnalyst = null;

            }

            /// <summary>
            /// Hands the sources to the base MergeItems together with the team's analyst
            /// collection. ValidateMerge and MergeItemsImpl below are the analyst-specific hooks.
            /// </summary>
            public void Merge(System.Collections.Generic.IEnumerable<Analyst> ansSources)
            {
                MergeItems(ansSources, Owner.Analysts);
            }

            internal void CaptureTrackedTime()
            {
                if(!IsActive) throw new InvalidOperationException($"Analyst {Key} is not active.");
                // Adds the live time to the stored total. The caller must then replace the
                // tracker, or the same time would be counted again while this analyst stays
                // active.
                m_tsWorkedTime += Owner.WorkTimeTracker!.WorkedTime;
            }


        #endregion
        #region Static Methods

            /// <summary>
            /// IsNullOrEmpty also covers the null family name seen during construction.
            /// </summary>
            private static string ComposeGivenAndFamilyNames(string strGivenName, string strFamilyName)
            {
                return string.IsNullOrEmpty(strFamilyName) ? strGivenName : strGivenName + " " + strFamilyName;
            }

        #endregion
        #region Protected Methods


            /// <summary>
            /// Returns the error instead of throwing; null means the merge may go ahead. Cast
            /// throws if any source is not an Analyst.
            /// </summary>
            protected override System.Exception ValidateMerge<T> (IEnumerable<T> itsSources)
            {
                if(itsSources.Cast<Analyst>().Any(an => an.IsActive)) return new SemanticsException($"You cannot include the active analyst in the merge sources.");
                return null;
            }

            protected override void MergeItemsImpl<T>(IEnumerable<T> ansSources)
            {
                // The snapshot is needed because Delete removes each source from the team's
                // collection, which may be the sequence being enumerated. For example, 1h plus
                // sources of 2h and 30 min gives 3h30.
                foreach(var ae in ansSources.Cast<Analyst>().ToList())
                {
                    m_tsWorkedTime += ae.WorkedTime;
                    ae.Delete();
                }
            }

            /// <summary>
            /// Returns the refusal as an exception object, or null when deletion is allowed.
            /// </summary>
            protected override System.Exception CanDelete()
            {
                if(IsActive) return new SemanticsException("The active analyst cannot be deleted.");
                return null;
            }

            protected override void DeleteImpl()
            {
                Owner.Analysts.Remove(this);
            }

        #endregion

        #region Private Fields

            private string m_strGivenName;
            private string m_strFamilyName;
            private string m_strEmail;
            private TimeSpan m_tsWorkedTime;
            private string m_strComments;

        #endregion

    }
}
