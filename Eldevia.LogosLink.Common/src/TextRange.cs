/*
 * Represents an immutable, inclusive span of character positions, or an empty span that stores -1
 * for both bounds. The factories route through a private constructor that rejects a negative start
 * or an end before the start. A range serialises as start, two dots, end, and the two dots alone
 * stand for empty. Ranges can also be joined, shifted, split and converted between absolute and
 * base-relative positions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Cryptography;

namespace Eldevia.LogosLink.Common
{
    public readonly struct TextRange : IComparable
    {
        public const string Separator = "..";

        public static TextRange Empty => new TextRange(true); 

        public static TextRange FromStartAndEnd(int iStart, int iEnd)
            => new TextRange(iStart, iEnd);

        /// <summary>
        /// The end is inclusive, so start 5 with length 3 gives 5..7. A negative length puts the
        /// end before the start, and the constructor throws.
        /// </summary>
        public static TextRange FromStartAndLength(int iStart, int iLength)
        {
            if (iLength == 0)
                return Empty;
            return new TextRange(iStart, iStart + iLength - 1);
        }

        /// <summary>
        /// Gives the smallest range covering every non-empty input, gaps included, so 2..4 and
        /// 10..12 become 2..12. Empty inputs are skipped, and an all-empty input gives Empty.
        /// </summary>
        public static TextRange FromUnion(params TextRange[] trs)
        {
            if (trs.Length == 0 || trs.All(tr => tr.IsEmpty))
                return Empty;
            var trsNonEmpty = trs.Where(tr => !tr.IsEmpty);
            var iStart = trsNonEmpty.Min(tr => tr.Start);
            var iEnd = trsNonEmpty.Max(tr => tr.End);
            return new TextRange(iStart, iEnd);
        }

        public static TextRange FromUnion(IEnumerable<TextRange> trs)
            => FromUnion(trs.ToArray());

        /// <summary>
        /// Reverses AsSerialisable: '3..7' splits into two integers. Text with no separator, more
        /// than one separator or a non-integer side throws ArgumentException, and the parsed bounds
        /// still pass the constructor checks.
        /// </summary>
        public static TextRange FromSerialised(string strSerialised)
        {
            if (strSerialised == Separator)
                return Empty;
            var rgstr = strSerialised.Split(Separator);
            if (rgstr.Length != 2)
                throw new ArgumentException("Unexpected format in '" + strSerialised + "'.");
            if (!int.TryParse(rgstr[0], out var iStart))
                throw new ArgumentException("Unexpected format in '" + rgstr[0] + "'.");
            if (!int.TryParse(rgstr[1], out var iEnd))
                throw new ArgumentException("Unexpected format in '" + rgstr[1] + "'.");
            return FromStartAndEnd(iStart, iEnd);
        }

        private TextRange(bool bIsEmpty)
        {
            Start = -1;
            End = -1;
            IsEmpty = true;
        }

        private TextRange(int iStart, int iEnd)
        {
            ArgumentOutOfRangeException.ThrowIfNegative(iStart);
            ArgumentOutOfRangeException.ThrowIfLessThan(iEnd, iStart);
            Start = iStart;
            End = iEnd;
            IsEmpty = false;
        }

        public override string ToString()
        {
            if (IsEmpty)
                return "(empty)";
            return $"[{Start}..{End} ({Length})]";
        }

        public override int GetHashCode()
            => HashCode.Combine(Start, End);

        public override bool Equals([NotNullWhen(true)] object? ob)
        {
            if (ob is null || ob is not TextRange tr)
                return false;
            return Equals(tr);
        }

        /// <summary>
        /// Any two empty ranges are equal; otherwise both bounds must match. A default struct has
        /// bounds 0 and is not empty, so it equals 0..0.
        /// </summary>
        public bool Equals(TextRange tr)
            => (tr.IsEmpty && IsEmpty || (tr.Start == Start && tr.End == End));

        public static bool operator ==(TextRange tr1, TextRange tr2) => tr1.Equals(tr2);

        public static bool operator !=(TextRange tr1, TextRange tr2) => !(tr1 == tr2); 

        /// <summary>
        /// Orders by Start alone, so 3..4 and 3..9 compare as 0 although they are not equal. An
        /// empty range sorts before non-empty ones through its -1 start, and a null or non-range
        /// argument returns 1.
        /// </summary>
        public int CompareTo(object? obj)
        {
            if (obj is null || obj is not TextRange tr)
                return 1;
            return Start.CompareTo(tr.Start);
        }

        public static bool operator >(TextRange tr1, TextRange tr2) => tr1.CompareTo(tr2) > 0;

        public static bool operator <(TextRange tr1, TextRange tr2) => tr1.CompareTo(tr2) < 0;

        public static bool operator >=(TextRange tr1, TextRange tr2) => tr1.CompareTo(tr2) >= 0;

        public static bool operator <=(TextRange tr1, TextRange tr2) => tr1.CompareTo(tr2) <= 0;

        public int Start { get; }

        public int End { get; }

        public int Length => IsEmpty ? 0 : (End - Start + 1);

        public bool IsEmpty { get; }

        public string AsSerialisable
        {
            get
            {
                if (IsEmpty)
                    return Separator;
                return Start + Separator + End;
            }
        }

        /// <summary>
        /// Keeps the length and moves the start; an empty range stays empty because a zero length
        /// returns Empty.
        /// </summary>
        public TextRange Shift(int iAmount)
            => FromStartAndLength(Start + iAmount, Length);

        /// <summary>
        /// The position counts from Start, so 10..14 split at 2 gives 10..11 and 12..14. A position
        /// of 0 or Length puts the whole range on one side.
        /// </summary>
        public (TextRange Left, TextRange Right) Split(int iPosition)
        {
            if (iPosition < 0 || iPosition > Length)
                throw new ArgumentOutOfRangeException(nameof(iPosition));
            if (iPosition == 0)
                return (Empty, this);
            if (iPosition == Length)
                return (this, Empty);

            var lhs = FromStartAndLength(Start, iPosition);
            var rhs = FromStartAndEnd(Start + iPosition, End);

            return (lhs, rhs);
        }

        /// <summary>
        /// Only the base start is used, so 2..4 against base 10..20 gives 12..14, and nothing
        /// checks that the result lies inside the base.
        /// </summary>
        public TextRange RelativeToAbsolute(TextRange trBase)
            => FromStartAndLength(Start + trBase.Start, Length);

        public TextRange AbsoluteToRelative(TextRange trBase)
            => FromStartAndLength(Start - trBase.Start, Length);

        public bool Includes(TextRange tr) => Start <= tr.Start && End >= tr.End;

        /// <summary>
        /// Both bounds are inclusive, so 3..5 overlaps 5..8 by sharing position 5.
        /// </summary>
        public bool Overlaps(TextRange tr) => Start <= tr.End && tr.Start <= End;
    }
}
