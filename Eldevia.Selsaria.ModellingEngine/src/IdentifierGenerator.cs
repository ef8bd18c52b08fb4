/*
 * Builds random 12-character identifiers whose first character comes from a letters-only pool and
 * whose other 11 come from a pool of letters and digits, using one Random instance and a reused
 * StringBuilder.
 */
using System;
using System.Text;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// IdentifierGenerator
    /// </summary>
    internal class IdentifierGenerator
    {
        private const Int32 km_strIdentifierLenth = 12;
        private const String km_strCharPoolHead = "abcdefghjklmnpqrstuvwxyz";
        private const String km_strCharPoolFull = "abcdefghjklmnpqrstuvwxyz23456789";

        private StringBuilder m_sb;
        private Random m_rnd;

        internal IdentifierGenerator()
        {
            // Seeded from a fresh Guid so that separate generators give independent sequences.
            m_rnd = new Random(Guid.NewGuid().GetHashCode());
            m_sb = new StringBuilder(km_strIdentifierLenth);
        }

        internal String GetNewIdentifier()
        {
            var i = 0;

            // The builder is shared across calls, so it must be cleared or earlier identifiers
            // would pile up in the result.
            m_sb.Clear();
            i = m_rnd.Next(km_strCharPoolHead.Length);
            m_sb.Append(km_strCharPoolHead[i]);

            // Runs length minus one times because the head character is already appended, so the
            // result has 12 characters in total.
            for (int j = 0; j < km_strIdentifierLenth - 1; j++)
            {
                i = m_rnd.Next(km_strCharPoolFull.Length);
                m_sb.Append(km_strCharPoolFull[i]);
            }

            return m_sb.ToString();
        }
    }
}
