/*
 * Reads and writes a corpus's lock information as a JSON file named CorpusDatabase.llk in a fixed
 * base directory. The file holds a single nested "LockInfo" object with identifier, user, computer
 * and start time. The inherited Reader or Writer is set before each sequence of read or write
 * helper calls. Any failure is wrapped in a PersistenceException that names the file.
 */
using System;
using System.IO;

using Newtonsoft.Json;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// Handles the persistence of the locking information of a corpus.
	/// </summary>
	internal class LockInfoPersister : JsonPersister
	{
		#region Construction

		internal LockInfoPersister(string strBaseDirectory)
		{
			m_strBaseDirectory = strBaseDirectory;
		}

		#endregion
		#region Methods

		internal LockInfo LoadLockInfo()
		{
			string strFilename = GetCorpusLockInfoFilename(m_strBaseDirectory);
			// A missing file means there is no lock, so the method returns null instead of
			// throwing.
			if (!File.Exists(strFilename))
				return null;

			LockInfo li;
			try
			{
				using StreamReader sr = new StreamReader(strFilename);
				Reader = new JsonTextReader(sr);
				// If no opening object can be read, null is returned just as for a missing file.
				if (!ReadStartObject())
				{
					sr.Close();
					return null;
				}

				ReadPropertyName("LockInfo");
				ReadStartObject();
				// The values are read in sequence by name, so this order must match the write
				// order in SaveLockInfo.
				string strIdentifier = ReadPropertyValue<string>("Identifier");
				string strUserName = ReadPropertyValue<string>("UserName");
				string strComputerName = ReadPropertyValue<string>("ComputerName");
				DateTime dtStart = ReadPropertyValue<DateTime>("StartTime");
				// AccessMode is never written to the file, so loaded lock information always
				// reports Exclusive.
				li = new LockInfo(strIdentifier, strUserName, strComputerName, dtStart, AccessMode.Exclusive);				
				ReadEndObject();
				ReadEndObject();
				sr.Close();
			}
			catch (Exception exInner)
			{
				throw new PersistenceException($"Could not load locking information from '{strFilename}'.", exInner);
			}

			return li;
		}

		internal void SaveLockInfo(Corpus cor)
		{
			string strFilename = GetCorpusLockInfoFilename(m_strBaseDirectory);
			// Only the corpus session's lock information is used. The target file depends on the
			// base directory given to the constructor, not on the corpus.
			LockInfo li = cor.Session.LockInfo;
			try
			{
				using StreamWriter sw = new StreamWriter(strFilename);
				Writer = new JsonTextWriter(sw) { Formatting = Formatting.Indented };
				Writer.WriteStartObject();
				Writer.WritePropertyName("LockInfo");
				Writer.WriteStartObject();
				WritePropertyValue("Identifier", li.Identifier);
				WritePropertyValue("UserName", li.UserName);
				WritePropertyValue("ComputerName", li.ComputerName);
				WritePropertyValue("StartTime", li.StartTime);
				Writer.WriteEndObject();				
				Writer.WriteEndObject();
				sw.Close();
			}
			catch (Exception exInner)
			{
				throw new PersistenceException($"Could not save locking information to '{strFilename}'.", exInner);
			}
		}
		#endregion
		#region Utility

		internal static string GetCorpusLockInfoFilename(string strDirectory)
		{
			return Path.Combine(strDirectory, "CorpusDatabase.llk");
		}

		#endregion
		#region Data members

		private readonly string m_strBaseDirectory;

		#endregion
	}
}
