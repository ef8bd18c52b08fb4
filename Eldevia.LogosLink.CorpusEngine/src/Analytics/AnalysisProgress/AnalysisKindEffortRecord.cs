namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress {
	/// <summary>
	/// Value equality compares both private fields, so two records are equal only when their done
	/// and pending efforts are equal.
	/// </summary>
	public record AnalysisKindEffortRecord {
		readonly EffortRecord doneEffort;

		readonly EffortRecord pendingEffort;

		/// <summary>
		/// Internal, so only this assembly can create instances. Both efforts are stored as given;
		/// the total is recomputed from them on every read.
		/// </summary>
		internal AnalysisKindEffortRecord(EffortRecord effrDone, EffortRecord effrPending) {
			doneEffort = effrDone;
			pendingEffort = effrPending;
		}

        /// <summary>
        /// Amount of effort (in number of words and time) spent to perform this kind of analysis.
        /// </summary>
		public EffortRecord DoneEffort { get { return doneEffort; } }

        /// <summary>
        /// Average number of words analyzed per hour.
        /// </summary>
        public double DoneRateWordsPerHour { get { return DoneEffort.WordCount/DoneEffort.Time.TotalHours; } }

        /// <summary>
        /// How much effort is still required (in number of words and time) in order to complete analyzing texts for this kind of analysis.
        /// </summary>
		public EffortRecord PendingEffort { get { return pendingEffort; } }

		/// <summary>
		/// Sum of the efforts spent and expected numb of words and time.
		/// </summary>
		public EffortRecord TotalEffort { get { return new EffortRecord(DoneEffort.WordCount + PendingEffort.WordCount, DoneEffort.Time + PendingEffort.Time); } }
	}
	
}
