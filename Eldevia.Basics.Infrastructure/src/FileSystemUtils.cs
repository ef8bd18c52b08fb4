/*
 * Copies directory trees and picks unused filenames. CopyDirectory creates the target folder if
 * needed, copies every file at the current level, then, when recursing, calls itself for each
 * subfolder with the same overwrite flag. MakeFilenameNonExistent probes numbered variants of a
 * name until one does not exist on disk.
 */
using System.IO;

namespace Eldevia.Basics.Infrastructure
{
    public static class FileSystemUtils
    {
        public static void CopyDirectory(string strSourceDirectory, string strDestinationDirectory, bool bRecurse = true, bool bOverwrite = true)
        {
            DirectoryInfo diSource = new DirectoryInfo(strSourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(strDestinationDirectory);
            if (!diTarget.Exists)
                diTarget.Create();

            foreach (FileInfo fi in diSource.EnumerateFiles())
            {
                string strFilename = Path.Combine(strDestinationDirectory, fi.Name);
                fi.CopyTo(strFilename, bOverwrite);
            }

            if (bRecurse)
            {
                foreach (var diSourceSubDir in diSource.EnumerateDirectories())
                {
                    string strDestSubDir = Path.Combine(strDestinationDirectory, diSourceSubDir.Name);
                    CopyDirectory(diSourceSubDir.FullName, strDestSubDir, true, bOverwrite);
                }
            }
        }

        public static string MakeFilenameNonExistent(string strFilename)
        {
            // Falls back to an empty folder when GetDirectoryName returns null, so Path.Combine
            // still works.
            string strDirectory = Path.GetDirectoryName(strFilename) ?? string.Empty;
            string strFilenameImplicit = Path.GetFileNameWithoutExtension(strFilename);
            string strExtension = Path.GetExtension(strFilename);
            int iFile = 1;
            string strCurFile = strFilename;
            while (true)
            {
                if (!File.Exists(strCurFile))
                    return strCurFile;

                // The counter starts at 1 and is raised before the first rename, so when
                // "report.txt" exists the next tries are "report 2.txt", then "report 3.txt".
                ++iFile;
                strCurFile = Path.Combine(strDirectory, strFilenameImplicit + " " + iFile.ToString() + strExtension);
            }
        }
    }
}
