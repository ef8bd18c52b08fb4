/*
 * Turns the element counts of an agency model into densities, measured against the statistics of
 * the model's text. Analyse fills the DensityRecord fields, CleanUpResults sets them back to null,
 * and ComposeDensitiesTable reads them through the properties into a tab-separated table. Analyse
 * refuses empty text or an unknown language. It reports progress in three steps: statistics, core
 * counts, then linked counts.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ElementDensity
{
    /// <summary>
    /// Computes, for each kind of agency model element, the element count per sentence, word,
    /// non-stop word, character and word-forming character of the agency model text.
    /// </summary>
    public class ElementDensityAnalyser : DatasetAnalyser<AgencyModel>
    {
        /// <summary>
        /// Each record holds one count and its five ratios. All are null until Analyse succeeds,
        /// and the three linked ones also stay null without an embedded context.
        /// </summary>
        private DensityRecord m_drAgencyModelElement, m_drSpeaker, m_drEntity, m_drResponse,
            m_drLinkedContextElement, m_drLinkedPosition, m_drLinkedAgent;

        public ElementDensityAnalyser(AgencyModel aym) : base(aym)
        {
            Prepare();
        }

        public DensityRecord AgencyModelElementDensity => m_drAgencyModelElement;
        public DensityRecord SpeakerDensity => m_drSpeaker;
        public DensityRecord EntityDensity => m_drEntity;
        public DensityRecord ResponseDensity => m_drResponse;

        /// <summary>
        /// The linked records stay null when the agency model has no embedded context.
        /// </summary>
        public DensityRecord LinkedContextElementDensity => m_drLinkedContextElement;
        public DensityRecord LinkedPositionDensity => m_drLinkedPosition;
        public DensityRecord LinkedAgentDensity => m_drLinkedAgent;

        /// <summary>
        /// The linked rows are added only when the agency model has an embedded context.
        /// </summary>
        public string ComposeDensitiesTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new("\t");
            ttb.AddColumns("Element Kind");
            // There are seven columns: the kind, the raw count and five densities. These match the
            // seven cells that AddTableRowForKind writes for each row.
            ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");
            AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker", SpeakerDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Entity", EntityDensity, iDecimalDigits);
            AddTableRowForKind(ttb, "Response", ResponseDensity, iDecimalDigits);
            // Analyse sets the three linked records together, so checking one of them covers all
            // three.
            if (LinkedContextElementDensity != null)
            {
                AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
                AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
                AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);
            }
            return ttb.Text;
        }

        private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
        {
            ttb.AddFullRow(strKind,
                DataConversion.Int32ToText(dr.Count),
                DataConversion.DoubleToText(dr.ElementsPerSentence, iDecimalDigits),
                DataConversion.DoubleToText(dr.ElementsPerWord, iDecimalDigits),
                DataConversion.DoubleToText(dr.ElementsPerNSWord, iDecimalDigits),
                DataConversion.DoubleToText(dr.ElementsPerCharacter, iDecimalDigits),
                DataConversion.DoubleToText(dr.ElementsPerWFCharacter, iDecimalDigits));
        }

        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            // Nulling the records keeps the results of an earlier run from outliving a failed or
            // repeated analysis.
            m_drAgencyModelElement = m_drSpeaker = m_drEntity = m_drResponse = null;
            m_drLinkedContextElement = m_drLinkedPosition = m_drLinkedAgent = null;
        }

        protected override bool Analyse()
        {
            // The text statistics are the divisors of every density.
            if (Dataset.TextContent.IsEmpty)
            {
                FailMessage = "The agency model text content is empty, so the analytics cannot be carried out.";
                return false;
            }
            // The non-stop word count needs a known language, so that stop words can be told
            // apart.
            if (Dataset.TextContent.Language == Language.Unknown)
            {
                FailMessage = "The agency model text content is in an unknown language, so the analytics cannot be carried out.";
                return false;
            }

            // The third report is made whether or not the linked records were built.
            StartProgressReporting(3);
            int iProg = 0;
            // Collect must run before any record is built, because CreateDensityRecord reads its
            // divisors from txsta.
            TextStatistics txsta = Dataset.CreateTextStatistics();
            txsta.Collect();
            ReportProgress(++iProg);
            m_drAgencyModelElement = CreateDensityRecord(Dataset.AgencyModelElements.Count, txsta);
            m_drSpeaker = CreateDensityRecord(Dataset.Speakers.Count, txsta);
            m_drEntity = CreateDensityRecord(Dataset.Entities.Count, txsta);
            m_drResponse = CreateDensityRecord(Dataset.Responses.Count, txsta);
            ReportProgress(++iProg);
            if (Dataset.EmbeddedContext != null)
            {
                // Adherences are summed over all parts of all responses. For example, parts
                // holding 1, 0 and 2 adherences give 3.
                int iLinkedPositions = Dataset.Responses.SelectMany(re => re.ResponseParts).Sum(rep => rep.LinkedPositionAdherences.Count);
                int iLinkedAgents = Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count);
                // The context element count is the sum of both linked kinds, so 3 positions and 2
                // agents give 5.
                m_drLinkedContextElement = CreateDensityRecord(iLinkedPositions + iLinkedAgents, txsta);
                m_drLinkedPosition = CreateDensityRecord(iLinkedPositions, txsta);
                m_drLinkedAgent = CreateDensityRecord(iLinkedAgents, txsta);
            }
            ReportProgress(++iProg);
            EndProgressReporting();
            return true;
        }

        /// <summary>
        /// Each density is the count divided by one statistic. For example, 12 speakers over 300
        /// words give 0.04 per word. A zero statistic gives infinity, or NaN when the count is also
        /// zero, because double division does not throw.
        /// </summary>
        private static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
        {
            // Converting first makes the divisions floating-point; integer division would turn 12
            // / 300 into 0.
            double dElementCount = Convert.ToDouble(iElementCount);
            return new DensityRecord(iElementCount,
                dElementCount / txsta.SentenceCount, dElementCount / txsta.WordCount,
                dElementCount / txsta.NonStopWordCount, dElementCount / txsta.CharacterCount,
                dElementCount / txsta.WordFormingCharacterCount);
        }
    }
}
