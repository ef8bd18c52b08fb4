using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Denotes the statistics of a particular set of argumentation models.
    /// </summary>
    public class AggregateArgumentationModelStatistics
        : AggregateDatasetStatistics<ArgumentationModel>
    {
        #region Construction and Destruction

        /// <summary>
        /// Keeps the token filter so the text statistics built in DoCollect use it when counting
        /// words and sentences.
        /// </summary>
        public AggregateArgumentationModelStatistics(IEnumerable<ArgumentationModel> arms, IgnoreTextTokens itt)
            : base(arms)
        {
            IgnoreTextTokens = itt;
        }

        /// <summary>
        /// Uses a default-constructed IgnoreTextTokens when the caller supplies none.
        /// </summary>
        public AggregateArgumentationModelStatistics(IEnumerable<ArgumentationModel> arms)
            : this(arms, new IgnoreTextTokens())
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Collects per-model statistics first, then the text statistics, then every aggregate
        /// total and breakdown. The totals are summed from the collected per-model objects, so they
        /// must come after the parallel collection.
        /// </summary>
        protected override void DoCollect()
        {
            // ToList materializes one statistics object per model, so the parallel Collect below
            // and every later Sum read the same collected instances. Without it, each Sum would
            // re-run the Select and get fresh objects that were never collected.
            var models = Datasets.Select(arm => new ArgumentationModelStatistics(arm)).ToList();
            // Parallel.ForEach returns only after every model's Collect has finished, so the sums
            // below never see partial results. If any Collect throws, the exceptions are wrapped
            // in an AggregateException and no aggregate value after this line is assigned.
            Parallel.ForEach(models, armsta => armsta.Collect());

            // texts
            AggregateTextStatistics = new AggregateTextStatistics(Datasets.Where(arm => !arm.TextContent.IsEmpty && arm.TextContent.Language != Language.Unknown).Select(arm => arm.TextContent), IgnoreTextTokens);
            // Only models with non-empty text in a known language feed the text statistics. A
            // model without text still adds to LocutionCount and the other numerators, so the
            // per-word and per-sentence averages divide counts from all models by words and
            // sentences from only some of them.
            AggregateTextStatistics.Collect();

            // models
            ModelCount = models.Count;
            // Enumerable.Average throws InvalidOperationException on an empty sequence, so an
            // empty model set fails here before ModelCount is ever used as a divisor.
            AverageAnalystsPerModel = models.Average(armsta => armsta.AnalystCount);
            // Summing raw ticks as long keeps sub-millisecond precision. For example, models
            // worked 1 h and 1.5 h give 2.5 h in total.
            TotalWorkedTime = TimeSpan.FromTicks(models.Sum(armsta => armsta.TotalWorkedTime.Ticks));
            // The tick total is divided as a double and then rounded back to whole ticks.
            // Convert.ToInt64 rounds to the nearest integer, with ties going to the even one. For
            // example, 10 h over 4 models gives 2.5 h per model.
            AverageWorkedTimePerModel = TimeSpan.FromTicks(Convert.ToInt64((double)TotalWorkedTime.Ticks / ModelCount));

            // Locutions and propositions are materialized once because the statistics below
            // enumerate them several times.
            var locutions = Datasets.SelectMany(arm => arm.Locutions).ToList();
            var props = Datasets.SelectMany(arm => arm.Propositions).ToList();

            // speakers
            SpeakerCount = models.Sum(armsta => armsta.SpeakerCount);

            // locutions & transitions & denotations
            LocutionCount = models.Sum(armsta => armsta.LocutionCount);
            TransitionCount = models.Sum(armsta => armsta.TransitionCount);
            // Per-type breakdowns are counted from the models' own collections through
            // GetEnumStats, while the matching totals are summed from the per-model statistics
            // objects.
            TransitionCountByType = GetEnumStats(BetterEnums.TransitionTypeEnum, Datasets.SelectMany(arm => arm.Transitions), tra => tra.Type);
            // Denotations are counted directly from each locution's Denotations rather than taken
            // from the per-model statistics, so the count includes every denotation reachable
            // through a locution.
            DenotationCount = locutions.SelectMany(loc => loc.Denotations).Count();

            // propositions
            PropositionCount = models.Sum(armsta => armsta.PropositionCount);
            PropositionCountByStatementType = GetEnumStats(BetterEnums.StatementTypeEnum, props, prop => prop.StatementType);
            PropositionCountByTense = GetEnumStats(BetterEnums.TenseEnum, props, prop => prop.Tense);
            // Hierarchical breakdowns map each enum item to a pair of direct and indirect counts
            // instead of a single count.
            PropositionCountByFactualAspect = GetHierarchicalEnumStats(BetterEnums.FactualAspectEnum, props, prop => prop.FactualAspect);
            PropositionCountByOntologicalAspect = GetHierarchicalEnumStats(BetterEnums.OntologicalAspectEnum, props, prop => prop.OntologicalAspect);
            PropositionCountByModality = GetHierarchicalEnumStats(BetterEnums.ModalityEnum, props, prop => prop.Modality);
            // Every TriValue gets a key even when its count is zero. Each value scans all
            // propositions once, so the cost is the number of values times the number of
            // propositions.
            PropositionCountByTruthValue = TriValue.Values.ToDictionary(tv => tv, tv => props.Count(prop => prop.TruthValue == tv));
            PropositionCountByArgumentationRole = GetFlagEnumStats(BetterEnums.ArgumentationRoleEnum, props, prop => prop.ArgumentationRole);
            
            // inferences & conflicts & rephrases
            InferenceCount = models.Sum(armsta => armsta.InferenceCount);
            InferenceCountByType = GetEnumStats(BetterEnums.InferenceTypeEnum, Datasets.SelectMany(arm => arm.Inferences), inf => inf.Type);
            InferenceCountByOrientation = GetEnumStats(BetterEnums.DiscourseOrientationEnum, Datasets.SelectMany(arm => arm.Inferences), inf => inf.Orientation);
            ConflictCount = models.Sum(armsta => armsta.ConflictCount);
            ConflictCountByOrientation = GetEnumStats(BetterEnums.DiscourseOrientationEnum, Datasets.SelectMany(arm => arm.Conflicts), cfl => cfl.Orientation);
            RephraseCount = models.Sum(armsta => armsta.RephraseCount);
            RephraseCountByType = GetEnumStats(BetterEnums.RephraseTypeEnum, Datasets.SelectMany(arm => arm.Rephrases), rph => rph.Type);
            RephraseCountByOrientation = GetEnumStats(BetterEnums.DiscourseOrientationEnum, Datasets.SelectMany(arm => arm.Rephrases), rph => rph.Orientation);
            // This breakdown is counted over each model's ArgumentationRelations collection.
            // ArgumentationRelationCount, by contrast, is the sum of the inference, conflict and
            // rephrase totals.
            ArgumentationRelationCountByOrientation = GetEnumStats(BetterEnums.DiscourseOrientationEnum, Datasets.SelectMany(arm => arm.ArgumentationRelations), arel => arel.Orientation);

            // illocutionary forces: asserting, questioning, challenging, popular conceding, directing, declaring, arguing, agreeing, disagreeing, restating
            AssertingCount = models.Sum(armsta => armsta.AssertingCount);
            AssertingCountIronic = models.Sum(armsta => armsta.AssertingCountIronic);
            AssertingCountMetaphorical = models.Sum(armsta => armsta.AssertingCountMetaphorical);
            AssertingCountByType = GetEnumStats(BetterEnums.AssertingTypeEnum, Datasets.SelectMany(arm => arm.Assertings), ast => ast.Type);
            QuestioningCount = models.Sum(armsta => armsta.QuestioningCount);
            ChallengingCount = models.Sum(armsta => armsta.ChallengingCount);
            QuestioningCountByType = GetEnumStats(BetterEnums.QuestioningTypeEnum, Datasets.SelectMany(arm => arm.Questionings), qst => qst.Type);
            PopularConcedingCount = models.Sum(armsta => armsta.PopularConcedingCount);
            DirectingCount = models.Sum(armsta => armsta.DirectingCount);
            DeclaringCount = models.Sum(armsta => armsta.DeclaringCount);
            ArguingCount = models.Sum(armsta => armsta.ArguingCount);
            ArguingCountByType = GetEnumStats(BetterEnums.ArguingTypeEnum, Datasets.SelectMany(arm => arm.Arguings), ar => ar.Type);
            AgreeingCount = models.Sum(armsta => armsta.AgreeingCount);
            AgreeingCountByType = GetEnumStats(BetterEnums.AgreeingTypeEnum, Datasets.SelectMany(arm => arm.Agreeings), agr => agr.Type);
            DisagreeingCount = models.Sum(armsta => armsta.DisagreeingCount);
            DisagreeingCountByType = GetEnumStats(BetterEnums.DisagreeingTypeEnum, Datasets.SelectMany(arm => arm.Disagreeings), dis => dis.Type);
            RestatingCount = models.Sum(armsta => armsta.RestatingCount);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set only in the constructor; the same filter is handed to every AggregateTextStatistics
        /// built in DoCollect.
        /// </summary>
        public IgnoreTextTokens IgnoreTextTokens
        {
            get;
        }

        /// <summary>
        /// Gets the aggregate statistics of all the argumentation models.
        /// </summary>
        public AggregateTextStatistics AggregateTextStatistics
        {
            // Stays null until DoCollect runs. The per-word and per-sentence averages fall back to
            // NaN through the null-conditional access in that case, but a word or sentence count
            // of zero gives Infinity, or NaN when the numerator is also zero.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of argumentation models in this set.
        /// </summary>
        public int ModelCount
        {
            // Stays zero until DoCollect runs. Every per-model average then divides by zero in
            // double arithmetic and yields NaN for a zero numerator.
            get;
            private set;
        }

        /// <summary>
        /// Gets the total amount of time spent analyzing the dataset.
        /// </summary>
        public TimeSpan TotalWorkedTime
        {
            // Stays zero until DoCollect runs or when no model records worked time. The
            // Rate...PerHour properties then yield Infinity for a positive count and NaN for a
            // zero count.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of analysts per model represented in this dataset.
        /// </summary>
        public double AverageAnalystsPerModel
        {
            // Averaged over all models, including those with no analysts, which count as zero.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average amount of time spent analyzing a model.
        /// </summary>
        public TimeSpan AverageWorkedTimePerModel
        {
            // Rounded to whole ticks from the total divided by ModelCount, so multiplying it back
            // by ModelCount can differ from TotalWorkedTime by a few ticks.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of speakers represented in this dataset.
        /// </summary>
        public int SpeakerCount
        {
            // Summed per model, so a speaker who appears in several models is counted once in each
            // of them.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of speakers per model.
        /// </summary>
        public double AverageSpeakersPerModel => (double)SpeakerCount / ModelCount;

        /// <summary>
        /// Gets the number of locutions contained in all the argumentation models.
        /// </summary>
        public int LocutionCount
        {
            // Summed from the per-model statistics. It is the numerator for locution averages and
            // the denominator for AverageDenotationsPerLocution.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of locutions per model in this dataset.
        /// </summary>
        public double AverageLocutionsPerModel => (double)LocutionCount / ModelCount;

        /// <summary>
        /// Gets the average number of locutions per speaker in this dataset.
        /// </summary>
        public double AverageLocutionsPerSpeaker => (double)LocutionCount / SpeakerCount;

        /// <summary>
        /// Gets the average number of locutions per word in this dataset.
        /// </summary>
        public double AverageLocutionsPerWord => (double)LocutionCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of locutions per sentence in this dataset.
        /// </summary>
        public double AverageLocutionsPerSentence => (double)LocutionCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of locutions per analyst per hour in this dataset.
        /// </summary>
        public double RateLocutionsPerHour => LocutionCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of denotations contained in all the argumentation models.
        /// </summary>
        public int DenotationCount
        {
            // A locution with no denotations adds nothing here but still counts in LocutionCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of denotations per model in this dataset.
        /// </summary>
        public double AverageDenotationsPerModel => (double)DenotationCount / ModelCount;

        /// <summary>
        /// Gets the average number of denotations per locution in this dataset.
        /// </summary>
        public double AverageDenotationsPerLocution => (double)DenotationCount / LocutionCount;

        /// <summary>
        /// Gets the average number of denotations per word in this dataset.
        /// </summary>
        public double AverageDenotationsPerWord => (double)DenotationCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of denotations per sentence in this dataset.
        /// </summary>
        public double AverageDenotationsPerSentence => (double)DenotationCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of denotations per analyst per hour in this dataset.
        /// </summary>
        public double RateDenotationsPerHour => DenotationCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of transitions contained in all the argumentation models.
        /// </summary>
        public int TransitionCount
        {
            // Counted through the per-model statistics, while TransitionCountByType is counted
            // from the models' transition collections.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of transitions per model in this dataset.
        /// </summary>
        public double AverageTransitionsPerModel => (double)TransitionCount / ModelCount;

        /// <summary>
        /// Gets the number of transitions containeds in this dataset, by <see cref="TransitionType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<TransitionType>, int> TransitionCountByType
        {
            // Holds one entry per item returned by GetEnumStats for the transition type enum.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of transitions per speaker in this dataset.
        /// </summary>
        public double AverageTransitionsPerSpeaker => (double)TransitionCount / SpeakerCount;

        /// <summary>
        /// Gets the average number of transitions per word in this dataset.
        /// </summary>
        public double AverageTransitionsPerWord => (double)TransitionCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of transitions per sentence in this dataset.
        /// </summary>
        public double AverageTransitionsPerSentence => (double)TransitionCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of transitions per analyst per hour in this dataset.
        /// </summary>
        public double RateTransitionsPerHour => TransitionCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of discourse elements contained in all the argumentation models,
        /// notably locutions and transitions.
        /// </summary>
        public int DiscourseElementCount => LocutionCount + TransitionCount;

        /// <summary>
        /// Gets the average number of discourse elements per model in this dataset.
        /// </summary>
        public double AverageDiscourseElementsPerModel => (double)DiscourseElementCount / ModelCount;

        /// <summary>
        /// Gets the average number of discourse elements per analyst per hour in this dataset.
        /// </summary>
        public double RateDiscourseElementsPerHour => DiscourseElementCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of proposition mentions contained in all the argumentation models.
        /// </summary>
        public int PropositionCount
        {
            // The denominator for the per-proposition averages of inferences, conflicts, rephrases
            // and argumentation relations. When it is zero, those averages become Infinity, or NaN
            // when the numerator is also zero.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of propositions per model in this dataset.
        /// </summary>
        public double AveragePropositionsPerModel => (double)PropositionCount / ModelCount;

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="StatementType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<StatementType>, int> PropositionCountByStatementType
        {
            // Built from the materialized proposition list shared by all the proposition
            // breakdowns.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="Tense"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<Tense>, int> PropositionCountByTense
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="FactualAspect"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<FactualAspect>, (int DirectCount, int IndirectCount)> PropositionCountByFactualAspect
        {
            // Each value pairs a direct count with an indirect count, as returned by
            // GetHierarchicalEnumStats.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="OntologicalAspect"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<OntologicalAspect>, (int DirectCount, int IndirectCount)> PropositionCountByOntologicalAspect
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="Modality"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<Modality>, (int DirectCount, int IndirectCount)> PropositionCountByModality
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="TriValue"/>.
        /// </summary>
        public IReadOnlyDictionary<TriValue, int> PropositionCountByTruthValue
        {
            // Contains a key for every TriValue, so a value that no proposition carries reads as
            // zero instead of being absent.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of propositions contained in this dataset, by <see cref="ArgumentationRole"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<ArgumentationRole>, int> PropositionCountByArgumentationRole
        {
            // Roles are flags: a proposition is counted under each role it holds, and None has no
            // entry.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of propositions per speaker in this dataset.
        /// </summary>
        public double AveragePropositionsPerSpeaker => (double)PropositionCount / SpeakerCount;

        /// <summary>
        /// Gets the average number of propositions per word in this dataset.
        /// </summary>
        public double AveragePropositionsPerWord => (double)PropositionCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of propositions per sentence in this dataset.
        /// </summary>
        public double AveragePropositionsPerSentence => (double)PropositionCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of propositions per analyst per hour in this dataset.
        /// </summary>
        public double RatePropositionsPerHour => PropositionCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of inferences contained in all the argumentation models.
        /// </summary>
        public int InferenceCount
        {
            // Summed from the per-model statistics; it is one of the three parts of
            // ArgumentationRelationCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of inferences per model in this dataset.
        /// </summary>
        public double AverageInferencesPerModel => (double)InferenceCount / ModelCount;

        /// <summary>
        /// Gets the number of inferences containeds per <see cref="InferenceType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<InferenceType>, int> InferenceCountByType
        {
            // Counted from each model's Inferences collection.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of inferences containeds per <see cref="DiscourseOrientation"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int> InferenceCountByOrientation
        {
            // Uses the same orientation enum as the conflict, rephrase and argumentation-relation
            // breakdowns, so their keys line up.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of inferences per word in this dataset.
        /// </summary>
        public double AverageInferencesPerWord => (double)InferenceCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of inferences per sentence in this dataset.
        /// </summary>
        public double AverageInferencesPerSentence => (double)InferenceCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of inferences per proposition in this dataset.
        /// </summary>
        public double AverageInferencesPerProposition => (double)InferenceCount / PropositionCount;

        /// <summary>
        /// Gets the number of conflicts contained in all the argumentation models.
        /// </summary>
        public int ConflictCount
        {
            // Summed from the per-model statistics; it is one of the three parts of
            // ArgumentationRelationCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of conflicts per model in this dataset.
        /// </summary>
        public double AverageConflictsPerModel => (double)ConflictCount / ModelCount;

        /// <summary>
        /// Gets the number of conflicts contained in this dataset, by <see cref="DiscourseOrientation"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int> ConflictCountByOrientation
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of conflicts per word in this dataset.
        /// </summary>
        public double AverageConflictsPerWord => (double)ConflictCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of conflicts per sentence in this dataset.
        /// </summary>
        public double AverageConflictsPerSentence => (double)ConflictCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of conflicts per proposition in this dataset.
        /// </summary>
        public double AverageConflictsPerProposition => (double)ConflictCount / PropositionCount;

        /// <summary>
        /// Gets the number of rephrases contained in all the argumentation models.
        /// </summary>
        public int RephraseCount
        {
            // Summed from the per-model statistics; it is one of the three parts of
            // ArgumentationRelationCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of rephrases gropus per model in this dataset.
        /// </summary>
        public double AverageRephrasesPerModel => (double)RephraseCount / ModelCount;

        /// <summary>
        /// Gets the number of rephrases contained in this collection, by <see cref="RephraseType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<RephraseType>, int> RephraseCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of rephrases contained in this collection, by <see cref="DiscourseOrientation"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int> RephraseCountByOrientation
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of rephrases per word in this dataset.
        /// </summary>
        public double AverageRephrasesPerWord => (double)RephraseCount / AggregateTextStatistics?.WordCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of rephrases per sentence in this dataset.
        /// </summary>
        public double AverageRephrasesPerSentence => (double)RephraseCount / AggregateTextStatistics?.SentenceCount ?? double.NaN;

        /// <summary>
        /// Gets the average number of rephrase relations per proposition in this dataset.
        /// </summary>
        public double AverageRephrasesPerProposition => (double)RephraseCount / PropositionCount;

        /// <summary>
        /// Gets the number of argumentation relations contained in all the argumentation models.
        /// </summary>
        public int ArgumentationRelationCount => InferenceCount + ConflictCount + RephraseCount;

        /// <summary>
        /// Gets the average number of argumentation relations per model in this dataset.
        /// </summary>
        public double AverageArgumentationRelationsPerModel => (double)ArgumentationRelationCount / ModelCount;

        /// <summary>
        /// Gets the number of argumentation relations contained in this collection, by <see cref="DiscourseOrientation"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<DiscourseOrientation>, int> ArgumentationRelationCountByOrientation
        {
            // Counted from the models' ArgumentationRelations collections rather than from the
            // three relation totals.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of argumentation relations per proposition in this dataset.
        /// </summary>
        public double AverageArgumentationRelationsPerProposition => (double)ArgumentationRelationCount / PropositionCount;

        /// <summary>
        /// Gets the average number of argumentation relations per analyst per hour in this dataset.
        /// </summary>
        public double RateArgumentationRelationsPerHour => ArgumentationRelationCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of argumentation elements contained in all the argumentation models,
        /// notably propositions and argumentation relations.
        /// </summary>
        public int ArgumentationElementCount => PropositionCount + ArgumentationRelationCount;

        /// <summary>
        /// Gets the average number of argumentation elements per model in this dataset.
        /// </summary>
        public double AverageArgumentationElementsPerModel => (double)ArgumentationElementCount / ModelCount;

        /// <summary>
        /// Gets the average number of argumentation elements per analyst per hour in this dataset.
        /// </summary>
        public double RateArgumentationElementsPerHour => ArgumentationElementCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of asserting illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int AssertingCount
        {
            // Counts locution-anchored assertings; it is part of
            // LocutionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of assertings per model in this dataset.
        /// </summary>
        public double AverageAssertingsPerModel => (double)AssertingCount / ModelCount;

        /// <summary>
        /// Gets the number of ironic assertings contained in this dataset.
        /// </summary>
        public int AssertingCountIronic
        {
            // Summed per model. The Average...PerModel and per-hour properties do not use it.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of metaphorical assertings contained in this dataset.
        /// </summary>
        public int AssertingCountMetaphorical
        {
            // Summed per model. The Average...PerModel and per-hour properties do not use it.
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of assertings contained in this dataset, by <see cref="AssertingType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<AssertingType>, int> AssertingCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of questioning illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int QuestioningCount
        {
            // Part of LocutionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of questionings per model in this dataset.
        /// </summary>
        public double AverageQuestioningsPerModel => (double)QuestioningCount / ModelCount;

        /// <summary>
        /// Gets the number of questionings contained in this dataset, by <see cref="QuestioningType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<QuestioningType>, int> QuestioningCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of challenging illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int ChallengingCount
        {
            // Part of LocutionAnchoredIllocutionaryForceCount. It is collected separately from
            // QuestioningCount, although no separate type breakdown exists for it.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of challengings per model in this dataset.
        /// </summary>
        public double AverageChallengingsPerModel => (double)ChallengingCount / ModelCount;

        /// <summary>
        /// Gets the number of popular conceding illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int PopularConcedingCount
        {
            // Part of LocutionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of popular concedings per model in this dataset.
        /// </summary>
        public double AveragePopularConcedingsPerModel => (double)PopularConcedingCount / ModelCount;

        /// <summary>
        /// Gets the number of directing illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int DirectingCount
        {
            // Part of LocutionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of directings per model in this dataset.
        /// </summary>
        public double AverageDirectingsPerModel => (double)DirectingCount / ModelCount;

        /// <summary>
        /// Gets the number of declaring illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int DeclaringCount
        {
            // Part of LocutionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of declarings per model in this dataset.
        /// </summary>
        public double AverageDeclaringsPerModel => (double)DeclaringCount / ModelCount;

        /// <summary>
        /// Gets the number of arguing illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int ArguingCount
        {
            // Part of TransitionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of arguings per model in this dataset.
        /// </summary>
        public double AverageArguingsPerModel => (double)ArguingCount / ModelCount;

        /// <summary>
        /// Gets the number of arguings contained in this dataset, by <see cref="ArguingType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<ArguingType>, int> ArguingCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of agreeings illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int AgreeingCount
        {
            // Part of TransitionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of agreeings per model in this dataset.
        /// </summary>
        public double AverageAgreeingsPerModel => (double)AgreeingCount / ModelCount;

        /// <summary>
        /// Gets the number of agreeings contained in this dataset, by <see cref="AgreeingType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<AgreeingType>, int> AgreeingCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of disagreeings illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int DisagreeingCount
        {
            // Part of TransitionAnchoredIllocutionaryForceCount.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of disagreeings per model in this dataset.
        /// </summary>
        public double AverageDisagreeingsPerModel => (double)DisagreeingCount / ModelCount;

        /// <summary>
        /// Gets the number of disagreeings contained in this dataset, by <see cref="DisagreeingType"/>.
        /// </summary>
        public IReadOnlyDictionary<BetterEnumItem<DisagreeingType>, int> DisagreeingCountByType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of restating illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int RestatingCount
        {
            // Part of TransitionAnchoredIllocutionaryForceCount. Unlike the other
            // transition-anchored forces, it has no type breakdown.
            get;
            private set;
        }

        /// <summary>
        /// Gets the average number of restatings per model in this dataset.
        /// </summary>
        public double AverageRestatingsPerModel => (double)RestatingCount / ModelCount;

        /// <summary>
        /// Gets the number of locution-anchored illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int LocutionAnchoredIllocutionaryForceCount => AssertingCount + QuestioningCount + ChallengingCount + PopularConcedingCount + DirectingCount + DeclaringCount;

        /// <summary>
        /// Gets the number of transition-anchored illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int TransitionAnchoredIllocutionaryForceCount => ArguingCount + AgreeingCount + DisagreeingCount + RestatingCount;

        /// <summary>
        /// Gets the number of illocutionary forces contained in all the argumentation models.
        /// </summary>
        public int IllocutionaryForceCount => LocutionAnchoredIllocutionaryForceCount + TransitionAnchoredIllocutionaryForceCount;

        /// <summary>
        /// Gets the average number of illocutionary forces per model in this dataset.
        /// </summary>
        public double AverageIllocutionaryForcesPerModel => (double)IllocutionaryForceCount / ModelCount;

        /// <summary>
        /// Gets the average number of illocutionary forces per analyst per hour in this dataset.
        /// </summary>
        public double RateIllocutionaryForcesPerHour => IllocutionaryForceCount / TotalWorkedTime.TotalHours;

        /// <summary>
        /// Gets the number of argumentation model elements contained in all the argumentation models,
        /// notably speakers, discourse, argumentation, and illocutionary forces.
        /// </summary>
        public int ArgumentationModelElementCount => SpeakerCount + DiscourseElementCount + ArgumentationElementCount + IllocutionaryForceCount;

        /// <summary>
        /// Gets the average number of argumentation model elements per model in this dataset.
        /// </summary>
        public double AverageArgumentationModelElementsPerModel => (double)ArgumentationModelElementCount / ModelCount;

        /// <summary>
        /// Gets the average number of argumentation model elements per analyst per hour in this dataset.
        /// </summary>
        public double RateArgumentationModelElementsPerHour => ArgumentationModelElementCount / TotalWorkedTime.TotalHours;

        #endregion
    }
}
