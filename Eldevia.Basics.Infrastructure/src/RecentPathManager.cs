using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// A component that handles a list of <see cref="RecentPath"/>. The idea is that the
    /// actual retrieval and storage operations are done by the consumer of this class 
    /// </summary>
    public class RecentPathManager
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iMaxCount">How many recent paths to keep</param>
        /// <param name="funcRetrieveList">How to retrieve a list of <see cref="RecentPath"/>. Not null</param>
        /// <param name="acSaveList">How to save a list of <see cref="RecentPath"/>. Not null</param>
        /// <remarks>
        /// <paramref name="funcRetrieveList"/> and <paramref name="acSaveList"/> serialize and deserialize a collection of 
        /// <see cref="RecentPath"/> using their method <see cref="RecentPath.AsStorable"/>, which allows to convert this
        /// to a string and to parse a string back into a <see cref="RecentPath"/>.
        /// <para>Whichever technology is used to serialize/deserialize (e.g. Registry,
        /// JSON file, XML file, etc) the actual value for each item in the collection
        /// should be a single string.</para>
        /// </remarks>
        public RecentPathManager(int iMaxCount,
            Func<IEnumerable<RecentPath>> funcRetrieveList, Action<IReadOnlyList<RecentPath>> acSaveList)
        {
            MaxCount = iMaxCount;
            RetrieveList = funcRetrieveList;
            SaveList = acSaveList;
            // RetrieveList runs only here. The list is kept newest first, so trimming drops the
            // oldest entries. A stored list longer than MaxCount is trimmed in memory but not
            // saved until the next change.
            m_rpasRecentPaths = RetrieveList().OrderByDescending((rpa) => rpa.LastAccessTime).ToList();
            TrimToSize();
        }

        /// <summary>
        /// The maximum number of recent paths to keep
        /// </summary>
        public int MaxCount { get; }

        /// <summary>
        /// The function used to retrieve the list of <see cref="RecentPath"/>, which it will use upon construction
        /// </summary>
        public Func<IEnumerable<RecentPath>> RetrieveList { get; }

        /// <summary>
        /// The action used to save the list of <see cref="RecentPath"/>, which will be called whenever a
        /// change occurs on the collection of recent paths.
        /// </summary>
        public Action<IReadOnlyList<RecentPath>> SaveList { get; }

        /// <summary>
        /// The recent paths, as loaded in memory from the storage medium
        /// </summary>
        public IReadOnlyList<RecentPath> RecentPaths { get { return m_rpasRecentPaths; } }

        /// <summary>
        /// Add an item to the list of recent paths managed by this instance. If a recent path
        /// with the same <see cref="RecentPath.Path"/> already existed, the timestamp will
        /// be updated.
        /// <para>If a path is indeed re-added, it will get to the beginning of the list</para>
        /// </summary>
        /// <remarks>
        /// The added <see cref="RecentPath"/> will have a blank <see cref="RecentPath.Tag"/>.
        /// </remarks>
        /// <param name="strPath">The path to add/update</param>
        public void AddPath(string strPath)
        {
            AddPath(strPath, string.Empty);
        }
        
        /// <summary>
        /// Add an item to the list of recent paths managed by this instance. If a recent path
        /// with the same <see cref="RecentPath.Path"/> already existed, the timestamp will
        /// be updated.
        /// <para>If a path is indeed re-added, it will get to the beginning of the list</para>
        /// </summary>
        /// <remarks>
        /// The added <see cref="RecentPath"/> will have <paramref name="strTag"/> as its
        /// <see cref="RecentPath.Tag"/>.
        /// </remarks>
        /// <param name="strPath">The path to add/update</param>
        /// <param name="strTag">An optional tag if the caller wants a specific tag</param>
        public void AddPath(string strPath, string strTag)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                throw new ArgumentException("The path cannot be null or empty.");
            }

            // Matching ignores case, so "C:\A" and "c:\a" are one entry, and the entry takes the
            // casing passed now.
            RecentPath rpaToUpdate = m_rpasRecentPaths.FirstOrDefault((rpa) => rpa.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase));
            if (rpaToUpdate != null)
            {
                // The old entry, tag included, is discarded; the re-added path carries only
                // strTag.
                m_rpasRecentPaths.Remove(rpaToUpdate);
            }
            // Times come from DateTime.Now, so they are local time.
            RecentPath rpaToAdd = new RecentPath(strPath, DateTime.Now, strTag);
            m_rpasRecentPaths.Insert(0, rpaToAdd);
            // Trimming runs after the insert, so the new entry survives unless MaxCount is zero or
            // negative, which empties the list.
            TrimToSize();

            // SaveList receives the live internal list, not a copy; holding on to it shows later
            // changes.
            SaveList(m_rpasRecentPaths);
        }

        /// <summary>
        /// Remove an item from the list of recent paths managed by this instance. If the
        /// path is not there then nothing happens.
        /// </summary>
        /// <param name="strPath"></param>
        public void RemovePath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                throw new ArgumentException("The path cannot be null or empty.");
            }

            RecentPath rpaToRemove = m_rpasRecentPaths.FirstOrDefault((rpa) => rpa.Path.Equals(strPath, StringComparison.OrdinalIgnoreCase));
            if (rpaToRemove == null)
            {
                // Nothing is saved when the path is absent.
                return;
            }
            m_rpasRecentPaths.Remove(rpaToRemove);
            SaveList(m_rpasRecentPaths);
        }

        private void TrimToSize()
        {
            // Removing from the end drops the oldest entries, as long as the list stays ordered
            // newest first.
            while (m_rpasRecentPaths.Count > MaxCount)
                m_rpasRecentPaths.RemoveAt(m_rpasRecentPaths.Count - 1);
        }

        private readonly List<RecentPath> m_rpasRecentPaths;
    }
}
