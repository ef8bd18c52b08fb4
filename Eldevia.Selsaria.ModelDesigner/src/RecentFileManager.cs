/*
 * Keeps file names in application settings with the most recent first, trims the list to a maximum
 * count and saves the settings after each registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using Eldevia.Selsaria.ModelDesigner.Properties;

namespace Eldevia.Selsaria.ModelDesigner
{
    class RecentFileManager
    {
        internal RecentFileManager(int iMaxCount)
        {
            MaxCount = iMaxCount;
            RecentFiles = Settings.Default.RecentFileList;

            // With no stored list yet, an empty collection is used; it is written into settings on
            // the first RegisterFile.
            if (RecentFiles == null)
            {
                RecentFiles = new StringCollection();
                Settings.Default.Save();
            }
        }

        internal int MaxCount { get; }
        internal StringCollection RecentFiles { get; }

        internal void RegisterFile(string strFilename)
        {
            // Removing an existing entry first keeps names unique, so reopening a file moves it to
            // the front.
            if (RecentFiles.Contains(strFilename))
            {
                RecentFiles.Remove(strFilename);
            }

            RecentFiles.Insert(0, strFilename);

            // E.g. with MaxCount 4 and four names stored, a new fifth name pushes the oldest, now
            // at index 4, out.
            if (RecentFiles.Count > MaxCount)
            {
                RecentFiles.RemoveAt(RecentFiles.Count - 1);
            }

            Settings.Default.RecentFileList = RecentFiles;
            Settings.Default.Save();
        }
    }
}
