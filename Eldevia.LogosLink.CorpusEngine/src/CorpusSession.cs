using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Text;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>
    /// Session for operations on a <see cref="Corpus"/>.
    /// </summary>
    /// <param name="Id">GUID without curly brackets.</param>
    /// <param name="User">User.</param>
    /// <param name="ComputerName">Computer name.</param>
    /// <param name="Start">Start time.</param>
    public record CorpusSession : Session
    {
        #region Protected constructors

        /// <summary>
        /// Copy constructor used by record "with" expressions; the lock info reference is shared,
        /// not cloned.
        /// </summary>
        protected CorpusSession(CorpusSession original)
            : base(original)
        {
            _lockInfo = original._lockInfo;
        }

        #endregion Protected constructors

        #region Internal constructors

        /// <summary>
        /// Stamps the session with the local machine name and the current UTC time.
        /// </summary>
        internal CorpusSession(Corpus cor, string strUserName, AccessMode acm)
            : this(
                  cor.GetNewIdentifier(),
                  cor,
                  strUserName,
                  Environment.MachineName,
                  DateTime.UtcNow,
                  acm)
        { }

        internal CorpusSession(
            string strId,
            Corpus cor,
            string strUserName,
            string strComputerName,
            DateTime dtStart,
            AccessMode acm)
            : base(strId, cor, strUserName, strComputerName, dtStart)
        {
            // The lock reuses the session id, user, computer and start time, so lock and session
            // always describe the same opening.
            LockInfo = new LockInfo(strId, strUserName, strComputerName, dtStart, acm);

        }

        #endregion Internal constructors

        #region Properties

        /// <summary>
        /// Corpus in use.
        /// </summary>
        public Corpus Corpus => (Corpus)Dataset;

        private LockInfo _lockInfo;

        /// <summary>
        /// Information about the session locking the corpus.
        /// </summary>
        public LockInfo LockInfo
        {
            get { return _lockInfo; }
            internal set { _lockInfo = value; }
        }

        #endregion Properties

        #region Internal methods

        /// <summary>
        /// Check if this is a write session; if not, throw.
        /// </summary>
        /// <param name="strOperation">
        /// Operation to be exempted from the check.
        /// </param>
        /// <exception cref="AccessModeException">
        /// Operation requires write access to the corpus.
        /// </exception>
        internal void EnsureWriteAccess(string strOperation)
        {
            // Any access mode other than ReadWrite is refused.
            if (!IsWriteAccess())
                throw new AccessModeException(strOperation + " requires write access to the corpus.");
        }

        /// <summary>
        /// See if this is a write session.
        /// </summary>
        internal bool IsWriteAccess() => LockInfo.AccessMode == AccessMode.ReadWrite;

        #endregion Internal methods

        #region Base class overrides

        /// <summary>
        /// Default string.
        /// </summary>
        public override string ToString() => base.ToString() + " lock info " + LockInfo;

        #region Copied from record class

        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed members, so the output never
            // starts with a stray comma.
            if (base.PrintMembers(builder))
                builder.Append(", ");
            builder.Append("Corpus = ");
            builder.Append(Corpus);
            builder.Append(", LockInfo = ");
            builder.Append(LockInfo);
            return true;
        }

        /// <summary>
        /// Combines the base hash with the lock info hash using the record multiplier, so equal
        /// sessions always hash equally; a null lock info hashes as zero.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<LockInfo>.Default.GetHashCode(_lockInfo);

        /// <summary>
        /// Reference equality short-circuits first; otherwise the base compares its members and
        /// contract, then the lock info must match too.
        /// </summary>
        public virtual bool Equals(CorpusSession? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<LockInfo>.Default.Equals(_lockInfo, other!._lockInfo));

        #endregion Copied from record class

        /// <summary>
        /// Records compare EqualityContract in Equals; returning this type keeps a CorpusSession
        /// from ever equalling a base Session with the same fields.
        /// </summary>
        protected override Type EqualityContract { get => typeof(CorpusSession); }

        #endregion Base class overrides
    }
}
