/*
 * Small extension helpers for dates, time spans, strings, sequences, lists and dictionaries, each
 * a standalone static method. Both Random overloads draw from one shared generator, and
 * RandomOrDefault builds on the single pick. Moving an element by index or by item always ends in
 * Move, and the item overloads find the index first. The set and concatenation helpers project
 * each outer element to an inner sequence before combining. The dictionary aggregators fold values
 * per key, in the order the sources are enumerated.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Eldevia.Basics.DataProcessing;

public static class Extensions
{
    /// <summary>
    /// Gives midnight at the start of the date, with DateTimeKind.Unspecified.
    /// </summary>
    public static DateTime ToDateTime(this DateOnly don)
    {
        return don.ToDateTime(TimeOnly.MinValue);
    }
    public static DateOnly Now
    {
        get
        {
            return DateOnly.FromDateTime(DateTime.Now);
        }
    }
    /// <summary>
    /// Math.Round rounds halves to even, so 2.5 s becomes 2 s and 3.5 s becomes 4 s.
    /// </summary>
    public static TimeSpan RoundToSeconds(this TimeSpan ts)
    {
        return TimeSpan.FromSeconds(Math.Round(ts.TotalSeconds));
    }

    /// <summary>
    /// Adds raw ticks, and LINQ's long Sum throws OverflowException on overflow; an empty sequence
    /// gives TimeSpan.Zero.
    /// </summary>
    public static TimeSpan Sum(this IEnumerable<TimeSpan> tss)
    {
        return TimeSpan.FromTicks(tss.Sum(ts => ts.Ticks));
    }
    /// <summary>
    /// Requires 0 &lt;= iLength &lt;= str.Length, otherwise Substring throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static string Left(this string str, int iLength)
    {
        return str.Substring(0, iLength);
    }
    /// <summary>
    /// Starts at Length minus iLength, so "abcdef" with 2 gives "ef"; a length above the string's
    /// throws.
    /// </summary>
    public static string Right(this string str, int iLength)
    {
        return str.Substring(str.Length - iLength, iLength);
    }
    /// <summary>
    /// Uppercases the first character and lowercases the rest with the current culture, so "hELLO"
    /// becomes "Hello"; an empty string throws at str[0].
    /// </summary>
    public static string ToSentenceCase(this string str)
    {
        return (str[0].ToString().ToUpper() + str.ToLower()[1..]);
    }
    /// <summary>
    /// A null reference gives an empty list rather than a list holding null, and a value type
    /// always gives one element.
    /// </summary>
    public static List<T> ToSingletonList<T>(this T item)
    {
        List<T> list = new();

        if (item != null)
        {
            list.Add(item);
        }

        return list;
    }
    public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
    {
        foreach (var element in list)
        {
            action(element);
        }
    }
    /// <summary>
    /// One generator shared by both Random overloads, and by RandomOrDefault through the single
    /// pick.
    /// </summary>
    private static readonly System.Random ms_rnd = new();
    /// <summary>
    /// Counts first, then walks to the chosen position, so a source that isn't a list is enumerated
    /// twice and must yield the same elements both times.
    /// </summary>
    public static T Random<T>(this IEnumerable<T> list)
    {
        int iCount = list.Count();

        if (iCount == 0)
        {
            throw new ArgumentException("The list is empty.", nameof(list));
        }

        int iRandomIndex = ms_rnd.Next(iCount);

        return list.ElementAt(iRandomIndex);
    }
    /// <summary>
    /// Empty input gives default (null or zero) instead of the ArgumentException that Random
    /// throws.
    /// </summary>
    public static T? RandomOrDefault<T>(this IEnumerable<T> list)
    {
        if (!list.Any())
        {
            return default;
        }

        return list.Random();
    }
    /// <summary>
    /// Picks iCount elements without replacement and returns them in pick order. An iCount of 0
    /// gives an empty list, and a negative iCount throws when the result list's capacity is set.
    /// </summary>
    public static IEnumerable<T> Random<T>(this IEnumerable<T> list, int iCount)
    {
        if (list.Count() < iCount)
        {
            throw new ArgumentException("The list does not contain enough elements.", nameof(iCount));
        }

        List<T> result = new(iCount);
        List<T> leftItems = list.ToList();

        for (int i = 0; i < iCount; i++)
        {
            // Each pick removes its position from the items left, so equal elements are picked
            // separately and repeats are kept.
            int iLeftCount = leftItems.Count;
            int iRndIndex = ms_rnd.Next(iLeftCount);

            result.Add(leftItems[iRndIndex]);
            leftItems.RemoveAt(iRndIndex);
        }

        return result;
    }

    /// <summary>
    /// Needs at least one outer element, because First throws on an empty sequence. Duplicates
    /// collapse under the default equality comparer, and the result order is whatever the HashSet
    /// gives.
    /// </summary>
    public static IEnumerable<TInner> UnionAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
    {
        HashSet<TInner> hsetInner = new(funcGetInner(lists.First()));

        foreach (TOuter outer in lists.Skip(1))
        {
            hsetInner.UnionWith(funcGetInner(outer));
        }

        return hsetInner;
    }
    /// <summary>
    /// Keeps only the inner elements present in every projection, with the same empty-input rule as
    /// UnionAll.
    /// </summary>
    public static IEnumerable<TInner> IntersectAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
    {
        HashSet<TInner> hsetInner = new(funcGetInner(lists.First()));

        foreach (TOuter outer in lists.Skip(1))
        {
            hsetInner.IntersectWith(funcGetInner(outer));
        }

        return hsetInner;
    }
    /// <summary>
    /// Keeps duplicates and order, and an empty outer sequence gives an empty list.
    /// </summary>
    public static List<TInner> ConcatAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
    {
        List<TInner> res = new List<TInner>();

        foreach (TOuter outer in lists)
        {
            res.AddRange(funcGetInner(outer));
        }

        return res;
    }

    /// <summary>
    /// Example: [[1,2],[3,4]] gives [1,3], [1,4], [2,3], [2,4], and an empty inner list makes the
    /// whole product empty.
    /// </summary>
    public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(this IEnumerable<IEnumerable<T>> lists)
    {
        // Seeding with one empty tuple means zero input lists yield one empty tuple, and each list
        // extends every tuple built so far.
        IEnumerable<IEnumerable<T>> emptyProduct = [Array.Empty<T>()];

        return lists.Aggregate(
            emptyProduct
          , (accumulator, list) => from accseq in accumulator
                                   from item in list
                                   select accseq.Concat([item]));
    }

    /// <summary>
    /// Example: [{a:1,b:2},{a:3,b:4}] gives {a:[1,3], b:[2,4]}; the first dictionary fixes the key
    /// set.
    /// </summary>
    public static IReadOnlyDictionary<TKey, List<TValue>> TurnInsideOut<TKey, TValue>(this IEnumerable<IReadOnlyDictionary<TKey, TValue>> dicsInput)
    {
        Dictionary<TKey, List<TValue>> dicRes = new Dictionary<TKey, List<TValue>>();

        if (!dicsInput.Any())
        {
            return dicRes;
        }

        foreach (KeyValuePair<TKey, TValue> kvp in dicsInput.First())
        {
            dicRes.Add(kvp.Key, new List<TValue>());

            dicRes[kvp.Key].Add(kvp.Value);
        }

        // A key absent from the first dictionary throws KeyNotFoundException. A key missing from a
        // later one leaves its list shorter, so list positions stop matching the source
        // dictionaries.
        foreach (IReadOnlyDictionary<TKey, TValue> dicInput in dicsInput.Skip(1))
        {
            foreach (KeyValuePair<TKey, TValue> kvp in dicInput)
            {
                dicRes[kvp.Key].Add(kvp.Value);
            }
        }

        return dicRes;
    }

    /// <summary>
    /// iNewIndex is taken after the removal, so [A,B,C] with Move(0,2) gives [B,C,A]; indices out
    /// of range throw.
    /// </summary>
    public static void Move<T>(this List<T> list, int iIndex, int iNewIndex)
    {
        T item = list[iIndex];
        list.RemoveAt(iIndex);
        list.Insert(iNewIndex, item);
    }
    public static void MoveUp<T>(this List<T> list, int iIndex)
    {
        if (iIndex == 0)
        {
            return;
        }

        list.Move(iIndex, iIndex - 1);
    }
    public static void MoveDown<T>(this List<T> list, int iIndex)
    {
        if (iIndex == list.Count - 1)
        {
            return;
        }

        list.Move(iIndex, iIndex + 1);
    }
    /// <summary>
    /// IndexOf finds the first equal element, so with duplicates only the earliest one moves; an
    /// item not in the list throws ArgumentException.
    /// </summary>
    public static void MoveUp<T>(this List<T> list, T item)
    {
        int iIndex = list.IndexOf(item);

        if (iIndex == -1)
        {
            throw new ArgumentException("The provided item is not in the list.");
        }

        list.MoveUp(iIndex);
    }
    public static void MoveDown<T>(this List<T> list, T item)
    {
        int iIndex = list.IndexOf(item);

        if (iIndex == -1)
        {
            throw new ArgumentException("The provided item is not in the list.");
        }

        list.MoveDown(iIndex);
    }
    /// <summary>
    /// A null key returns default without calling TryGetValue, as a missing key does, so a stored
    /// default value looks the same as a missing one.
    /// </summary>
    public static TValue? GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey k)
    {
        TValue? valOrDefault;

        if (k is not null && dic.TryGetValue(k, out valOrDefault))
        {
            return valOrDefault;
        }

        return default;
    }
    /// <summary>
    /// The first value seen for a key is stored as is, and later ones are folded in as
    /// funcAggregate(stored, new). With a sum, {a:1} and {a:2,b:5} give {a:3,b:5}.
    /// </summary>
    public static Dictionary<string, TValue> AggregateStringDictionaries<TValue>(this IEnumerable<IEnumerable<KeyValuePair<string, TValue>>> dicsSources, Func<TValue, TValue, TValue> funcAggregate, StringComparer strcmp)
    {
        // Keys merge under strcmp, so with an ignore-case comparer "A" and "a" share one entry,
        // under the spelling seen first.
        Dictionary<string, TValue> dicRes = new(strcmp);

        foreach (IEnumerable<KeyValuePair<string, TValue>> dicSource in dicsSources)
        {
            foreach (KeyValuePair<string, TValue> kvpCurr in dicSource)
            {
                if (!dicRes.TryGetValue(kvpCurr.Key, out TValue? valRes))
                {
                    dicRes.Add(kvpCurr.Key, kvpCurr.Value);

                    continue;
                }
                dicRes[kvpCurr.Key] = funcAggregate(valRes, kvpCurr.Value);
            }
        }

        return dicRes;
    }
    /// <summary>
    /// Every key starts from funcAggregate(seed, first value), so a seed of 0 with (acc, _) =&gt;
    /// acc + 1 counts how often each key occurs.
    /// </summary>
    public static Dictionary<string, TValueResult> AggregateStringDictionaries<TValueSources, TValueResult>(this IEnumerable<IEnumerable<KeyValuePair<string, TValueSources>>> dicsSources, Func<TValueResult, TValueSources, TValueResult> funcAggregate, TValueResult seed, StringComparer strcmp)
    {
        Dictionary<string, TValueResult> dicRes = new(strcmp);

        foreach (IEnumerable<KeyValuePair<string, TValueSources>> dicSource in dicsSources)
        {
            foreach (KeyValuePair<string, TValueSources> kvpCurr in dicSource)
            {
                if (!dicRes.TryGetValue(kvpCurr.Key, out TValueResult? valRes))
                {
                    dicRes.Add(kvpCurr.Key, funcAggregate(seed, kvpCurr.Value));

                    continue;
                }
                dicRes[kvpCurr.Key] = funcAggregate(valRes, kvpCurr.Value);
            }
        }

        return dicRes;
    }
    /// <summary>
    /// Same folding as the string version, using TKey's default equality comparer.
    /// </summary>
    public static Dictionary<TKey, TValue> AggregateDictionaries<TKey, TValue>(this IEnumerable<IEnumerable<KeyValuePair<TKey, TValue>>> dicsSources, Func<TValue, TValue, TValue> funcAggregate) where TKey : notnull
    {
        Dictionary<TKey, TValue> dicRes = new();

        foreach (IEnumerable<KeyValuePair<TKey, TValue>> dicSource in dicsSources)
        {
            foreach (KeyValuePair<TKey, TValue> kvpCurr in dicSource)
            {
                if (!dicRes.TryGetValue(kvpCurr.Key, out TValue? valRes))
                {
                    dicRes.Add(kvpCurr.Key, kvpCurr.Value);

                    continue;
                }
                dicRes[kvpCurr.Key] = funcAggregate(valRes, kvpCurr.Value);
            }
        }

        return dicRes;
    }
    public static Dictionary<TKey, TValueResult> AggregateDictionaries<TKey, TValueSources, TValueResult>(this IEnumerable<IEnumerable<KeyValuePair<TKey, TValueSources>>> dicsSources, Func<TValueResult, TValueSources, TValueResult> funcAggregate, TValueResult seed) where TKey : notnull
    {
        Dictionary<TKey, TValueResult> dicRes = new();

        foreach (IEnumerable<KeyValuePair<TKey, TValueSources>> dicSource in dicsSources)
        {
            foreach (KeyValuePair<TKey, TValueSources> kvpCurr in dicSource)
            {
                if (!dicRes.TryGetValue(kvpCurr.Key, out TValueResult? valRes))
                {
                    dicRes.Add(kvpCurr.Key, funcAggregate(seed, kvpCurr.Value));

                    continue;
                }
                dicRes[kvpCurr.Key] = funcAggregate(valRes, kvpCurr.Value);
            }
        }

        return dicRes;
    }
}
