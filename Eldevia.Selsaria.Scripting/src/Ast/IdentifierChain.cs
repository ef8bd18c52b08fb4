/*
 * Holds a dotted chain of identifiers and reads it from the end. Callers can split the last few
 * identifiers from the leading ones.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class IdentifierChain : Node
    {
        internal IdentifierChain(StreamRange ran, List<string> strsIdentifiers) : base(ran)
        {
            // The constructor stores the caller's list itself, not a copy.
            Identifiers = strsIdentifiers;
        }

        public override string ToString() { return $"{base.ToString()}: {string.Join(", ", Identifiers)}"; }

        internal List<string> Identifiers { get; }

        internal string GetFromTail(int iTailIndex)
        {
            // Counts from the end starting at zero: for [a, b, c], 0 gives c and 2 gives a. Index
            // 3 or more throws ArgumentOutOfRangeException.
            return Identifiers.ElementAt(Identifiers.Count - iTailIndex - 1);
        }

        internal IEnumerable<string> GetHead(int iTailCount)
        {
            // Drops the last iTailCount entries into a new list: for [a, b, c], 1 gives [a, b]. A
            // count above 3 makes the length negative and throws.
            return Identifiers.GetRange(0, Identifiers.Count - iTailCount);
        }

    }
}
