using System;
using System.IO;
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Class used to load and save the corpus lock information file.
/// </summary>
internal class LockInfoPersister(string strBaseDirectory) : JsonPersister
{
    private readonly string m_strBaseDirectory = strBaseDirectory;

    /// <summary>
    /// Determines whether a lock file exists, and then reads the lock information.
    /// </summary>
    internal LockInfo? LoadLockInfo()
    {
        // Get information about the lock file if there is one.

        var strLockInfoFile = GetCorpusLockInfoFilename(m_strBaseDirectory);
        // No lock file means no one holds the corpus, which gives null rather than an exception.
        if (!File.Exists(strLockInfoFile))
        {
            return null;
        }

        // Read information from the lock file.

        try
        {
            using var stm = new StreamReader(strLockInfoFile);
            Reader = new JsonTextReader(stm);

            // A file that does not start with a JSON object is treated like a missing one and
            // yields null.
            if (!ReadStartObject())
            {
                stm.Close(); return null;
            }

            ReadPropertyName(nameof(CorpusSession.LockInfo));
            ReadStartObject();
            // Properties are read in the fixed order SaveLockInfo writes them, so changing the
            // order on either side breaks loading.
            var strIdentifier = ReadPropertyValue<string>(nameof(LockInfo.Identifier));
            var strUserName = ReadPropertyValue<string>(nameof(LockInfo.UserName));
            var strComputerName = ReadPropertyValue<string>(nameof(LockInfo.ComputerName));
            var dtCheckedOut = ReadPropertyValue<DateTime>(nameof(LockInfo.StartTime));
            // The file holds no access mode. Only a write lock is written to it, so a loaded lock
            // always reports AccessMode.ReadWrite.
            var liReturn = new LockInfo(strIdentifier, strUserName, strComputerName, dtCheckedOut, AccessMode.ReadWrite);
            ReadEndObject();
            ReadEndObject();
            stm.Close();
            return liReturn;
        }
        catch (Exception exc)
        {
            // Any read or parse failure surfaces as a PersistenceException naming the file.
            throw new PersistenceException("Could not load locking information from '" + strLockInfoFile + "'.", exc);
        }
    }

    /// <summary>
    /// Writes the lock information file to disk.
    /// </summary>
    internal void SaveLockInfo(Corpus cor)
    {
        // Write information to the lock file.

        var strLockInfoFile = GetCorpusLockInfoFilename(m_strBaseDirectory);
        var li = cor.Persister.Session.LockInfo;
        try
        {
            // StreamWriter replaces any existing lock file rather than appending to it.
            using var stm = new StreamWriter(strLockInfoFile);
            Writer = new JsonTextWriter(stm) { Formatting = Formatting.Indented };

            Writer.WriteStartObject();
            Writer.WritePropertyName(nameof(CorpusSession.LockInfo));
            Writer.WriteStartObject();
            WritePropertyValue(nameof(LockInfo.Identifier), li.Identifier);
            WritePropertyValue(nameof(LockInfo.UserName), li.UserName);
            WritePropertyValue(nameof(LockInfo.ComputerName), li.ComputerName);
            WritePropertyValue(nameof(LockInfo.StartTime), li.StartTime);
            Writer.WriteEndObject();
            Writer.WriteEndObject();
            stm.Close();
        }
        catch (Exception exc)
        {
            throw new PersistenceException($"Could not save locking information to '{strLockInfoFile}'.", exc);
        }
    }

    #region Helpers

    internal static string GetCorpusLockInfoFilename(string strDirectory) => Path.Combine(strDirectory, CorpusPersister.CorpusLockFilename);

    #endregion
}
