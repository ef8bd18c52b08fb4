/*
 * Records a model's integrity hash together with the manifest revision and creation time, either
 * computed from a live model or rebuilt from stored values. Verify recomputes the hash under the
 * manifest's own revision and compares it with the stored one, logging each step. Only revision 4
 * can be computed, and it uses the model's Digest.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Thrown when a manifest's revision can no longer be computed.
    /// </summary>
    public class SealingException : ModellingEngineException
    {
        public SealingException(string strMessage) : base(strMessage)
        {
        }

        public SealingException(string strMessage, Exception exInner) : base(strMessage, exInner)
        {
        }
    }

    public class SealManifest
    {
        #region Constructors

        internal SealManifest(Model mo) : this(mo, LatestManifestRevision)
        {
        }

        /// <summary>
        /// The hash is computed last, because ComputeIntegrityHash reads both Model and
        /// ManifestRevision. An unsupported revision therefore makes this constructor throw.
        /// </summary>
        internal SealManifest(Model mo, int iManifestRevision)
        {
            this.Model = mo;
            ManifestRevision = iManifestRevision;
            Timestamp = DateTime.UtcNow;
            IntegrityHash = ComputeIntegrityHash();
        }

        /// <summary>
        /// Rebuilds a stored manifest without a model and computes nothing, so Model must be
        /// assigned before Verify, which reads Model.Digest.
        /// </summary>
        internal SealManifest(int iManifestRevision, DateTime dtTimestamp, long lIntegrityHash)
        {
            this.Model = null;
            ManifestRevision = iManifestRevision;
            Timestamp = dtTimestamp;
            IntegrityHash = lIntegrityHash;
        }

        #endregion

        #region Public Constants

        /// <summary>
        /// Used by the single-argument constructor and the only revision ComputeIntegrityHash
        /// accepts.
        /// </summary>
        public const int LatestManifestRevision = 4;

        #endregion

        #region Public Properties

        public int ManifestRevision { get; }

        public DateTime Timestamp { get; }

        public long IntegrityHash { get; }

        public Model Model { get; internal set; }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // The hash is printed as lowercase hexadecimal, so 255 appears as ff.
            return $"{IntegrityHash:x} ({Timestamp:s})"; // s is the ISO 8601 sortable format. Do not use a culture-specific format.
        }

        /// <summary>
        /// Combines revision, hash and timestamp with the same 17 and 23 scheme as the model
        /// digests.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int iResult = 17;
                iResult = iResult * 23 + ManifestRevision.GetHashCode();
                iResult = iResult * 23 + IntegrityHash.GetHashCode();
                iResult = iResult * 23 + Timestamp.GetHashCode();

                return iResult;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only when the recomputed hash equals the stored one; an unsupported stored
        /// revision throws instead of returning false.
        /// </summary>
        public bool Verify()
        {
            // For debugging purposes.

            Logger.LogMessage($"The seal manifest revision is {ManifestRevision}.");
            Logger.LogMessage($"The stored model hash is {IntegrityHash}.");

            long lComputedHash = ComputeIntegrityHash();

            // For debugging purposes.

            Logger.LogMessage($"The computed model hash is {lComputedHash}.");

            bool bResult = (lComputedHash == IntegrityHash);
            if (bResult)
                Logger.LogMessage("Seal manifest verifies OK.");
            else
                Logger.LogMessage("Seal manifest DOES NOT verify.");

            return bResult;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Revisions 1 to 3 raise SealingException; any other number except 4 raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        private long ComputeIntegrityHash()
        {
            switch (ManifestRevision)
            {
                case 1:
                case 2:
                case 3:
                    throw new SealingException($"Manifest revision {ManifestRevision} is not supported anymore.");

                case 4: // Latest
                    return ComputeIntegrityHash_Revision4();

                default:
                    throw new ArgumentOutOfRangeException(nameof(ManifestRevision), $"Unsupported revision number {ManifestRevision}.");
            }
        }

        private long ComputeIntegrityHash_Revision4()
        {
            return this.Model.Digest;
        }

        #endregion
    }
}
