/*
 * Turns values of several kinds into 64-bit hash numbers for the engine's digest computations.
 * Scalar and text overloads convert their value to bytes and funnel into the byte-array overload,
 * which hashes with MD5 and folds the digest bytes into a long. Composite values, namely
 * multilingual strings and seal manifests, hash each part separately and combine the part hashes
 * with the same 17/23 fold in AccumulateHash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Class providing some utilities for hashing and other cryptographic functionality that are subject to specific requirements of the ModellingEngine.
    /// </summary>
    internal static class CryptoUtils
    {
        #region (static) Fields
        /// <summary>
        /// One shared MD5 instance serves every call; HashAlgorithm instances are not thread-safe,
        /// so each use of it is locked.
        /// </summary>
        private static readonly MD5 ms_provider;
        #endregion

        #region Static methods
        static CryptoUtils()
        {
            ms_provider = MD5.Create();
        }

        /// <summary>
        /// Each MD5 digest byte is added as an unsigned 0 to 255 value, so the order of the bytes
        /// changes the result.
        /// </summary>
        internal static long GetHash(byte[] abyValue)
        {
            byte[] hashCode;
            lock (ms_provider)
                hashCode = ms_provider.ComputeHash(abyValue);

            long lAccumulate = 17;
            for (int i = 0; i < hashCode.Length; i++)
            {
                lAccumulate = lAccumulate*23 + hashCode[i];
            }

            return lAccumulate;
        }

        internal static long GetHash(bool bValue)
        {
            return CryptoUtils.GetHash(BitConverter.GetBytes(bValue));
        }

        internal static long GetHash(int iValue)
        {
            return CryptoUtils.GetHash(BitConverter.GetBytes(iValue));
        }

        internal static long GetHash(long lValue)
        {
            return CryptoUtils.GetHash(BitConverter.GetBytes(lValue));
        }

        internal static long GetHash(System.TimeSpan tsValue)
        {
            // Only the tick count is hashed, so a DateTime's Kind does not affect its hash.
            return CryptoUtils.GetHash(tsValue.Ticks);
        }

        internal static long GetHash(System.DateTime dtValue)
        {
            return CryptoUtils.GetHash(dtValue.Ticks);
        }

        internal static long GetHash(this string strValue)
        {
            // Hashes the UTF-16 bytes of the string, so the result differs from hashing the same
            // text's UTF-8 bytes.
            return CryptoUtils.GetHash(System.Text.Encoding.Unicode.GetBytes(strValue));
        }

        internal static long GetHash(this MultilingualString mlstrValue)
        {
            // Each entry is hashed as language key followed by value, and the entry hashes are
            // folded in enumeration order.
            return CryptoUtils.AccumulateHash(mlstrValue.Select(lstr => CryptoUtils.GetHash(lstr.Language.Key + lstr.Value)).ToArray());
        }

        internal static long GetHash(Cardinality card)
        {
            return CryptoUtils.GetHash(card.AsText);
        }

        internal static long GetHash(VersionInfo verValue)
        {
            return CryptoUtils.GetHash(verValue.AsText);
        }

        internal static long GetHash(SealManifest seal)
        {
            return CryptoUtils.AccumulateHash(CryptoUtils.GetHash(seal.IntegrityHash), CryptoUtils.GetHash(seal.ManifestRevision), CryptoUtils.GetHash(seal.Timestamp));
        }

        /// <summary>
        /// Example: inputs 1 and 2 give 17*23+1=392, then 392*23+2=9018.
        /// </summary>
        private static long AccumulateHash(params long[] lsValues)
        {
            long lAccumulate = 17;
            for (int i = 0; i < lsValues.Length; i++)
            {
                lAccumulate = lAccumulate * 23 + lsValues[i];
            }

            return lAccumulate;
        }
        #endregion
    }
}
