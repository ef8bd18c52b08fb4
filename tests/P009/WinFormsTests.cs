/*
 * Exercises the WinForms helper library: DPI scaling of sizes, image lists and list view columns,
 * file dialog filter strings, font steps, assembly info, shell launching, and modal dialogs.
 * Dialog tests call the blocking show method through WhileModal. Its timer reaches the dialog from
 * inside the dialog's modal message loop and clicks its buttons, so each test's asserts run only
 * after the dialog has closed. The shell test puts a script folder at the front of PATH and
 * restores PATH afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Xunit;

namespace Eldevia.Tests.P009
{
    public class WinFormsTests
    {
        // Runs act on each modal form of this thread that opens while show runs, from a timer.
        private static T WhileModal<T>(Func<T> show, Action<Form> act)
        {
            // A WinForms timer ticks on this thread's message loop, which during show() is the
            // dialog's modal loop, so ticks keep coming while show blocks; the using disposes it
            // once show returns.
            using var tmr = new System.Windows.Forms.Timer { Interval = 100 };
            tmr.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened form, so a form raised on top of
                // the dialog is handled first. A form that stays open gets act again on each later
                // tick, which the tests that click repeatedly rely on.
                Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired);
                // Posted, so a message box opened by act doesn't block the timer's own tick.
                if (frm != null) frm.BeginInvoke(new Action(() => act(frm)));
            };
            tmr.Start();
            // Returns only when the dialog closes, so act must close it or this call never
            // returns.
            return show();
        }

        /// <summary>
        /// Searches nested containers too; Single throws unless exactly one control has the name.
        /// </summary>
        private static Control Find(Form frm, string strName) => frm.Controls.Find(strName, true).Single();

        private static string NewTempDir()
        {
            // The GUID in N format is 32 hex digits without hyphens, so each call gets its own
            // folder.
            string str = Path.Combine(Path.GetTempPath(), "p009_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str);
            return str;
        }

        [Fact]
        public void DpiScalerScalesFrom96DpiToTheDevice()
        {
            // 144 dpi over the 96 dpi base gives a factor of 1.5, so 20 × 10 becomes 30 × 15 and
            // (2, 4) becomes (3, 6); UnScale divides by the same factor.
            var dpisc = new DpiScaler(0, 144);
            Assert.Equal(1.5, dpisc.TransformScaling);
            Assert.Equal(new Size(30, 15), dpisc.Scale(new Size(20, 10)));
            Assert.Equal(new Point(3, 6), dpisc.Scale(new Point(2, 4)));
            Assert.Equal(new Size(20, 10), dpisc.UnScale(new Size(30, 15)));
            Assert.Equal(10, dpisc.UnScale(dpisc.Scale(10)));
            Assert.Equal(1.0, new DpiScaler(ItemScaling.None, 96).TransformScaling);
            // A device dpi of zero is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => new DpiScaler(0, 0));
        }

        [Fact]
        public void DpiScalerRedrawsImagesAndWidensColumnsButKeepsAutoSizes()
        {
            // 192 dpi doubles everything: the 16-pixel images are redrawn at 32, and the 100-pixel
            // column widens to 200.
            var dpisc = new DpiScaler(0, 192);
            var bimgls = new BetterImageList(new ImageList { ImageSize = new Size(16, 16) });
            bimgls.AddImage("A", new Bitmap(16, 16));
            dpisc.ScaleImageList(bimgls);
            Assert.Equal(new Size(32, 32), bimgls.ImageList.ImageSize);
            Assert.Equal(new Size(32, 32), bimgls.ImageList.Images["A"].Size);

            using var lv = new ListView();
            lv.Columns.Add("a", 100);
            // In a WinForms list view, a width of -2 sizes the column to its header, so it is a
            // mode rather than a length and passes through unscaled.
            lv.Columns.Add("b", -2);
            dpisc.ScaleListView(lv);
            Assert.Equal(200, lv.Columns[0].Width);
            Assert.Equal(-2, lv.Columns[1].Width);
        }

        [Fact]
        public void FileDialogFilterIsBuiltFromItemsWithAllFilesKeptLast()
        {
            // Each item becomes a Description|pattern pair, and the All files pair stays last even
            // when items are added after it.
            var sfd = new BetterSaveFileDialog();
            sfd.AddFilterItem("*.txt", "Text files");
            sfd.AddFilterItem("*.png;*.jpg", "Images");
            Assert.Equal("Text files|*.txt|Images|*.png;*.jpg|All files|*.*", sfd.Filter);

            // Items are removed by their pattern.
            sfd.RemoveFilterItem("*.txt");
            Assert.Equal("Images|*.png;*.jpg|All files|*.*", sfd.Filter);
        }

        [Fact]
        public void FileDialogFilterStringIsParsedAndRejectedWhenUnpaired()
        {
            // Parsing drops the "(*.txt)" suffix from the description, and no All files pair is
            // appended to a parsed filter.
            var sfd = new BetterSaveFileDialog { Filter = "Text files (*.txt)|*.txt|Logs|*.log" };
            Assert.Equal(new[] { "Text files", "Logs" }, sfd.Filters.Select(fdfi => fdfi.Description));
            Assert.Equal("Text files|*.txt|Logs|*.log", sfd.Filter);

            // Five parts can't form pairs; the failed assignment leaves the item list empty
            // instead of keeping the earlier filter.
            Assert.Throws<ArgumentException>(() => sfd.Filter = "Text files|*.txt|Logs");
            Assert.Empty(sfd.Filters);
        }

        [Fact]
        public void FontManagerStepsTheSizeUpAndBack()
        {
            // Each step scales by 1.2: 10 goes up to 12, then down twice to 10 and to 10 / 1.2 ≈
            // 8.333, and the bold style is carried into each new font.
            var fntman = new FontManager(new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold));
            fntman.MakeLarger();
            Assert.Equal(12f, fntman.Font.Size, 3);
            Assert.Equal(FontStyle.Bold, fntman.Font.Style);
            fntman.MakeSmaller();
            fntman.MakeSmaller();
            Assert.Equal(10f / 1.2f, fntman.Font.Size, 3);
        }

        [Fact]
        public void AssemblyInfoIsReadFromTheAssemblyOfTheObjectOrType()
        {
            // An instance is resolved through its type's assembly, so the nested TestForm yields
            // this test assembly.
            string strOwn = typeof(WinFormsTests).Assembly.GetName().Name;
            Assert.Equal(strOwn, new WinFormsAssemblyInfo(new TestForm()).Product);
            Assert.Equal("Eldevia.Basics.WinForms", new WinFormsAssemblyInfo(typeof(DpiScaler)).Product);
            Assert.Equal("1.0.0.0", new WinFormsAssemblyInfo(typeof(DpiScaler)).FileVersion);
        }

        private class TestForm : Form { }

        [Fact]
        public void ShellHandsUrlsAndFileFoldersToXdgOpen()
        {
            // xdg-open is only used off Windows, so the test returns early there.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return;
            string strDir = NewTempDir(), strLog = Path.Combine(strDir, "log");
            string strScript = Path.Combine(strDir, "xdg-open");
            // The fake xdg-open appends its first argument as one line of the log.
            File.WriteAllText(strScript, "#!/bin/sh\necho \"$1\" >> '" + strLog + "'\n");
            // Waits for chmod so the script is executable before anything runs it.
            System.Diagnostics.Process.Start("chmod", "+x " + strScript).WaitForExit();
            string strPath = Environment.GetEnvironmentVariable("PATH");
            // With the folder first, the fake script wins the PATH lookup; child processes inherit
            // this environment.
            Environment.SetEnvironmentVariable("PATH", strDir + ":" + strPath);
            try
            {
                WindowsShell.ExploreToURL("https://example.org/a b");
                // For a file, its containing folder strDir/sub is opened, even though that folder
                // was never created.
                WindowsShell.ExploreToFile(Path.Combine(strDir, "sub", "file.txt"));
                // The launches don't wait for the script, so this polls up to 50 × 100 ms = 5
                // seconds for both lines.
                for (int i = 0; i < 50 && !(File.Exists(strLog) && File.ReadAllLines(strLog).Length == 2); i++) Thread.Sleep(100);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", strPath);
            }
            // The two launches may finish in either order, so sorting by length puts the short URL
            // before the long temp path; the space in the URL arrives unescaped.
            Assert.Equal(new[] { "https://example.org/a b", Path.Combine(strDir, "sub") }, File.ReadAllLines(strLog).OrderBy(s => s.Length));
        }

        [Fact]
        public void SimpleInputReturnsTheEntryOnOkAndNullOnCancel()
        {
            string? str = WhileModal(() => CommonDialogs.GetDlgSimpleInputSingleLine("T", "Name", "old"), frm =>
            {
                Find(frm, "txValue").Text = "new";
                ((Button) Find(frm, "buOK")).PerformClick();
            });
            Assert.Equal("new", str);

            // Cancel yields null, not the empty string.
            str = WhileModal(() => CommonDialogs.GetDlgSimpleInputMultiLine("T", "Name"), frm => ((Button) Find(frm, "buCancel")).PerformClick());
            Assert.Null(str);
        }

        [Fact]
        public void SimpleInputStaysOpenWhileTheEntryIsTooShort()
        {
            int iOks = 0;
            // The two-space default fails the 2 to 5 length rule, so the first OK leaves the
            // dialog open and a validation form appears. Later ticks close that form, then type
            // "abc" and click OK again, which passes.
            string? str = WhileModal(() => CommonDialogs.GetDlgSimpleInputSingleLine("T", "Name", "  ", 2, 5), frm =>
            {
                if (frm.Controls.Find("buOK", true).SingleOrDefault() is not Button bu)
                {
                    frm.Close(); // the validation message box
                    return;
                }
                // Reads before incrementing, so the second click (iOks 1) enters the valid text,
                // and exactly two clicks are counted.
                if (iOks++ == 1) Find(frm, "txValue").Text = "abc";
                bu.PerformClick();
            });
            Assert.Equal("abc", str);
            Assert.Equal(2, iOks);
        }

        [Fact]
        public void FixedDirectoryDialogListsMatchingFilesAndReturnsTheChosenOne()
        {
            string strDir = NewTempDir();
            File.WriteAllText(Path.Combine(strDir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(strDir, "b.log"), "b");
            // Only a.txt matches the Text filter, so b.log must be left out; InitialFileName
            // preselects a.txt, so OK alone confirms it.
            var bofd = new BetterOpenFileDialogFixedDirectory { InitialDirectory = strDir, Filter = "Text|*.txt", InitialFileName = "a.txt" };
            int iListed = -1;
            bool bOk = WhileModal(() => bofd.ShowDialog(), frm =>
            {
                iListed = ((ListView) Find(frm, "lvMain")).Items.Count;
                ((Button) Find(frm, "buOK")).PerformClick();
            });
            Assert.True(bOk);
            Assert.Equal(1, iListed);
            // The result is the bare name, not a path into strDir.
            Assert.Equal("a.txt", bofd.SelectedFileName);
        }

        [Fact]
        public void OverlayedImagesGetOneSortedKeyAndAreDrawnOnce()
        {
            var bimgls = new BetterImageList(new ImageList(), ob => new[] { "shared", "locked" });
            bimgls.AddImage("String", new Bitmap(16, 16));
            bimgls.AddImageOverlay("shared", new Bitmap(16, 16));
            bimgls.AddImageOverlay("locked", new Bitmap(16, 16));
            // Overlay names are appended in sorted order, locked before shared, whatever order the
            // selector gave them.
            Assert.Equal("String_locked_shared", bimgls.GetObjectImageKey("x"));
            int iCount = bimgls.ImageList.Images.Count;
            // A second object with the same overlays reuses the composed image under the same key,
            // so the image count doesn't grow.
            Assert.Equal("String_locked_shared", bimgls.GetObjectImageKey("y"));
            Assert.Equal(iCount, bimgls.ImageList.Images.Count);
        }

        [Fact]
        public void ListAndTreeHelpersMoveItemsAndFlattenDepthFirst()
        {
            using var lb = new ListBox();
            lb.Items.AddRange(new object[] { "a", "b", "c" });
            lb.SelectedIndex = 0;
            // The new index is returned, and the selection follows the moved item.
            Assert.Equal(1, lb.MoveItemDown(0));
            Assert.Equal(new object[] { "b", "a", "c" }, lb.Items.Cast<object>());
            Assert.Equal(1, lb.SelectedIndex);
            // The first item can't move up, which is reported as -1.
            Assert.Equal(-1, lb.MoveItemUp(0));

            var tno = new TreeNode("A", new[] { new TreeNode("B"), new TreeNode("C", new[] { new TreeNode("D") }) });
            // Pre-order: the root comes first, then each child before its own children, so D
            // follows C.
            Assert.Equal("ABCD", string.Concat(tno.Flatten().Select(t => t.Text)));
        }

        [Fact]
        public void TextBoxLinesAreTrimmedBeforeTheirLengthIsChecked()
        {
            using var tx = new TextBox { Multiline = true, Text = "ab" + Environment.NewLine + "  cd  " };
            // The second line is six characters with its spaces but "cd" once trimmed, so with
            // every bound at 2 it passes only because trimming comes first.
            Assert.True(tx.ValidateTextBoxLines("Lines", false, 2, 2, 2, 2));
        }
    }
}
