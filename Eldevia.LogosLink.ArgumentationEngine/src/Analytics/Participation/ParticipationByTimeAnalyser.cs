/*
 * Splits a timestamped argumentation model into consecutive fixed-length time blocks beginning at
 * the first locution, and measures for every speaker and block the clipped speaking time,
 * utterance speed and locution counts, both absolute and relative. Analyse first builds the
 * blocks, then computes per-speaker results (overall and per block), then regroups them by block
 * with block-wide figures, and finally computes whole-discourse figures. GetLocutionsOfBlock
 * supplies the overlap of each locution with a block for the per-block steps. Changing
 * TimeBlockDuration discards earlier results, and ComposeSpeakerParticipationTable renders
 * whatever results are currently stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation
{
    /// <summary>
    /// Represents an object to analyse the participation of speakers in a discourse by analysing speaking times within time blocks.
    /// </summary>
    public class ParticipationByTimeAnalyser : DatasetAnalyser<ArgumentationModel>
    {
        /// <summary>
        /// Gets or sets the duration of the time blocks that represent a discrete discourse duration.
        /// </summary>
        public TimeSpan TimeBlockDuration
        {
            get { return m_tsTimeBlockDuration; }
            // Any stored results depend on the block length, so they are reset whenever it
            // changes.
            set
            {
                m_tsTimeBlockDuration = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// Gets information about participation of speakers in the analysed dataset.
        /// </summary>
        public IReadOnlyDictionary<TimeBlock, (BlockResults, IReadOnlyDictionary<Speaker, SpeakerResultsByTime>)> SpeakerParticipation => m_dicSpeakerParticipation;

        /// <summary>
        /// Gets the time blocks utilised during the analysis, if successful.
        /// </summary>
        public IEnumerable<TimeBlock> TimeBlocks => m_tbs;

        /// <summary>
        /// Gets results of a speaker participation analysis employing time blocks.
        /// </summary>
        public BlockResults OverallResults => m_brComplete;

        /// <summary>
        /// Composes a textual table, with each row representing the participation of one speaker in one time block.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits to print for fractional numbers.</param>
        /// <returns>The composed textual table.</returns>
        public string ComposeSpeakerParticipationTable(int iDecimalDigits = 2)
        {
            // Columns are tab-separated; each row is one speaker in one block, so before a
            // successful analysis only the header is produced.
            var ttb = new TextTableBuilder("\t");

            ttb.AddColumns("Speaker Key", "Speaker Name");
            ttb.AddColumns("Time Block Number", "Time Block Start", "Time Block End", "Time Block Duration");
            ttb.AddColumns("Speaking Time", "Speaking Time Relative");
            ttb.AddColumns("Average Utterance Speed");
            ttb.AddColumns("Locution Count", "Locution Count Relative");

            foreach (var kvp in m_dicSpeakerParticipation)
            {
                var tbBlock = kvp.Key;

                foreach (var kvpBlockSpeaker in kvp.Value.Item2)
                {
                    var spSpeaker = kvpBlockSpeaker.Key;
                    var srbt = kvpBlockSpeaker.Value;

                    ttb.BeginRow();

                    ttb.AddRowItems(spSpeaker.Key, spSpeaker.Name);
                    ttb.AddRowItems(DataConversion.Int32ToText(tbBlock.Number), DataConversion.TimeSpanToText(tbBlock.Start), DataConversion.TimeSpanToText(tbBlock.End), DataConversion.TimeSpanToText(tbBlock.Duration));
                    ttb.AddRowItems(DataConversion.TimeSpanToText(srbt.SpeakingTime), DataConversion.DoubleToText(srbt.SpeakingTimeRelative, iDecimalDigits));
                    ttb.AddRowItems(DataConversion.DoubleToText(srbt.AverageUtteranceSpeed, iDecimalDigits));
                    ttb.AddRowItems(DataConversion.Int32ToTextCount(srbt.LocutionCount), DataConversion.DoubleToText(srbt.LocutionCountRelative, iDecimalDigits));

                    ttb.EndRow();
                }
            }

            return ttb.Text;
        }

        /// <summary>
        /// Replaces the collections with fresh empty ones rather than clearing them, and sets the
        /// overall results to null.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            m_tbs = new List<TimeBlock>();
            m_brComplete = null;
            m_dicSpeakerParticipation = new Dictionary<TimeBlock, (BlockResults, IReadOnlyDictionary<Speaker, SpeakerResultsByTime>)>();
        }

        protected override bool ValidateParameters()
        {
            // A zero or negative length is rejected because the block-building loop in Analyse
            // would then never advance past the discourse end.
            if (TimeBlockDuration <= TimeSpan.Zero)
            {
                FailMessage = "The time block duration must be greater than zero.";
                return false;
            }

            return true;
        }

        protected override bool Analyse()
        {
            // Every later step reads timestamp, duration and speed values through Value, so
            // timestamps are required.
            if (!Dataset.IsUsingTimeStamps)
            {
                FailMessage = "The argumentation model is not using timestamps, so analysis cannot be carried out.";
                return false;
            }

            // The blocks span from the first locution's start to that start plus the discourse
            // duration.
            var ts = (TimeSpan)Dataset.DiscourseDuration;
            var tsStart = (TimeSpan)Dataset.Locutions.ElementAt(0).StartTime;

            {
                // Construct all time blocks.

                var jBlock = 0;

                // Example: duration 75 s, first start 10 s, block length 30 s gives blocks
                // starting at 10, 40 and 70 s; the next start, 100 s, is not below 85 s, so the
                // loop ends with three blocks numbered 0 to 2.
                for (var tsCurrStart = tsStart; tsCurrStart < ts + tsStart; tsCurrStart += TimeBlockDuration)
                {
                    var tb = new TimeBlock(jBlock, tsCurrStart, TimeBlockDuration, ts + tsStart);
                    m_tbs.Add(tb);

                    ++jBlock;
                }
            }

            // One step per speaker, one per block and one for the whole-discourse figures,
            // matching the three phases below.
            StartProgressReporting(Dataset.Speakers.Count + m_tbs.Count + 1);
            var i = 0;

            // Keyed by speaker; holds the speaker's whole-discourse results and a per-block map
            // that is regrouped by block afterwards.
            var dicSpeakerOverall = new Dictionary<Speaker, (SpeakerResultsByTime srbt, Dictionary<TimeBlock, SpeakerResultsByTime>)>();

            // Find out activity of each speaker in the complete discourse, as well as in each discourse block.

            foreach (var sp in Dataset.Speakers.OrderBy(sp => sp.Name))
            {
                var locsInSpeaker = sp.Locutions;

                // For the complete discourse...
                var tsSpkOverall = TimeSpan.FromTicks(locsInSpeaker.Sum(loc => loc.Duration.Value.Ticks));
                // Share of the total discourse duration spent speaking by this speaker.
                var dSpkOverallS = (double)tsSpkOverall.Ticks / ts.Ticks;
                var dSpkOverallUS = locsInSpeaker.AverageValues(loc => loc.UtteranceSpeed.Value);
                var iSpkOverallLC = locsInSpeaker.Count;
                var dSpkOverallLC = (double)iSpkOverallLC / Dataset.Locutions.Count;

                dicSpeakerOverall.Add(sp, (new SpeakerResultsByTime(tsSpkOverall, dSpkOverallS, dSpkOverallUS, iSpkOverallLC, dSpkOverallLC), new Dictionary<TimeBlock, SpeakerResultsByTime>()));

                // For each discourse block...
                foreach (var tb in m_tbs)
                {
                    // Only the part of each locution overlapping the block counts, so a locution
                    // spanning two blocks contributes to both.
                    var loctbSpk = GetLocutionsOfBlock(tb).Where(tu => tu.Locution.Speaker == sp);

                    var tsSpkBlockS = TimeSpan.FromTicks(loctbSpk.Sum(tu => tu.Time.Ticks));
                    // Example: 12 s of clipped speech in a 30 s block gives 0.4.
                    var dSpkBlockS = (double)tsSpkBlockS.Ticks / tb.Duration.Ticks;
                    double dSpkBlockUS;
                    // A speaker without locutions in the block gets a speed of 0, since there is
                    // nothing to average.
                    if (!loctbSpk.Any())
                    {
                        dSpkBlockUS = 0;
                    }
                    else
                    {
                        dSpkBlockUS = loctbSpk.AverageValues(tu => tu.Locution.UtteranceSpeed.Value);
                    }
                    var iSpkBlockLC = loctbSpk.Count();
                    // Relative to the speaker's own locutions, not all locutions; because spanning
                    // locutions are counted in each block they touch, the per-block values for one
                    // speaker can sum to more than 1.
                    var dSpkBlockLC = (double)iSpkBlockLC / locsInSpeaker.Count;

                    // Each block gets exactly one entry per speaker, including zero-activity
                    // entries, so the regrouping lookup by block below finds every key.
                    dicSpeakerOverall[sp].Item2.Add(tb, new(tsSpkBlockS, dSpkBlockS, dSpkBlockUS, iSpkBlockLC, dSpkBlockLC));
                }

                ReportProgress(++i);
            }

            // One entry per block is added below.
            m_dicSpeakerParticipation.EnsureCapacity(m_tbs.Count);

            // Finalise computations...

            foreach (var tb in m_tbs)
            {
                var loctb = GetLocutionsOfBlock(tb);

                // Speeds are weighted by the clipped overlap time, and NaN speeds are excluded so
                // they cannot turn the average into NaN.
                var dBlockUS = loctb.Where(tu => !double.IsNaN(tu.Locution.UtteranceSpeed.Value)).WeightedAverage(tu => tu.Locution.UtteranceSpeed.Value, tu => tu.Time.Ticks);
                // Counts distinct speakers with at least some positive overlap in the block.
                var iBlockSC = loctb.Select(tu => tu.Locution.Speaker).Distinct().Count();
                var dBlockSCRelative = (double)iBlockSC / Dataset.Speakers.Count;
                var iBlockLC = loctb.Count();
                var dBlockLCRelative = (double)iBlockLC / Dataset.Locutions.Count;

                m_dicSpeakerParticipation.Add(tb, (new(dBlockUS, iBlockSC, dBlockSCRelative, iBlockLC, dBlockLCRelative), new Dictionary<Speaker, SpeakerResultsByTime>()));

                // Regroups the speaker-keyed results into a block-keyed structure; the cast is
                // needed because the stored value is typed as a read-only dictionary.
                foreach (var kvpSpeaker in dicSpeakerOverall)
                {
                    ((Dictionary<Speaker, SpeakerResultsByTime>)m_dicSpeakerParticipation[tb].Item2).Add(kvpSpeaker.Key, kvpSpeaker.Value.Item2[tb]);
                }

                ReportProgress(++i);
            }

            // Carry out computations for complete discourse...

            {
                // Unlike the block figure, weights use each locution's full duration, as no
                // clipping applies to the whole discourse.
                var dCompleteUtteranceSpeed = Dataset.Locutions.Where(loc => !double.IsNaN(loc.UtteranceSpeed.Value)).WeightedAverage(loc => loc.UtteranceSpeed.Value, loc => loc.Duration.Value.Ticks);
                // Counts only speakers that actually have locutions, so speakers of the model with
                // none lower the relative value.
                var iCompleteSpeakerCount = Dataset.Locutions.Select(loc => loc.Speaker).Distinct().Count();
                var dCompleteSpeakerCountRelative = (double)iCompleteSpeakerCount / Dataset.Speakers.Count;
                var iCompleteLocutionCount = Dataset.Locutions.Count;
                var dCompleteLocutionCountRelative = (double)iCompleteLocutionCount / Dataset.Locutions.Count;

                m_brComplete = new(dCompleteUtteranceSpeed, iCompleteSpeakerCount, dCompleteSpeakerCountRelative, iCompleteLocutionCount, dCompleteLocutionCountRelative);

                ReportProgress(++i);
            }

            EndProgressReporting();
            return true;
        }

        /// <summary>
        /// Returns each locution with its positive overlap with the block; overlap is the later of
        /// the two starts to the earlier of the two ends.
        /// </summary>
        private List<(Locution Locution, TimeSpan Time)> GetLocutionsOfBlock(TimeBlock tb)
        {
            var loctb = new List<(Locution, TimeSpan)>();

            foreach (var loc in Dataset.Locutions)
            {
                // Example: a locution from 25 to 50 s and a block from 40 to 70 s give an overlap
                // from 40 to 50 s, that is 10 s.
                var ts = loc.StartTime.Value >= tb.Start ? loc.StartTime.Value : tb.Start;
                var te = loc.EndTime.Value <= tb.End ? loc.EndTime.Value : tb.End;

                var d = te - ts;

                // Locutions that merely touch the block boundary or lie outside it produce zero or
                // negative overlap and are left out.
                if (d > TimeSpan.Zero)
                {
                    loctb.Add((loc, d));
                }
            }

            return loctb;
        }

        /// <summary>
        /// Initialises a new <see cref="ParticipationByTimeAnalyser"/> object.
        /// </summary>
        /// <param name="arm">The argumentation model to analyse.</param>
        public ParticipationByTimeAnalyser(ArgumentationModel arm)
            : base(arm)
        {
            // Assigning through the property also runs CleanUpResults, which creates the result
            // collections before Prepare is called.
            TimeBlockDuration = TimeSpan.FromSeconds(30);

            Prepare();
        }

        private TimeSpan m_tsTimeBlockDuration;

        /// <summary>
        /// Blocks in ascending start order, appended during Analyse.
        /// </summary>
        private List<TimeBlock> m_tbs;
        private BlockResults m_brComplete;
        /// <summary>
        /// Outer key is the block; the tuple holds the block-wide results and each speaker's
        /// results within that block.
        /// </summary>
        private Dictionary<TimeBlock, (BlockResults, IReadOnlyDictionary<Speaker, SpeakerResultsByTime>)> m_dicSpeakerParticipation;
    }
}
