/*
 * Extension methods that combine nested collections by union, intersection, concatenation or
 * Cartesian product, pick random elements, reorder list items and merge many dictionaries key by
 * key. The random pickers share one Random instance. MoveUp and MoveDown route through Move, and
 * their item overloads first resolve an index. Set, product and merge helpers build new
 * collections, while the Move family changes the given list in place.
 */
namespace Eldevia.Basics.DataProcessing
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// One generator is shared by every random pick, so the generator is not created anew on
        /// each call.
        /// </summary>
        private static readonly Random ms_rnd = new Random();


        // ToSingletonList
        public static List<T> ToSingletonList<T>(this T item)
        {
            var list = new List<T>();

            // A null item yields an empty list, not a list holding null.
            if (item != null)
                list.Add(item);

            return list;
        }


        // ForEach
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            // The loop runs at once, not lazily, and an exception thrown by the action stops it.
            foreach (var item in list)
                action(item);
        }


        // UnionAll, IntersectAll, ConcatAll, CartesianProduct
        public static IEnumerable<TInner> UnionAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
        {
            // First() throws InvalidOperationException when the outer sequence is empty. The
            // result is a HashSet, so duplicates collapse under default equality.
            var result = new HashSet<TInner>(funcGetInner(lists.First()));

            foreach (var list in lists.Skip(1))
                result.UnionWith(funcGetInner(list));

            return result;
        }


        public static IEnumerable<TInner> IntersectAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
        {
            // Starts from the first inner set and narrows it with each later one, e.g. {1,2,3} and
            // {2,3,4} give {2,3}.
            HashSet<TInner> result = new HashSet<TInner>(funcGetInner(lists.First()));


            foreach (var list in lists.Skip(1))
            {
                result.IntersectWith(funcGetInner(list));
            }

            return result;
        }


        public static List<TInner> ConcatAll<TOuter, TInner>(this IEnumerable<TOuter> lists, Func<TOuter, IEnumerable<TInner>> funcGetInner)
        {
            // Unlike UnionAll, duplicates and input order are kept, and an empty outer sequence
            // gives an empty list.
            var result = new List<TInner>();


            foreach (var list in lists)
            {
                result.AddRange(funcGetInner(list));
            }

            return result;
        }


        public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(this IEnumerable<IEnumerable<T>> lists)
        {
            // The seed is one empty combination, so the first list extends it, and an empty outer
            // sequence yields exactly one empty combination.
            IEnumerable<IEnumerable<T>> emptyProduct = [Array.Empty<T>()];

            // Each step appends every item of the next list to every combination so far, e.g.
            // {1,2} then {3,4} gives [1,3],[1,4],[2,3],[2,4]. An empty inner list empties the
            // result, and evaluation is deferred until enumeration.
            return lists.Aggregate(emptyProduct,
                  (accumulator, list) => from accseq in accumulator
                                         from item in list
                                         select accseq.Concat([item]));
        }


        // Random
        public static T Random<T>(this IEnumerable<T> list)
        {
            // Count() and ElementAt() each enumerate the sequence, so it must yield the same items
            // both times.
            int iCount = list.Count();

            if (iCount == 0)
            {
                throw new ArgumentException("The list is empty.", nameof(list));
            }

            // Next(n) returns an index from 0 to n-1.
            int iRnd = ms_rnd.Next(iCount);
            return list.ElementAt(iRnd);
        }


        public static T RandomOrDefault<T>(this IEnumerable<T> list)
        {
            // An empty sequence returns default (null or zero) instead of the exception Random
            // would throw.
            if (!list.Any())
                return default;

            return list.Random();
        }


        public static IEnumerable<T> Random<T>(this IEnumerable<T> list, int iCount)
        {
            if (list.Count() < iCount)
            {
                throw new ArgumentException("The list does not contain enough elements.", nameof(iCount));
            }

            var retval = new List<T>(iCount);
            // The working copy lets picks be removed without touching the caller's sequence.
            var remaining = list.ToList();

            for (int i = 0; i < iCount; i++)
            {
                // Each pick removes its position from the remaining items, so equal elements are
                // picked separately and duplicates are kept.
                var available = remaining;

                int iCountAvailable = available.Count();

                // With [a,a,b] and iCount 2, picking index 0 then 0 again removes both a's and
                // returns [a,a].
                int iRnd = ms_rnd.Next(iCountAvailable);

                retval.Add(available.ElementAt(iRnd));
                remaining.RemoveAt(iRnd);
            }

            return retval;
        }


        // TurnInsideOut
        public static IReadOnlyDictionary<TKey, List<TValue>> TurnInsideOut<TKey, TValue>(this IEnumerable<IReadOnlyDictionary<TKey, TValue>> dicsInput)
        {
            var retval = new Dictionary<TKey, List<TValue>>();

            if (!dicsInput.Any())
                return retval;

            // The first dictionary fixes the key set, and each key starts a list with its first
            // value.
            foreach (var keyValuePair in dicsInput.First())
            {
                retval.Add(keyValuePair.Key, []);
                retval[keyValuePair.Key].Add(keyValuePair.Value);
            }


            foreach (var dic in dicsInput.Skip(1))
            {
                foreach (var keyValuePair in dic)
                {
                    // A key absent from the first dictionary makes the indexer throw
                    // KeyNotFoundException. E.g. [{x:1,y:2},{x:3,y:4}] becomes {x:[1,3], y:[2,4]}.
                    retval[keyValuePair.Key].Add(keyValuePair.Value);
                }
            }

            return retval;
        }


        // Move
        public static void Move<T>(this List<T> list, int iIndex, int iNewIndex)
        {
            // iNewIndex counts positions after the removal, e.g. [a,b,c] with Move(0,2) removes a
            // to give [b,c], then inserts it at 2 to give [b,c,a].
            T item = list[iIndex];
            list.RemoveAt(iIndex);
            list.Insert(iNewIndex, item);
        }


        public static void MoveUp<T>(this List<T> list, int iIndex)
        {
            // The top item cannot rise further, so the call changes nothing.
            if (iIndex == 0)
                return;

            Move(list, iIndex, iIndex - 1);
        }


        public static void MoveDown<T>(this List<T> list, int iIndex)
        {
            // The last item cannot sink further, so the call changes nothing.
            if (iIndex == list.Count - 1)
                return;

            Move(list, iIndex, iIndex + 1);
        }


        public static void MoveUp<T>(this List<T> list, T item)
        {
            // IndexOf finds only the first equal item, so with duplicates the earliest one moves.
            var index = list.IndexOf(item);

            if (index == -1)
                throw new ArgumentException("The provided item is not in the list.");

            MoveUp(list, index);
        }


        public static void MoveDown<T>(this List<T> list, T item)
        {
            var index = list.IndexOf(item);
            
            if (index == -1)
                throw new ArgumentException("The provided item is not in the list.");
            
            MoveDown(list, index);
        }


        // Dictionaries 
        public static TValue? GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey k)
        {
            // A null key returns default without a lookup, since Dictionary lookups reject null
            // keys.
            if (k != null && dic.TryGetValue(k, out var value))
                return value;

            return default;
        }

        public static Dictionary<string, TValue> AggregateStringDictionaries<TValue>(this IEnumerable<IEnumerable<KeyValuePair<string, TValue>>> dicsSources, Func<TValue, TValue, TValue> funcAggregate, StringComparer strcmp)
        {
            // The comparer decides which keys merge, e.g. with OrdinalIgnoreCase "a" and "A" share
            // one entry stored under the first spelling seen.
            var dicsResult = new Dictionary<string, TValue>(strcmp);

            foreach (var dicSource in dicsSources)
            {
                foreach (var keyValuePair in dicSource)
                {
                    var key = keyValuePair.Key;

                    // The first value for a key is stored unchanged and each later one is folded
                    // in, e.g. summing {"a":1} and {"a":2} gives {"a":3}.
                    if (!dicsResult.TryGetValue(key, out var previousValue))
                    {
                        dicsResult.Add(key, keyValuePair.Value);
                    }
                    else
                    {
                        dicsResult[key] = funcAggregate(previousValue, keyValuePair.Value);
                    }
                }
            }

            return dicsResult;
        }


        public static Dictionary<string, TValueResult> AggregateStringDictionaries<TValueSources, TValueResult>(this IEnumerable<IEnumerable<KeyValuePair<string, TValueSources>>> dicsSources, Func<TValueResult, TValueSources, TValueResult> funcAggregate, TValueResult seed, StringComparer strcmp)
        {
            var dicsResult = new Dictionary<string, TValueResult>(strcmp);

            foreach (var dicSource in dicsSources)
            {
                foreach (var keyValuePair in dicSource)
                {
                    var key = keyValuePair.Key;

                    if (!dicsResult.TryGetValue(key, out var previousValue))
                    {
                        // Even the first value passes through funcAggregate with the seed, e.g.
                        // seed 0 and (acc, v) => acc + 1 counts how many sources hold each key.
                        dicsResult.Add(key, funcAggregate(seed, keyValuePair.Value));
                    }
                    else
                    {
                        dicsResult[key] = funcAggregate(previousValue, keyValuePair.Value);
                    }
                }
            }

            return dicsResult;
        }


        public static Dictionary<TKey, TValue> AggregateDictionaries<TKey, TValue>(this IEnumerable<IEnumerable<KeyValuePair<TKey, TValue>>> dicsSources, Func<TValue, TValue, TValue> funcAggregate)
        {
            // Keys are matched with the default equality comparer of TKey.
            var dicsResult = new Dictionary<TKey, TValue>();

            foreach (var dicSource in dicsSources)
            {
                foreach (var keyValuePair in dicSource)
                {
                    var key = keyValuePair.Key;

                    if (!dicsResult.TryGetValue(key, out var previousValue))
                    {
                        dicsResult.Add(key, keyValuePair.Value);
                    }
                    else
                    {
                        dicsResult[key] = funcAggregate(previousValue, keyValuePair.Value);
                    }
                }
            }

            return dicsResult;
        }
        public static Dictionary<TKey, TValueResult> AggregateDictionaries<TKey, TValueSources, TValueResult>(this IEnumerable<IEnumerable<KeyValuePair<TKey, TValueSources>>> dicsSources, Func<TValueResult, TValueSources, TValueResult> funcAggregate, TValueResult seed)
        {
            var dicsResult = new Dictionary<TKey, TValueResult>();

            foreach (var dicSource in dicsSources)
            {
                foreach (var keyValuePair in dicSource)
                {
                    var key = keyValuePair.Key;

                    if (!dicsResult.TryGetValue(key, out var previousValue))
                    {
                        // As in the string overload, the first value per key is combined with the
                        // seed rather than stored as-is.
                        dicsResult.Add(key, funcAggregate(seed, keyValuePair.Value));
                    }
                    else
                    {
                        dicsResult[key] = funcAggregate(previousValue, keyValuePair.Value);
                    }
                }
            }

            return dicsResult;
        }
    }
}
