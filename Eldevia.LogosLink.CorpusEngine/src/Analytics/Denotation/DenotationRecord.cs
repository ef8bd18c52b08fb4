namespace Eldevia.LogosLink.CorpusEngine.Analytics.Denotation
    {
    /// <summary>
    /// Being a record, two instances compare equal when their DenotationCount values match, since
    /// that is the only state it holds.
    /// </summary>
    public record DenotationRecord
        {
        internal DenotationRecord(int iDenotationCount)
            {
            DenotationCount = iDenotationCount;
            }

        /// <summary> P: is the number of direct denotations by a term in the corpus.
        /// 	0 if the term only occurs as part of another expression
        /// </summary>
        public int DenotationCount { get; internal set; }

        /// <summary>
        /// True only for exactly zero; a negative count, which nothing here rejects, reads as not
        /// zero.
        /// </summary>
        public bool IsZero
            {
            get { return DenotationCount == 0; }
            }
        }
    }
