/*
 * Holds a dictionary literal that maps string keys to expressions. Its text lists each pair as key
 * and value.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class DictionaryExpression : CollectionExpression
    {
        internal DictionaryExpression(StreamRange ran, Dictionary<string, Expression> dic) : base(ran)
        {
            // The constructor copies the dictionary, so later changes to the caller's dictionary
            // do not reach this node; the copy uses the default string comparer.
            this.Dictionary = new Dictionary<string, Expression>(dic);
        }

        /// <summary>
        /// Example: entries a→X and b→Y give "[a: X, b: Y]" in the dictionary's enumeration order.
        /// </summary>
        internal override string Text => $"[{string.Join(", ", Dictionary.Select(kvp => kvp.Key + ": " + kvp.Value.ToString()))}]";

        internal Dictionary<string, Expression> Dictionary { get; }
    }
}
