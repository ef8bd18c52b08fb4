/*
 * Appends timestamped lines to a text file when logging is switched on. The static constructor
 * reads the switch and the file path from application settings, defaulting to off and to a file in
 * the current directory. It then writes a blank line and a start-up message. Each write opens,
 * appends and closes the file, so nothing is kept between calls.
 */
using System;
using System.Configuration;
using System.IO;

namespace Eldevia.Selsaria.ModellingEngine
{
    public static class Logger
    {
        public static bool IsEnabled
        {
            get;
            set;
        }

        public static string LogFilename
        {
            get
            {
                return ms_strLogFilename;
            }
            set
            {
                // The directory part is created on demand whenever the filename is set, even while
                // logging is off. A bare file name has no directory part and resolves against the
                // current directory.
                var strDirectory = Path.GetDirectoryName(value);
                if (! string.IsNullOrEmpty(strDirectory))
                {
                    var di = new DirectoryInfo(strDirectory);
                    if (! di.Exists)
                        di.Create();
                }
                
                ms_strLogFilename = value;
            }
        }

        internal static void LogBlankLine()
        {
            if (! IsEnabled)
                return;
                
            File.AppendAllText(ms_strLogFilename, Environment.NewLine);
        }

        internal static void LogMessage(string strText)
        {
            if (! IsEnabled)
                return;

            // The timestamp uses the current culture's format and is separated from the text by a
            // tab.
            File.AppendAllText(ms_strLogFilename, DateTime.Now.ToString() + "\t" + strText + Environment.NewLine);
        }

        static Logger()
        {
            // A setting other than true or false in any letter case makes Boolean.Parse throw.
            // That failure aborts type initialisation, so every later use of Logger fails.
            IsEnabled = Boolean.Parse(ConfigurationManager.AppSettings["Logging_Enabled"] ?? "false");

            // Defaults to SelsariaLog.txt in the current directory at the time Logger is first used.
            LogFilename = ConfigurationManager.AppSettings["Logging_Filename"]
                                ?? Path.Combine(Environment.CurrentDirectory, "SelsariaLog.txt");
           
            // These calls return at once unless the setting enabled logging.
            LogBlankLine();
            LogMessage($"Starting up {LibraryInfo.Title} version {LibraryInfo.Version}...");   
        }

        private static string ms_strLogFilename;
    }
}
