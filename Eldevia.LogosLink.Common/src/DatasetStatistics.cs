using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Abstract base class for collecting statistics about a particular LogosLink dataset.
	/// The data collection process can be purely logical as well as value-generating and will always be time-consuming.
	/// The statistics are therefore collected only once and kept until this instance is discarded.
	/// 
	/// When a LogosLink dataset is revised, this should ideally be reflected by a new statistics instance.
	/// However, before a snapshot mechanism has been implemented, it is the client's responsibility
	/// to determine whether an existing statistics instance should be kept or re-collected after a dataset revision.
	/// </summary>
	/// <typeparam name="TDataset">The type of the dataset to which the statistics pertain.</typeparam>
	public abstract class DatasetStatistics<TDataset> where TDataset : Dataset
	{
		/// <summary>
		/// Returns <c>true</c> if <see cref="Collect"/> has already been called, otherwise <c>false</c>.
		/// </summary>
		public bool IsCollected => CollectionTime.HasValue;

		/// <summary>
		/// Returns the date and time when <see cref="Collect"/> was called or <c>null</c>
		/// if <see cref="Collect"/> has not been called yet.
		/// </summary>
		public DateTime? CollectionTime { get; private set; }

		/// <summary>
		/// Performs the statistics data collection.
		/// 
		/// This method may be time-consuming depending on the dataset and the collected statistics
		/// and should only be called once for a particular instance.
		/// </summary>
		public void Collect()
		{
			// The time is set before DoCollect runs, so IsCollected is already true during
			// collection and stays true if DoCollect throws. A second call overwrites the time and
			// collects again.
			CollectionTime = DateTime.Now;

			DoCollect();
		}
		
		/// <summary>
		/// Called by <see cref="Collect"/>.
		/// 
		/// Derived classes must implement the actual data collection code in this method.
		/// </summary>
		protected abstract void DoCollect();

		/// <summary>
		/// Helper method for simple collection of statistics about a list of elements
		/// that represent specific values taken from an <see cref="Enum"/> definition (see also
		/// <see cref="Enumerations"/>),
		/// either regular or flag-based.
		/// </summary>
		/// <typeparam name="TElement">The type of the LogosLink element type for which statistics are collected.</typeparam>
		/// <typeparam name="TEnum">The type of the <see cref="Enum"/> type whose values are evaluated for each element.</typeparam>
		/// <param name="bet">
		/// The <see cref="BetterEnumType{TEnum}"/> instance that describes the <see cref="Enum"/> type <typeparamref name="TEnum"/>
		/// </param>
		/// <param name="es">The collection of elements to evaluate.</param>
		/// <param name="funcGetValue">A function that, for each element, gets the <see cref="Enum"/> value that should be counted.</param>
		protected IReadOnlyDictionary<BetterEnumItem<TEnum>, int> GetEnumStats<TElement, TEnum>(BetterEnumType<TEnum> bet, IEnumerable<TElement> es, Func<TElement, TEnum> funcGetValue) where TEnum : Enum, IConvertible where TElement : Element
		{
			// Every item of the enum type gets an entry, with 0 where no element matches. The
			// elements are enumerated once per item, so funcGetValue runs items × elements times.
			return bet.AllItems.ToDictionary(bei => bei, bei => es.Count(e => funcGetValue(e).Equals(bei.Value)));
		}

		/// <inheritdoc cref="GetEnumStats"/>
		protected IReadOnlyDictionary<BetterEnumItem<TEnum>, int> GetFlagEnumStats<TElement, TEnum>(BetterEnumType<TEnum> bet, IEnumerable<TElement> es, Func<TElement, TEnum> funcGetValue) where TEnum : Enum, IConvertible where TElement : Element
		{
			// Items with numeric value 0 are left out because HasFlag with a zero flag is true for
			// every value. An element whose value combines several flags is counted under each of
			// them.
			return bet.AllItems.Where(bei => bei.NumericValue != 0).ToDictionary(bei => bei, bei => es.Count(e => funcGetValue(e).HasFlag(bei.Value)));
		}

		/// <summary>
		/// Helper method for more complex collection of statistics about a list of elements
		/// that represent specific values taken from an <see cref="Enum"/> definition (see also
		/// <see cref="Enumerations"/>),
		/// in the context of the hierarchical structure of an <see cref="Enum"/> definition.
		/// </summary>
		/// <typeparam name="TElement">The type of the LogosLink element type for which statistics are collected.</typeparam>
		/// <typeparam name="TEnum">The type of the <see cref="Enum"/> type whose values are evaluated for each element.</typeparam>
		/// <param name="bet">
		/// The <see cref="BetterEnumType{TEnum}"/> instance that describes the <see cref="Enum"/> type <typeparamref name="TEnum"/>
		/// </param>
		/// <param name="es">The collection of elements to evaluate.</param>
		/// <param name="funcGetValue">A function that, for each element, gets the <see cref="Enum"/> value that should be counted.</param>
		protected IReadOnlyDictionary<BetterEnumItem<TEnum>, (int, int)> GetHierarchicalEnumStats<TElement, TEnum>(BetterEnumType<TEnum> bet, IEnumerable<TElement> es, Func<TElement, TEnum> funcGetValue) where TEnum : Enum, IConvertible where TElement : Element
		{
			// Item1 is the count of elements with exactly this value. Item2 starts at 0 and
			// becomes the count including all sub-items below.
			var dicResults = bet.AllItems.ToDictionary(bei => bei, bei => (es.Count(e => funcGetValue(e).Equals(bei.Value)), 0));

			// Deepest items come first, so each sub-item's total is final before its parent adds
			// it up. This relies on sub-items having a greater Depth than their parent. Example:
			// leaves with 2 and 3 elements under a parent with 1 give the parent 1 + 2 + 3 = 6.
			foreach (var beiLeaf in bet.AllItems.OrderByDescending(bei => bei.Depth))
			{
				int iCount;

				if (beiLeaf.DirectSubItems.Count == 0)
				{
					iCount = dicResults[beiLeaf].Item1;
				}
				else
				{
					iCount = dicResults[beiLeaf].Item1 + beiLeaf.DirectSubItems.Select(beiSub => dicResults[beiSub].Item2).Sum();
				}

				dicResults[beiLeaf] = (dicResults[beiLeaf].Item1, iCount);
			}

			return dicResults;
		}

		/// <summary>
		/// Computes the directed connectivity of a graph.
		/// </summary>
		protected double ComputeUniDiConnectivity(int iConnectionCount, int iElementCount)
		{
			// L(G) ≤ 2 · n(n−1)/2
			int iMaxConnectionFanout = 2 * (iElementCount * (iElementCount - 1) / 2);

			// Divides by the n(n−1) ordered pairs. 5 elements allow 20 pairs, so 6 connections
			// give 0.3. With fewer than two elements the divisor is 0 and the result is NaN or an
			// infinity.
			return ((double)iConnectionCount) / ((double)iMaxConnectionFanout);
		}

		/// <summary>
		/// Computes the undirected connectivity of a graph.
		/// </summary>
		protected double ComputeBiDiConnectivity(int iConnectionCount, int iElementCount)
		{
			// L(G) ≤ n(n−1)/2
			int iMaxConnectionFanout = iElementCount * (iElementCount - 1) / 2;

			// 5 elements allow 10 unordered pairs, so 4 connections give 0.4. The same zero
			// divisor applies below two elements.
			return ((double)iConnectionCount) / ((double)iMaxConnectionFanout);
		}
	}
}
