/*
 * Checks the settings, logging, recent-path and file-copy helpers against real files, each test
 * working in its own GUID-named temporary folder so that tests share no files. Settings tests
 * round-trip objects through JSON and check how empty, null and malformed content fails. Logger
 * tests read the tab-separated log back with LogLines and check columns by position.
 * RecentPathManager is driven through a getter and a save callback, which the tests use to persist
 * the list or to count saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Eldevia.Basics.Infrastructure;
using Xunit;

namespace Eldevia.Tests.P001
{
    /// <summary>
    /// The default Name shows whether a value came from the file, and RecentPathList is what
    /// RecentPathManager reads and replaces.
    /// </summary>
    public class TestSettings
    {
        public string Name { get; set; } = "default";
        public IReadOnlyList<RecentPath> RecentPathList { get; set; } = Array.Empty<RecentPath>();
    }

    public class InfrastructureTests
    {
        private static string NewTempDir()
        {
            string str = Path.Combine(Path.GetTempPath(), "p001_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str);
            return str;
        }

        /// <summary>
        /// FileShare.ReadWrite lets the log be read while a Logger still holds it open; blank lines
        /// are dropped and each line is split into tab-separated columns.
        /// </summary>
        private static string[][] LogLines(string strFile)
        {
            using var sr = new StreamReader(new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            return sr.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToArray();
        }

        [Fact]
        public void Settings_WrittenAndReadBack_WithRecentPaths()
        {
            string strFile = Path.Combine(NewTempDir(), "sub", "AppSettings.json");
            var asman = AppSettingsManager<TestSettings>.CreateUser("ignored", strFile);
            // Missing file: defaults, nothing written; the folder is made for a later Write.
            Assert.Equal("default", asman.Read().Name);
            Assert.False(File.Exists(strFile));

            var settings = new TestSettings();
            // The callback writes the whole settings object, so Name, set after the manager is
            // built, is saved by the AddPath that follows and reads back as mine.
            var rpm = new RecentPathManager(5, () => settings.RecentPathList, rpas => { settings.RecentPathList = rpas; asman.Write(settings); });
            settings.Name = "mine";
            rpm.AddPath("/docs/a.txt", "tag|with|bars");

            var read = asman.Read();
            Assert.Equal("mine", read.Name);
            var rpa = Assert.Single(read.RecentPathList);
            Assert.Equal("/docs/a.txt", rpa.Path);
            Assert.Equal("tag|with|bars", rpa.Tag);
            // The time stamp is expected to come back exactly equal after the JSON round trip.
            Assert.Equal(settings.RecentPathList[0].LastAccessTime, rpa.LastAccessTime);
        }

        [Fact]
        public void Settings_FileRules_AndBadContent()
        {
            string strDir = NewTempDir();
            var asmanRel = AppSettingsManager<TestSettings>.CreateSystem("x.json");
            Assert.Equal(AppSettingsScope.System, asmanRel.Scope);
            // A bare name in System scope is expected to resolve to the folder of the assembly
            // that holds Logger.
            Assert.Equal(Path.GetDirectoryName(typeof(Logger).Assembly.Location), Path.GetDirectoryName(asmanRel.Filename));

            // An empty file made on creation fails to read until written once.
            string strFile = Path.Combine(strDir, "s.json");
            var asman = AppSettingsManager<TestSettings>.CreateSystem(strFile, true);
            Assert.True(File.Exists(strFile));
            Assert.ThrowsAny<JsonException>(() => asman.Read());
            File.WriteAllText(strFile, "null");
            // A file holding only the JSON literal null is expected to fail as well, but with an
            // IOException rather than a JsonException.
            Assert.Throws<IOException>(() => asman.Read());

            // Stored recent paths: two parts take the tag from the file name, a plain tag loads as is,
            // and the newest comes first in the manager.
            File.WriteAllText(strFile, "{\"RecentPathList\":[\"/d/plan.txt|2020-01-01T00:00:00.0000000\",\"/d/new.txt|2021-01-01T00:00:00|New\"]}");
            var read = asman.Read();
            // /d/plan.txt gives the tag plan: the file name without its folder or extension.
            Assert.Equal("plan", read.RecentPathList[0].Tag);
            // With capacity 1 only the newest entry stays: 2021 is later than 2020, so new.txt
            // with its tag New survives although it is listed second.
            var rpm = new RecentPathManager(1, () => read.RecentPathList, _ => { });
            Assert.Equal("New", Assert.Single(rpm.RecentPaths).Tag);

            File.WriteAllText(strFile, "{\"RecentPathList\":[\"/d/a|b|c|d\"]}");
            // Four bar-separated parts match neither stored form, so reading is expected to throw
            // an ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => asman.Read());
        }

        [Fact]
        public void Settings_LoggingLevelStoredAsName()
        {
            string strFile = Path.Combine(NewTempDir(), "diag.json");
            var asman = AppSettingsManager<LoggingOptions>.CreateSystem(strFile);
            asman.Write(new LoggingOptions { Enable = true, LoggingLevel = LoggingLevel.Errors });
            // The enum is expected to be written by its name, in quotes, and to read back as the
            // same value.
            Assert.Contains("\"Errors\"", File.ReadAllText(strFile));
            Assert.Equal(LoggingLevel.Errors, asman.Read().LoggingLevel);
        }

        [Fact]
        public void Logger_WritesAtLevelsAndTags()
        {
            string strFile = Path.Combine(NewTempDir(), "log.txt");
            // At level Information, Information messages are dropped and return 0, while Success
            // and Failure entries are written; tagged messages pass only for tags in Tags, here
            // db.
            var lop = new LoggingOptions { Enable = true, LogFileName = strFile, LoggingLevel = LoggingLevel.Information };
            lop.Tags.Add("db");
            int iId;
            using (var log = new Logger(lop))
            {
                Assert.Equal(0, log.MayLogMessageInformation("Ctx", "Read"));
                iId = log.MayLogMessageSuccess("Ctx", "Save", "Box-1", "S1");
                log.MayLogMessageException("Ctx", "Load", new IOException("disk"));
                Assert.Equal(0, log.MayLogTaggedMessageSuccess("net", "Ctx", "Send"));
                log.MayLogTaggedMessageSuccess("db", "Ctx", "Query", iRefersTo: iId);
            }
            var lines = LogLines(strFile);
            // Column 6 holds the action; the logger itself writes Start Up when it opens and Shut
            // Down when it is disposed.
            Assert.Equal(new[] { "Start Up", "Save", "Load", "Query", "Shut Down" }, lines.Select(c => c[6]));
            // Column 1 is not checked; column 0 is the id, column 3 the tag, empty here and db on
            // the Query line, and column 7 the result.
            Assert.Equal(new[] { iId.ToString(), "S1", "", "Ctx", "Box-1", "Save", "Success" },
                lines[1].Take(8).Where((c, i) => i != 1));
            Assert.Equal("Failure", lines[2][7]);
            Assert.Equal("[IOException] disk", lines[2][9]);
            Assert.Equal(new[] { "db", iId.ToString() }, new[] { lines[3][3], lines[3][8] });
        }

        [Fact]
        public void Logger_FailureReasons_Nesting_Clear_Disabled()
        {
            string strFile = Path.Combine(NewTempDir(), "log.txt");
            // FlushAfterWrite puts each entry on disk at once, so LogLines can read the log while
            // it is still open.
            using (var log = new Logger(new LoggingOptions { Enable = true, LogFileName = strFile, FlushAfterWrite = true }))
            {
                log.MayLogMessageFailure("C", "A1", "timeout");
                log.IncreaseNestingLevel();
                log.IncreaseNestingLevel();
                log.MayLogMessageFailure("C", "A2", "timeout", funcGetDetails: () => "id 7");
                var lines = LogLines(strFile);
                // A reason alone is written in parentheses; two nesting levels put eight spaces
                // before the details, four per level, and the reason follows them.
                Assert.Equal("(timeout)", lines[1][9]);
                Assert.Equal("        id 7 (timeout)", lines[2][9]);
                log.DecreaseNestingLevel();
                log.DecreaseNestingLevel();
                // The third call goes one below the two increases; no exception is expected, and
                // A3's details later come out with no indent.
                log.DecreaseNestingLevel();
                // The earlier A1 and A2 entries are expected to be gone after this, with Cleared
                // as the new first line.
                log.ClearLog();
                // No level was set in these options, yet this Information entry appears, so the
                // default level lets Information through.
                log.MayLogMessageInformation("C", "A3", funcGetDetails: () => "x");
            }
            var linesAfter = LogLines(strFile);
            Assert.Equal(new[] { "Cleared", "A3", "Shut Down" }, linesAfter.Select(c => c[6]));
            Assert.Equal("x", linesAfter[1][9]);

            // A disabled logger still opens its file but writes nothing.
            string strFile2 = Path.Combine(NewTempDir(), "log.txt");
            using (var log = new Logger(new LoggingOptions { LogFileName = strFile2 }))
                Assert.Equal(0, log.MayLogMessageException("C", "A", new Exception("e")));
            // The file stays at zero bytes, so not even the Start Up and Shut Down lines are
            // written.
            Assert.Equal(0, new FileInfo(strFile2).Length);
        }

        [Fact]
        public void RecentPaths_NewestFirst_Trimmed_CaseInsensitive()
        {
            int iSaves = 0;
            // Capacity 2, an empty stored list, and a save callback that only counts calls.
            var rpm = new RecentPathManager(2, () => Array.Empty<RecentPath>(), _ => ++iSaves);
            rpm.AddPath("/d/a.txt");
            rpm.AddPath("/d/b.txt", "B");
            // This matches /d/a.txt ignoring case, so it replaces that entry and moves to the
            // front with its own spelling and an empty tag.
            rpm.AddPath("/D/A.TXT");
            Assert.Equal(new[] { "/D/A.TXT", "/d/b.txt" }, rpm.RecentPaths.Select(r => r.Path));
            Assert.Equal("", rpm.RecentPaths[0].Tag);
            // A third distinct path drops the oldest, /d/b.txt, to keep two entries.
            rpm.AddPath("/d/c.txt");
            Assert.Equal(new[] { "/d/c.txt", "/D/A.TXT" }, rpm.RecentPaths.Select(r => r.Path));
            rpm.RemovePath("/d/missing.txt");
            // Four saves, one per AddPath; removing a path that is not in the list saves nothing.
            Assert.Equal(4, iSaves);
            // Removal also ignores case: /d/a.txt removes the stored /D/A.TXT and saves once more.
            rpm.RemovePath("/d/a.txt");
            Assert.Equal(new[] { "/d/c.txt" }, rpm.RecentPaths.Select(r => r.Path));
            Assert.Equal(5, iSaves);
            Assert.Throws<ArgumentException>(() => rpm.AddPath(""));
            Assert.Throws<ArgumentException>(() => rpm.RemovePath(null));
        }

        [Fact]
        public void FileSystem_CopyDirectory_AndNonExistentName()
        {
            string strSrc = NewTempDir();
            Directory.CreateDirectory(Path.Combine(strSrc, "sub"));
            File.WriteAllText(Path.Combine(strSrc, "a.txt"), "new");
            File.WriteAllText(Path.Combine(strSrc, "sub", "b.txt"), "b");
            string strDst = Path.Combine(NewTempDir(), "out");

            // The default call copies subfolders too and creates the missing destination folder
            // out.
            FileSystemUtils.CopyDirectory(strSrc, strDst);
            Assert.Equal("b", File.ReadAllText(Path.Combine(strDst, "sub", "b.txt")));

            string strA = Path.Combine(strDst, "a.txt");
            // a.txt exists, so a space and a counter starting at 2 go before the extension; with a
            // 2.txt present the next is a 3.txt, and a free name comes back unchanged.
            Assert.Equal(Path.Combine(strDst, "a 2.txt"), FileSystemUtils.MakeFilenameNonExistent(strA));
            File.WriteAllText(Path.Combine(strDst, "a 2.txt"), "");
            Assert.Equal(Path.Combine(strDst, "a 3.txt"), FileSystemUtils.MakeFilenameNonExistent(strA));
            string strFree = Path.Combine(strDst, "free.txt");
            Assert.Equal(strFree, FileSystemUtils.MakeFilenameNonExistent(strFree));
        }

        [Fact]
        public void FileSystem_CopyDirectory_NoRecurse_NoOverwrite()
        {
            string strSrc = NewTempDir();
            Directory.CreateDirectory(Path.Combine(strSrc, "sub"));
            File.WriteAllText(Path.Combine(strSrc, "a.txt"), "new");
            string strDst = NewTempDir();
            File.WriteAllText(Path.Combine(strDst, "a.txt"), "old");

            // The third argument false leaves out sub, and the fourth false forbids overwriting,
            // so the existing a.txt makes the copy throw and stay old.
            Assert.Throws<IOException>(() => FileSystemUtils.CopyDirectory(strSrc, strDst, false, false));
            Assert.Equal("old", File.ReadAllText(Path.Combine(strDst, "a.txt")));
            // With only recursion turned off, overwriting is allowed, so a.txt becomes new and sub
            // is still not created.
            FileSystemUtils.CopyDirectory(strSrc, strDst, false);
            Assert.Equal("new", File.ReadAllText(Path.Combine(strDst, "a.txt")));
            Assert.False(Directory.Exists(Path.Combine(strDst, "sub")));
        }
    }
}
