using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Extentions for the various types within the modelling engine.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Loops through a collection and performs an action on each item.
        /// </summary>
        /// <typeparam name="T">The type of the item in the enumeration.</typeparam>
        /// <param name="source">The source.</param>
        /// <param name="action">The action.</param>
        internal static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Runs eagerly, unlike LINQ, so side effects happen at the call.
            foreach (var item in source)
                action(item);
        }

        /// <summary>
        /// Appends the specified text to a given source text.
        /// </summary>
        /// <param name="strSource">The source text.</param>
        /// <param name="strToAppend">The text to append.</param>
        /// <returns>The concatenated text.</returns>
        internal static string AppendSpace(this string strSource, string strToAppend)
        {
            // A space is inserted only when both sides are non-empty, e.g. "a"+"b" gives "a b" but
            // ""+"b" gives "b".
            if (strSource != string.Empty && strToAppend != string.Empty)
            {
                return strSource + " " + strToAppend;
            }
            else
            {
                return strSource + strToAppend;
            }
        }
    }
}
