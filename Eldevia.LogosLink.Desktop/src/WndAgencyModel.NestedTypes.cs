/*
 * Nested helpers for the agency model window: a filter that tests speakers, entity lists and
 * question groups against one quick-find string, and a byte-sized tag for where a selection was
 * made.
 */
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndAgencyModel : WndDataset
    {
        private sealed class QuickFindFilter
        {
            /// <summary>
            /// Every Matches method reads this, so set it before calling them.
            /// </summary>
            public string strQuickFind;

            internal bool MatchesSpeaker(Speaker sp)
            {
                return sp.MatchesText(strQuickFind, false, true);
            }

            internal bool MatchesEntityList(EntityList enl)
            {
                return enl.MatchesText(strQuickFind, false, true);
            }

            internal bool MatchesQuestionGroup(QuestionGroup qug)
            {
                return qug.MatchesText(strQuickFind, false, true);
            }
        } // End of Nested Class

        private enum SelectionLocus : byte
        {
            /// <summary>
            /// Zero, so a default-initialized value reads as Unknown.
            /// </summary>
            Unknown = 0,
            Tree = 1,
            Page = 2
        }

    } // End of class WndAgencyModel

} // End of namespace 
