/*
 * Tests the Windows Forms controls of the basic controls library on forms that are actually shown:
 * list and tree views that hold entities, a tab control with split panels, enum and entity combo
 * boxes, navigation buttons, and editors for bytes, fuzzy dates, URLs, search text, tri-state
 * values and file names. Small subclasses call the protected column-click, mouse and key handlers,
 * so the tests can click and press keys without a user. Validation calls that open a message box
 * run under ClosingMessage, whose timer closes the box so the result can be checked. Inner
 * controls are found by their names, such as tsMain, tsbuNav and txMain.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms.Controls;
using Xunit;

namespace Eldevia.Tests.P007
{
    public enum Shade { Light, Mid, Dark }

    /// <summary>
    /// Name is fixed and Age can change; the views key persons by Name, so a new Person with an
    /// existing name stands for the same entity.
    /// </summary>
    public class Person
    {
        public Person(string strName, int iAge) { Name = strName; Age = iAge; }
        public string Name { get; }
        public int Age { get; set; }
    }

    // Clicks a header the way the list view's own column-click handling receives it.
    internal class ClickableListView : BetterListView
    {
        public void ClickHeader(int iColumn) => OnColumnClick(new ColumnClickEventArgs(iColumn));
    }

    // Clicks a point and presses keys the way the tree view's own mouse and key handling
    // receives them.
    internal class ClickableTreeView : BetterTreeView
    {
        /// <summary>
        /// Mouse down and then up with the same arguments; a click count of 2 stands for the second
        /// click of a double-click.
        /// </summary>
        public void Click(System.Drawing.Point pt, int iClicks = 1)
        {
            var e = new MouseEventArgs(MouseButtons.Left, iClicks, pt.X, pt.Y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
        }

        public void Press(Keys k) => OnKeyDown(new KeyEventArgs(k));
    }

    public class ControlsTests
    {
        /// <summary>
        /// Shared by all tests and never changed: Bob is 4, Cid 12 and Ann 30, ages that the sort
        /// checks rely on.
        /// </summary>
        private static readonly Person Ann = new("Ann", 30), Bob = new("Bob", 4), Cid = new("Cid", 12);

        // Shows the control on a form, so that its handle exists as in a running program.
        private static T Hosted<T>(T ctl) where T : Control
        {
            // DoEvents processes the messages that Show queued, so the handle exists and layout
            // has run before the test goes on.
            var frm = new Form();
            frm.Controls.Add(ctl);
            frm.Show();
            Application.DoEvents();
            return ctl;
        }

        /// <summary>
        /// Single fails unless exactly one descendant has the name.
        /// </summary>
        private static Control Find(Control ctl, string strName) => ctl.Controls.Find(strName, true).Single();

        private static void ClickTool(Control ctl, string strButton) =>
            ((ToolStrip)Find(ctl, "tsMain")).Items[strButton].PerformClick();

        // Closes the validation message box that the call opens, and returns the call's result.
        private static bool ClosingMessage(Func<bool> validate)
        {
            // The timer ticks on the UI thread inside the message box's modal loop and closes the
            // last visible modal form; validate then returns its result, and the timer is disposed
            // when the method ends.
            using var tmr = new System.Windows.Forms.Timer { Interval = 100 };
            tmr.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible)?.Close();
            tmr.Start();
            return validate();
        }

        private static string[] Texts(ListView lv) => lv.Items.Cast<ListViewItem>().Select(lvi => lvi.Text).ToArray();

        [Fact]
        public void ListViewShowsEntitiesInColumnsSortsThemAndFollowsChanges()
        {
            var lv = Hosted(new BetterListView());
            var chName = lv.Columns.Add("Name", 100);
            var chAge = lv.Columns.Add("Age", 50);
            // Persons are keyed by Name; the Age column gets a display text plus a separate
            // numeric sort key.
            lv.PrepareForEntities<Person>(funcGetKey: p => p.Name);
            lv.SetColumnDetails<Person>(chName, p => p.Name);
            lv.SetColumnDetails<Person>(chAge, p => p.Age.ToString(), p => p.Age);

            lv.AddEntities(new[] { Ann, Bob, Cid });
            Assert.Equal("4", lv.FindEntity(Bob)!.SubItems[1].Text);

            // The numeric key sorts 4, 12, 30; sorting the texts would have given "12", "30", "4",
            // putting Bob last.
            lv.SortBy(chAge);
            Assert.Equal(new[] { "Bob", "Cid", "Ann" }, Texts(lv));
            lv.SortBy(chAge, bIsSortingDescending: true);
            Assert.Equal(new[] { "Ann", "Cid", "Bob" }, Texts(lv));

            // The new Person has Bob's key, so NotifyEntityChanged refreshes the item found under
            // Bob, which then shows 40.
            var bob = new Person("Bob", 40);
            lv.NotifyEntityChanged(bob);
            Assert.Equal("40", lv.FindEntity(Bob)!.SubItems[1].Text);

            lv.RemoveEntity(Ann);
            Assert.Null(lv.FindEntity(Ann));
            Assert.Equal(new[] { Bob, Cid }, lv.GetEntities<Person>().OrderBy(p => p!.Name));
        }

        [Fact]
        public void ListViewHeaderClickFlipsDirectionAndRaisesReSorted()
        {
            // Without PrepareForEntities, header clicks still sort by the Name column's text.
            var lv = Hosted(new ClickableListView());
            lv.Columns.Add("Name", 100);
            lv.SetColumnDetails<Person>(lv.Columns[0], p => p.Name);
            lv.AddEntities(new[] { Bob, Ann, Cid });
            ColumnHeader? chSorted = null;
            lv.ReSorted += (s, e) => chSorted = e.Column;

            // The first click sorts ascending and raises ReSorted with the clicked column.
            lv.ClickHeader(0);
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Texts(lv));
            Assert.Same(lv.Columns[0], chSorted);
            // A second click on the same column reverses the direction.
            lv.ClickHeader(0);
            Assert.Equal(new[] { "Cid", "Bob", "Ann" }, Texts(lv));
        }

        [Fact]
        public void ListViewSelectsEntitiesAndHidesAndRestoresColumns()
        {
            var lv = Hosted(new BetterListView());
            var chName = lv.Columns.Add("Name", 100);
            var chAge = lv.Columns.Add("Age", 70);
            lv.PrepareForEntities<Person>(funcGetKey: p => p.Name);
            lv.SetColumnDetails<Person>(chName, p => p.Name);
            // A column set up as hidden gets width 0, and ShowColumn restores the 70 it was
            // created with.
            lv.SetColumnDetails<Person>(chAge, p => p.Age.ToString(), bIsVisible: false);
            Assert.Equal(0, chAge.Width);
            lv.ShowColumn(chAge);
            Assert.Equal(70, chAge.Width);

            lv.AddEntities(new[] { Ann, Bob, Cid });
            // Selection goes by entity, and the call reports whether the entity was found.
            Assert.True(lv.SetSelectedEntity(Bob));
            Assert.Same(Bob, lv.GetSelectedEntity<Person>());
            // A person who is not in the list cannot be selected.
            Assert.False(lv.SetSelectedEntity(new Person("Dan", 1)));
            lv.ClearSelection();
            Assert.Null(lv.GetSelectedEntity<Person>());
        }

        [Fact]
        public void TreeViewAddsATreeInPreOrderAndFindsAndSelectsEntities()
        {
            var tre = new Tree<Person>();
            var noAnn = tre.AddNode(Ann);
            tre.AddNode(Bob, noAnn);
            tre.AddNode(Cid);
            var tv = Hosted(new BetterTreeView());
            // Nodes show the upper-cased name, while the plain name is the key.
            tv.PrepareForEntities<Person>(funcGetKey: p => p.Name, funcGetText: p => p.Name.ToUpper());

            // AddEntities walks the tree in pre-order, returning Ann, her child Bob, then Cid, and
            // keeps Bob under Ann.
            var tnos = tv.AddEntities(tre).ToList();
            Assert.Equal(new[] { "ANN", "BOB", "CID" }, tnos.Select(tno => tno.Text));
            Assert.Same(tnos[0], tnos[1].Parent);
            Assert.Same(tnos[1], tv.FindEntity(Bob));

            Assert.True(tv.SetSelectedEntity(Bob));
            Assert.Same(Bob, tv.GetSelectedEntity<Person>());
            // A folder node is not an entity, so GetEntities still returns the three persons.
            tv.AddFolder("f", "Folder");
            Assert.Equal(new[] { Ann, Bob, Cid }, tv.GetEntities<Person>());
            tv.RemoveEntity(Bob);
            tv.RemoveFolder("f");
            Assert.Equal(new[] { "ANN", "CID" }, tv.Nodes.Cast<TreeNode>().Select(tno => tno.Text));
        }

        [Fact]
        public void TreeViewSelectsTheClickedEntityWhileAFolderIsSelected()
        {
            // The folder is selected first, so the click has to move the selection onto the
            // entity.
            var tv = Hosted(new ClickableTreeView());
            tv.PrepareForEntities<Person>(funcGetKey: p => p.Name);
            tv.SelectedNode = tv.AddFolder("f", "Folder");
            var tnoAnn = tv.AddEntity(Ann);

            // Two pixels inside the node's bounds lands on Ann's text.
            tv.Click(new System.Drawing.Point(tnoAnn.Bounds.X + 2, tnoAnn.Bounds.Y + 2));

            Assert.Same(Ann, tv.GetSelectedEntity<Person>());
        }

        [Fact]
        public void TreeViewExpandsAndCollapsesByKeyAfterACancelledDoubleClick()
        {
            // Mode None stops a double-click from expanding or collapsing a node.
            var tv = Hosted(new ClickableTreeView { CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None });
            tv.PrepareForEntities<Person>(funcGetKey: p => p.Name);
            var tnoFolder = tv.AddFolder("f", "Folder");
            var tnoAnn = tv.AddEntity(Ann, tnoFolder);
            tv.AddEntity(Bob, tnoAnn);
            tnoFolder.Expand();
            tv.SelectedNode = tnoAnn;
            var pt = new System.Drawing.Point(tnoAnn.Bounds.X + 2, tnoAnn.Bounds.Y + 2);

            // The double-click's own expand follows its mouse down, and mode None cancels it.
            tv.Click(pt, 2);
            tnoAnn.Expand();
            Assert.False(tnoAnn.IsExpanded);
            // Keys still work after the cancelled double-click: Right expands Ann.
            tv.Press(Keys.Right);
            Assert.True(tnoAnn.IsExpanded);

            tv.Click(pt, 2);
            // The collapse that follows the second double-click is cancelled in the same way.
            tnoAnn.Collapse();
            Assert.True(tnoAnn.IsExpanded);
            // Up moves to the folder, and Left collapses it.
            tv.Press(Keys.Up);
            Assert.Same(tnoFolder, tv.SelectedNode);
            tv.Press(Keys.Left);
            Assert.False(tnoFolder.IsExpanded);
        }

        /// <summary>
        /// Page content keyed by strKey, with the title "Page " plus the key.
        /// </summary>
        private static BetterTabPageContent Page(string strKey)
        {
            var tapc = new BetterTabPageContent();
            tapc.SetUp(strKey, "Page " + strKey);
            return tapc;
        }

        [Fact]
        public void TabControlActivatesPagesAndClosingGoesBackToTheLastUsedOne()
        {
            var tab = Hosted(new BetterTabControl());
            var actives = new System.Collections.Generic.List<string?>();
            // Each added page becomes active and raises the event, and so does the explicit switch
            // back to a.
            tab.ActivePageChanged += (s, e) => actives.Add(e.TabPageContent?.Key);
            tab.AddNewPage(Page("a"));
            tab.AddNewPage(Page("b"));
            tab.AddNewPage(Page("c"));
            tab.SetActivePage("a");
            Assert.Equal(new[] { "a", "b", "c", "a" }, actives);

            // The close request for c is cancelled, so c stays and PageClosed is not raised.
            tab.PageCloseRequested += (s, e) => e.Cancel = e.TabPageContent.Key == "c";
            string? strClosed = null;
            tab.PageClosed += (s, e) => strClosed = e.TabPageContent.Key;
            tab.RemovePage("c");
            Assert.Null(strClosed);
            Assert.Equal(3, tab.Pages.Count);

            // Use order is a, b, c, a; closing the active a returns to c, the page used before it,
            // rather than b.
            tab.Pages["a"].Remove();
            Assert.Equal("a", strClosed);
            Assert.Equal("c", tab.ActivePage!.Key);
            Assert.Equal("Page c", tab.ActivePage.Page.Text);
            // A removed key can no longer be activated.
            Assert.Throws<ArgumentOutOfRangeException>(() => tab.SetActivePage("a"));
        }

        [Fact]
        public void TabControlSplitsWhenAPageSwitchesPanelAndJoinsThemBack()
        {
            var tab = Hosted(new BetterTabControl { Width = 400, Height = 300 });
            tab.AddNewPage(Page("a"));
            tab.AddNewPage(Page("b"));
            string? strSwitched = null;
            tab.PagePanelSwitched += (s, e) => strSwitched = e.TabPageContent.Key;

            // Moving b to the other panel splits the control, puts b in the second panel, keeps it
            // active and raises PagePanelSwitched.
            tab.Pages["b"].SwitchPanel();
            Assert.True(tab.IsSplit);
            Assert.Equal("b", strSwitched);
            Assert.Equal(BetterTabControl.Panel.Second, tab.Pages["b"].Panel);
            Assert.Equal("b", tab.ActivePage!.Key);

            // Unsplitting returns every page to the first panel.
            tab.IsSplit = false;
            Assert.All(tab.Pages.Values, tapc => Assert.Equal(BetterTabControl.Panel.First, tapc.Panel));

            // Switching a splits the control again; once both pages are removed, no page is
            // active.
            tab.Pages["a"].SwitchPanel();
            tab.Pages["a"].Remove();
            tab.Pages["b"].Remove();
            Assert.Null(tab.ActivePage);
        }

        [Fact]
        public void EnumComboBoxReturnsTheChosenValueOrNoneAndHoldsWhenReadOnly()
        {
            // With UseNone, the none text comes first and the values follow in declaration order
            // with their display texts; the none item reads as null.
            var ecb = Hosted(new EnumComboBox { UseNone = true, NoneText = "(any)" });
            ecb.SetUp(typeof(Shade), e => "Shade " + e);
            Assert.Equal(new object[] { "(any)", "Shade Light", "Shade Mid", "Shade Dark" }, ecb.Items.Cast<object>());
            Assert.Null(ecb.SelectedEnumItem);

            ecb.SelectedEnumItem = Shade.Dark;
            Assert.Equal("Shade Dark", ecb.Text);
            // Index 2 is Mid, because index 0 is the none item.
            ecb.SelectedIndex = 2;
            Assert.Equal(Shade.Mid, ecb.SelectedEnumItem);
            Assert.True(ecb.ValidateEnumComboBox("shade", false));

            // While read-only, an index change leaves Mid selected, yet setting SelectedEnumItem
            // to null still takes effect.
            ecb.ReadOnly = true;
            ecb.SelectedIndex = 1;
            Assert.Equal(Shade.Mid, ecb.SelectedEnumItem);
            ecb.SelectedEnumItem = null;
            Assert.Equal("(any)", ecb.Text);
            // With the none item chosen, validation fails and shows a message.
            Assert.False(ClosingMessage(() => ecb.ValidateEnumComboBox("shade", false)));
        }

        [Fact]
        public void SortedComboBoxesKeepTheNoneItemFirst()
        {
            // Sorting orders the entity texts only; the none item stays first.
            var ecb = Hosted(new EntityComboBox { UseNone = true, NoneText = "nobody", Sorted = true });
            ecb.SetUp(new[] { Cid, Ann }, p => p.Name);
            Assert.Equal(new object[] { "nobody", "Ann", "Cid" }, ecb.Items.Cast<object>());
            Assert.Null(ecb.SelectedEntity);
            ecb.SelectedIndex = 1;
            Assert.Same(Ann, ecb.SelectedEntity);

            var enmcb = Hosted(new EnumComboBox { UseNone = true, NoneText = "None", Sorted = true });
            enmcb.SetUp(typeof(Shade), e => e.ToString());
            // The enum texts sort alphabetically after the none item, so index 1 is Dark.
            Assert.Equal(new object[] { "None", "Dark", "Light", "Mid" }, enmcb.Items.Cast<object>());
            enmcb.SelectedIndex = 1;
            Assert.Equal(Shade.Dark, enmcb.SelectedEnumItem);
        }

        [Fact]
        public void EntityComboBoxNavOffersNavigationOnlyForASelectedEntity()
        {
            // The navigation button stays off while nothing is selected.
            var ecbn = Hosted(new EntityComboBoxNav { UseNone = true });
            ecbn.SetUp(new[] { Ann, Bob }, p => p.Name);
            object? sender = null;
            int iNav = 0;
            ecbn.SelectedIndexChanged += (s, e) => sender = s;
            ecbn.NavRequested += (s, e) => iNav++;
            var tsbuNav = ((ToolStrip)Find(ecbn, "tsMain")).Items["tsbuNav"];
            Assert.False(tsbuNav.Enabled);

            // Setting Bob in code raises SelectedIndexChanged with the combo box itself as sender,
            // enables the button with a tooltip naming Bob, and a click raises NavRequested once.
            ecbn.SelectedEntity = Bob;
            Assert.Same(ecbn, sender);
            Assert.Equal("Bob", ecbn.SelectedEntityText);
            Assert.True(tsbuNav.Enabled);
            Assert.Equal("Go to Bob", tsbuNav.ToolTipText);
            tsbuNav.PerformClick();
            Assert.Equal(1, iNav);

            // Clearing the selection turns the button off again.
            ecbn.SelectedEntity = null;
            Assert.Null(ecbn.SelectedEntity);
            Assert.False(tsbuNav.Enabled);
        }

        [Fact]
        public void DisplayNavEnablesNavigationByItsModeAndRaisesNavRequested()
        {
            // In the default mode the button is enabled only while there is text.
            var dn = Hosted(new DisplayNav());
            int iNav = 0;
            dn.NavRequested += (s, e) => iNav++;
            var tsbuNav = ((ToolStrip)Find(dn, "tsMain")).Items["tsbuNav"];
            Assert.False(tsbuNav.Enabled);

            // Any text enables the button, and a click raises NavRequested.
            dn.Text = "Ann";
            Assert.True(tsbuNav.Enabled);
            tsbuNav.PerformClick();
            Assert.Equal(1, iNav);

            // Disable turns the button off whatever the text, and Enable turns it on even with
            // empty text.
            dn.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Disable;
            Assert.False(tsbuNav.Enabled);
            dn.Text = "";
            dn.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Enable;
            Assert.True(tsbuNav.Enabled);
        }

        [Fact]
        public void ByteListEditorReadsTypedBytesInEachMode()
        {
            var ble = Hosted(new ByteListEditor());
            int iChanged = 0;
            ble.ValueChanged += (s, e) => iChanged++;
            var tx = (TextBox)Find(ble, "txTextBox");

            // In the default hexadecimal mode every two digits make one byte, so "41a2" gives 0x41
            // and 0xA2.
            tx.Text = "41a2";
            Assert.True(iChanged > 0);
            Assert.Equal(new byte[] { 0x41, 0xA2 }, ble.BytesValue.ToArray());
            // Changing the mode rewrites the same two bytes in the new form: "QaI=" in Base64.
            ble.Mode = ByteListEditor.ModeOptions.Base64;
            Assert.Equal("QaI=", tx.Text);

            // In Unicode text mode "A" is stored as the two bytes 0x41 0x00, which are "QQA=" in
            // Base64 and "4100" in hex.
            ble.Mode = ByteListEditor.ModeOptions.UnicodeText;
            tx.Text = "A";
            Assert.Equal("QQA=", ble.Base64Value);
            ble.Mode = ByteListEditor.ModeOptions.Hexadecimal;
            Assert.Equal("4100", tx.Text);

            // An odd digit count and a non-hex digit both leave the text not well formed.
            tx.Text = "410";
            Assert.False(ble.IsWellFormed);
            tx.Text = "4G";
            Assert.False(ble.IsWellFormed);
            ble.Clear();
            Assert.Empty(ble.BytesValue.ToArray());
        }

        [Fact]
        public void ByteListEditorKeepsAnOddByteCountWhenUnicodeTextIsChosen()
        {
            // Three bytes do not make whole two-byte characters; switching to Unicode text still
            // leaves all three bytes as they were.
            var ble = Hosted(new ByteListEditor());
            ble.BytesValue = ByteList.FromBytes(0x41, 0x00, 0x42);
            ble.Mode = ByteListEditor.ModeOptions.UnicodeText;
            Assert.Equal(new byte[] { 0x41, 0x00, 0x42 }, ble.BytesValue.ToArray());
        }

        [Fact]
        public void FuzzyBoxesParseTheirTextAndValidate()
        {
            // The displayed text parses back to the same year and month.
            var fdtx = Hosted(new FuzzyDateTimeBox());
            fdtx.Value = FuzzyDateTime.FromYearMonth(1950, 3);
            Assert.Equal(FuzzyDateTime.FromYearMonth(1950, 3), FuzzyDateTime.FromDisplayable(fdtx.Text));
            // A typed year alone becomes a year-only value.
            fdtx.Text = "1945";
            Assert.Equal(FuzzyDateTime.FromYear(1945), fdtx.Value);
            Assert.True(fdtx.ValidateFuzzyDateTimeBox("origin date", false));
            // Empty text passes when the second argument is true; for the time-span box below it
            // fails with false.
            fdtx.Text = "";
            Assert.True(fdtx.ValidateFuzzyDateTimeBox("origin date", true));
            // Unreadable text is not well formed, reads as an empty value, and fails validation
            // even where empty text would pass.
            fdtx.Text = "soon";
            Assert.False(fdtx.IsWellFormed);
            Assert.True(fdtx.Value.IsEmpty);
            Assert.False(ClosingMessage(() => fdtx.ValidateFuzzyDateTimeBox("origin date", true)));

            var ftsx = Hosted(new FuzzyTimeSpanBox());
            ftsx.Value = FuzzyTimeSpan.FromYears(3);
            Assert.Equal(FuzzyTimeSpan.FromYears(3), FuzzyTimeSpan.FromDisplayable(ftsx.Text));
            Assert.True(ftsx.ValidateFuzzyTimeSpanBox("duration", false));
            ftsx.Text = "";
            Assert.False(ClosingMessage(() => ftsx.ValidateFuzzyTimeSpanBox("duration", false)));
        }

        [Fact]
        public void UrlTextBoxComposesTheUrlWithItsPrefixAndValidates()
        {
            // The inner box holds the text after the prefix, and Url joins the two.
            var utx = Hosted(new UrlTextBox { Prefix = "https://" });
            int iChanged = 0;
            utx.TextChanged += (s, e) => iChanged++;
            ((TextBox)Find(utx, "txMain")).Text = "example.org/a";
            Assert.True(iChanged > 0);
            Assert.Equal(new Uri("https://example.org/a"), utx.Url);
            // The 21-character URL passes with 1 and 100 but fails with the narrower 1 and 5.
            Assert.True(utx.ValidateUrlTextBox("home page", 1, 100));
            Assert.False(ClosingMessage(() => utx.ValidateUrlTextBox("home page", 1, 5)));

            // A URL with another scheme is shown whole in Text.
            utx.Url = new Uri("http://b.net/x");
            Assert.Equal("http://b.net/x", utx.Text);
            // Text with a space gives no URL, is not well formed, and fails even with the widest
            // bounds.
            utx.Text = "a b";
            Assert.Null(utx.Url);
            Assert.False(utx.IsWellFormed);
            Assert.False(ClosingMessage(() => utx.ValidateUrlTextBox("home page", 0, int.MaxValue)));
        }

        [Fact]
        public void SearchBoxAsksForSearchesWhileTypingAndShowsTheResult()
        {
            // While typing, each text change asks the handler, whose Match decides the state.
            var sb = Hosted(new SearchBox { SearchWhileTyping = true });
            sb.SearchRequested += (s, e) => e.Match = sb.Text == "Ann";
            int iEmpty = 0;
            sb.TextEmpty += (s, e) => iEmpty++;

            sb.Text = "Ann";
            Assert.Equal(SearchBox.StateOptions.Match, sb.State);
            sb.Text = "Zed";
            Assert.Equal(SearchBox.StateOptions.NoMatch, sb.State);
            // Empty text gives the neutral state and raises TextEmpty exactly once.
            sb.Text = "";
            Assert.Equal(SearchBox.StateOptions.Neutral, sb.State);
            Assert.Equal(1, iEmpty);
        }

        [Fact]
        public void TriValueEditorCyclesOnClickUnlessValidatingCancels()
        {
            var tve = Hosted(new TriValueEditor());
            var pic = Find(tve, "picMain");
            // OnMouseUp is protected, so it is called through reflection on the inner picture box
            // to stand for a click.
            var onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)!;
            void ClickPicture() => onMouseUp.Invoke(pic, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            int iChanged = 0;
            tve.ValueChanged += (s, e) => iChanged++;

            // From the starting value, clicks move to true and then to false, each raising
            // ValueChanged.
            ClickPicture();
            Assert.True(tve.Value.IsTrue);
            ClickPicture();
            Assert.True(tve.Value.IsFalse);
            Assert.Equal(2, iChanged);

            // A Validating handler that cancels blocks the next change, so the value stays false.
            tve.Validating += (s, e) => e.Cancel = true;
            ClickPicture();
            Assert.True(tve.Value.IsFalse);
        }

        [Fact]
        public void FileNameBoxesKeepTheDirectoryOfTypedNamesAndValidateExistence()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "p007_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            string strFile = Path.Combine(strDir, "a.txt");
            File.WriteAllText(strFile, "a");

            // With the text editable, a typed bare name is placed in the directory of the previous
            // file name.
            var oftx = Hosted(new OpenFileNameTextBox { TextReadOnly = false });
            oftx.FileName = strFile;
            Assert.True(oftx.ValidateFileNameTextBox("input", true));
            ((TextBox)Find(oftx, "txMain")).Text = "b.txt";
            Assert.Equal(Path.Combine(strDir, "b.txt"), oftx.FileName);
            // b.txt does not exist, so this validation fails.
            Assert.False(ClosingMessage(() => oftx.ValidateFileNameTextBox("input", true)));

            var sftx = Hosted(new SaveFileNameTextBox { ShowPath = false });
            // ShowPath false shows the file's name without its folder.
            sftx.FileName = strFile;
            Assert.Equal("a.txt", Find(sftx, "txMain").Text);
            Assert.False(ClosingMessage(() => sftx.ValidateFileNameTextBox("output", true)));
            // The save box gives the opposite results: the existing a.txt failed, and the new
            // c.txt passes.
            sftx.File = new FileInfo(Path.Combine(strDir, "c.txt"));
            Assert.True(sftx.ValidateFileNameTextBox("output", true));

            // Exists follows the mode: the path exists as a directory but not as a file.
            var pbx = Hosted(new PathBoxExplore { Mode = PathBoxMode.Directory, Text = strDir });
            Assert.True(pbx.Exists);
            pbx.Mode = PathBoxMode.File;
            Assert.False(pbx.Exists);
            Directory.Delete(strDir, true);
        }
    }
}
