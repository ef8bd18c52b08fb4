/*
 * Finds a corpus database file in a root folder and reads it through OldCorpusSerializer, and
 * lists the files under a folder whose extensions appear in the OldGlobals extension lists. The
 * database file name is fixed, so a folder holds at most one such file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.LogosLink2VersionConvert.Settings;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink2VersionConvert.Legacy
{
    /// <summary>
    /// This is an on disk persister.
    /// </summary>
    internal class OldCorpusPersister
    {
        #region constants and static

        /// <summary>
        /// Evaluates to "CorpusDatabase.llc"; every database path is this name combined with a
        /// folder.
        /// </summary>
        private static readonly string ks_strDatabaseFilename = Path.ChangeExtension("CorpusDatabase", "llc");

        /// <summary>
        /// Built from the database name by swapping its extension, giving "CorpusDatabase.llk".
        /// </summary>
        private static readonly string ks_strLockFilename = Path.ChangeExtension(ks_strDatabaseFilename, "llk");

        #endregion //constants and static

        #region Construction

        internal OldCorpusPersister()
        {
        }

        #endregion //Construction

        #region Corpus Database Interactions

        /// <summary>
        /// Only turns the root folder into the database path and hands the rest to LoadDatabase.
        /// </summary>
        internal (Corpus, bool) Load(string strRootFolder, List<(string, bool)> tusMessages, Func<string, IEnumerable<AssociationSpec>, List<(int, int)>> funcPairAssociations, AnalystOptions opt)
        {
            string strDatabaseFilename = GetCorpusDatabaseFilename(strRootFolder);
            return LoadDatabase(strDatabaseFilename, tusMessages, funcPairAssociations, opt);
        }

        internal (Corpus, bool) LoadDatabase(string strDatabaseFilename, List<(string, bool)> tusMessages, Func<string, IEnumerable<AssociationSpec>, List<(int, int)>> funcPairAssociations, AnalystOptions opt)
        {
            (Corpus, bool) tuCorpus = new();

            // Read before the file is opened and passed to the serializer; if the file is absent,
            // the StreamReader constructor below throws FileNotFoundException.
            DateTime dtCreationTime = File.GetCreationTimeUtc(strDatabaseFilename);
            // The using block closes the reader even when the serializer throws.
            using (StreamReader sr = new StreamReader(strDatabaseFilename))
            {
                OldCorpusSerializer corSerializer = new OldCorpusSerializer();
                // The database's own folder is passed as the directory; the null-forgiving
                // operator covers GetDirectoryName's nullable return.
                tuCorpus = corSerializer.Load(sr, tusMessages, Path.GetDirectoryName(strDatabaseFilename)!, dtCreationTime, funcPairAssociations, opt);
            }
            return tuCorpus;
        }

        internal static string GetCorpusDatabaseFilename(string strRootFolder)
        {
            return Path.Combine(strRootFolder, ks_strDatabaseFilename);
        }

        internal static string GetDatabaseFilename(Corpus cor)
        {
            return GetCorpusDatabaseFilename(cor.BaseDirectory);
        }

        internal static IEnumerable<FileInfo> GetSupportedFiles(DirectoryInfo diRoot, bool bRecurse)
        {
            // Chooses whether each extension search also descends into subfolders.
            SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            IEnumerable<FileInfo> lfi = new List<FileInfo>();
            foreach (string strExt in OldGlobals.SupportedTextFileExtensions)
            {
                // Union compares FileInfo objects by reference, so one file matched by two
                // patterns survives as two entries.
                lfi = lfi.Union(diRoot.EnumerateFiles("*." + strExt, so));
            }
            foreach (string strExt in OldGlobals.SupportedSourceFileExtensions)
            {
                lfi = lfi.Union(diRoot.EnumerateFiles("*." + strExt, so));
            }
            foreach (string strExt in OldGlobals.SupportedArgumentationModelFileExtensions)
            {
                lfi = lfi.Union(diRoot.EnumerateFiles("*." + strExt, so));
            }
            // Removes those duplicates by full path, keeping the first. The whole chain is
            // deferred, so nothing is read until the caller enumerates it.
            lfi = lfi.DistinctBy(fi => fi.FullName);
            return lfi;
        }
        #endregion //Corpus Database

    }
}
