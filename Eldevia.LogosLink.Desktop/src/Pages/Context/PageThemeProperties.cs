/*
 * Edits one theme: its parent, name and description, plus tabbed lists of its sub-themes,
 * positions and root agents. The constructor wires the events of the picker and the lists and
 * loads the image list once. SetUp then points the parent picker and the three list editors at the
 * given theme and adds their columns before the base set-up. ShowData copies the theme's values
 * into the fields and makes each list reload. Field edits go through UiUtils.SetProperty at
 * different update levels. The lists' add callbacks create new elements under this theme through
 * the context window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.Context
{
    /// <summary>
    /// Property page for one Theme. Each field is saved when it validates, not through a separate
    /// save step.
    /// </summary>
    internal class PageThemeProperties : PageContextElementProperties
    {
        /// <summary>
        /// Wraps imglsMain for loading and DPI scaling, while the three list editors draw from
        /// imglsMain itself.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        private IContainer components;
        private Label label4;
        private TextBox txName;
        private Label label3;
        private TextBox txDescription;
        private Label label5;
        /// <summary>
        /// The picker's choices are set for each theme in SetUp, and its navigation requests are
        /// forwarded in the constructor.
        /// </summary>
        private ElementPickerNav epknParentTheme;
        /// <summary>
        /// Pages are added as Positions, Agents, Sub-Themes, so Positions is the tab shown first.
        /// </summary>
        private TabControl tabRelated;
        private TabPage tapSubThemes;
        private TabPage tapPositions;
        private TabPage tapAgents;
        private OwnedElementListEditorAND eledSubThemes;
        private OwnedElementListEditorAND eledPositions;
        private OwnedElementListEditorAND eledAgents;
        private ImageList imglsMain;

        /// <summary>
        /// Event handlers and the image list are set up here, once per page object, and not in
        /// SetUp.
        /// </summary>
        public PageThemeProperties()
        {
            InitializeComponent();

            FocusOnShown = txName;

            // Navigation from the picker and the three lists all passes this page's Panel.
            epknParentTheme.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

            eledSubThemes.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

            // List changes pass on the list's own update level and do not use a fixed one.
            eledSubThemes.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            eledPositions.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

            eledPositions.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            eledAgents.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

            eledAgents.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            // Create and load the image lists.
            m_bimglsMain = new BetterImageList(imglsMain, null);
            // This wraps imglsMain, so it must come after InitializeComponent has created that
            // list.
            UiUtils.LoadImageList_Context(m_bimglsMain);

            // Set up the text colours when loading.
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// Theme is set first because the list sources and the parent filter read the Theme
        /// property, not th. The parent choices leave out this theme and its descendants, so no
        /// theme can become its own ancestor.
        /// </summary>
        internal void SetUp(LoadedContext lcx, Theme th)
        {
            // Update the reference to the theme displayed.
            Theme = th;

            // Set up the editing fields.
            epknParentTheme.ItemPicker.SetUp(lcx,
                true,
                lcx.Context.Themes.Where(thFilter => thFilter != Theme && !thFilter.IsDescendantOf(Theme)));

            // Each list gets a getter, not a collection, so it reads the theme's current children
            // whenever it shows data. The add callback and RaiseDeleteElementsRequested handle its
            // add and delete requests.
            eledSubThemes.SetUp(lcx,
                () => Theme.SubThemes,
                AddNewSubTheme,
                RaiseDeleteElementsRequested);
            eledSubThemes.AddColumn<Theme>("Key", UiUtils.ColumnWidth_Key,
                thSub => thSub.Key,
                thSub => thSub.Id);
            eledSubThemes.AddColumn<Theme>("Identifier", UiUtils.ColumnWidth_Identifier,
                thSub => thSub.Identifier);
            eledSubThemes.AddColumn<Theme>("Name", UiUtils.ColumnWidth_Name,
                thSub => thSub.Name,
                null,
                true);

            eledPositions.SetUp(lcx,
                () => Theme.Positions,
                AddNewPosition,
                RaiseDeleteElementsRequested);
            eledPositions.AddColumn<Position>("Key", UiUtils.ColumnWidth_Key,
                po => po.Key,
                po => po.Id);
            eledPositions.AddColumn<Position>("Identifier", UiUtils.ColumnWidth_Identifier,
                po => po.Identifier);
            // Statement uses a fixed width of 150 and not one of the UiUtils column widths.
            eledPositions.AddColumn<Position>("Statement", 150,
                po => po.Statement,
                null,
                true);

            // Only the theme's root agents are listed and added here.
            eledAgents.SetUp(lcx,
                () => Theme.RootAgents,
                AddNewAgent,
                RaiseDeleteElementsRequested);
            eledAgents.AddColumn<Agent>("Key", UiUtils.ColumnWidth_Key,
                ag => ag.Key,
                ag => ag.Id);
            eledAgents.AddColumn<Agent>("Identifier", UiUtils.ColumnWidth_Identifier,
                ag => ag.Identifier);
            eledAgents.AddColumn<Agent>("Name", UiUtils.ColumnWidth_Name,
                ag => ag.Name,
                null,
                true);

            // The base set-up runs last, after the picker and the lists are ready.
            base.SetUp(lcx, th);
        }

        internal Theme Theme { get; private set; }

        protected internal override ContextElement ContextElement => Theme;

        /// <summary>
        /// The image list is scaled here because the base implementation does not scale it.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            // Perform base implementation.
            base.ProcessDpiScaling(dpisc);

            // Scale any non-standard images.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// Only txName gets the principal text colour, both here and in the constructor. The
        /// description box is not given it.
        /// </summary>
        protected internal override void RefreshSettings()
        {
            // Perform base implementation.
            base.RefreshSettings();

            // Refresh the text colours.
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// The page's own fields are filled before the base implementation runs.
        /// </summary>
        protected internal override void ShowData()
        {
            epknParentTheme.SelectedElement = Theme.ParentTheme;
            txName.Text = Theme.Name;
            txDescription.Text = Theme.Description;
            // The lists reload through their getters, so sub-themes, positions and agents added or
            // deleted since the last showing appear.
            eledSubThemes.ShowData();
            eledPositions.ShowData();
            eledAgents.ShowData();
            // Perform base implementation.
            base.ShowData();
        }

        /// <summary>
        /// Each add callback hands this theme to the context window's insert command. It passes the
        /// result, which may be null, back to the list editor.
        /// </summary>
        private Theme? AddNewSubTheme() => m_lcx.ContextWindow.DoInsertNewTheme(Theme);

        private Position? AddNewPosition() => m_lcx.ContextWindow.DoInsertNewPosition(Theme);

        private Agent? AddNewAgent() => m_lcx.ContextWindow.DoInsertNewAgent(Theme, null);

        private void epknParentTheme_Validating(
            object sender,
            CancelEventArgs e)
        {
            // A rejected value sets e.Cancel, which keeps focus in the picker. A new parent
            // changes where the theme sits in the tree, so the change is raised at the All
            // level.
            e.Cancel = !UiUtils.SetProperty(Theme,
                nameof(Theme.ParentTheme),
                epknParentTheme.SelectedElement,
                "Parent",
                epknParentTheme,
                m_lcx,
                RaiseElementChanged,
                ElementChangeEventArgs.ChangeUpdateLevel.All);
        }

        /// <summary>
        /// Renaming only raises an Element-level change, since the theme keeps its place among its
        /// parent's children.
        /// </summary>
        private void txName_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Theme,
            nameof(Theme.Name),
            txName.Text,
            "Name",
            txName,
            m_lcx,
            RaiseElementChanged,
            ElementChangeEventArgs.ChangeUpdateLevel.Element);

        /// <summary>
        /// No change callback is passed here, so editing the description raises no ElementChanged
        /// event.
        /// </summary>
        private void txDescription_Validating(object sender, CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Theme,
            nameof(Theme.Description),
            txDescription.Text,
            "Description",
            txDescription,
            m_lcx);

        /// <summary>
        /// imglsMain was created with components as its container, so disposing components also
        /// disposes that image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab pages are added in the order Positions, Agents, Sub-Themes, so their TabIndex
        /// values 0 to 2 do not decide their order. Field TabIndex values 6 to 12 pair each label
        /// with the control after it, and tabRelated comes last.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            label4 = new Label();
            txName = new TextBox();
            label3 = new Label();
            txDescription = new TextBox();
            label5 = new Label();
            epknParentTheme = new ElementPickerNav();
            tabRelated = new TabControl();
            tapSubThemes = new TabPage();
            eledSubThemes = new OwnedElementListEditorAND();
            imglsMain = new ImageList(components);
            tapPositions = new TabPage();
            eledPositions = new OwnedElementListEditorAND();
            tapAgents = new TabPage();
            eledAgents = new OwnedElementListEditorAND();
            tabRelated.SuspendLayout();
            tapSubThemes.SuspendLayout();
            tapPositions.SuspendLayout();
            tapAgents.SuspendLayout();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 89);
            label4.Name = "label4";
            label4.Size = new Size(81, 15);
            label4.TabIndex = 6;
            label4.Text = "&Parent theme:";
            // 
            // txName
            // 
            txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txName.Location = new Point(100, 115);
            txName.Name = "txName";
            txName.Size = new Size(921, 23);
            txName.TabIndex = 9;
            txName.Validating += txName_Validating;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 118);
            label3.Name = "label3";
            label3.Size = new Size(42, 15);
            label3.TabIndex = 8;
            label3.Text = "&Name:";
            // 
            // txDescription
            // 
            txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txDescription.Location = new Point(100, 144);
            txDescription.Multiline = true;
            txDescription.Name = "txDescription";
            txDescription.ScrollBars = ScrollBars.Vertical;
            txDescription.Size = new Size(921, 69);
            txDescription.TabIndex = 11;
            txDescription.Validating += txDescription_Validating;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 147);
            label5.Name = "label5";
            label5.Size = new Size(70, 15);
            label5.TabIndex = 10;
            label5.Text = "&Description:";
            // 
            // epknParentTheme
            // 
            epknParentTheme.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            epknParentTheme.Location = new Point(100, 86);
            epknParentTheme.Name = "epknParentTheme";
            epknParentTheme.Size = new Size(921, 23);
            epknParentTheme.TabIndex = 7;
            epknParentTheme.Validating += epknParentTheme_Validating;
            // 
            // tabRelated
            // 
            tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabRelated.Controls.Add(tapPositions);
            tabRelated.Controls.Add(tapAgents);
            tabRelated.Controls.Add(tapSubThemes);
            tabRelated.Location = new Point(3, 229);
            tabRelated.Name = "tabRelated";
            tabRelated.SelectedIndex = 0;
            tabRelated.Size = new Size(1018, 536);
            tabRelated.TabIndex = 12;
            // 
            // tapSubThemes
            // 
            tapSubThemes.Controls.Add(eledSubThemes);
            tapSubThemes.Location = new Point(4, 24);
            tapSubThemes.Name = "tapSubThemes";
            tapSubThemes.Padding = new Padding(3);
            tapSubThemes.Size = new Size(1010, 508);
            tapSubThemes.TabIndex = 0;
            tapSubThemes.Text = "Sub-Themes";
            tapSubThemes.UseVisualStyleBackColor = true;
            // 
            // eledSubThemes
            // 
            eledSubThemes.AutoWidthColumn = null;
            eledSubThemes.Dock = DockStyle.Fill;
            eledSubThemes.ImageList = imglsMain;
            eledSubThemes.Location = new Point(3, 3);
            eledSubThemes.Name = "eledSubThemes";
            eledSubThemes.Size = new Size(1004, 502);
            eledSubThemes.TabIndex = 0;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(eledPositions);
            tapPositions.Location = new Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new Padding(3);
            tapPositions.Size = new Size(1010, 508);
            tapPositions.TabIndex = 1;
            tapPositions.Text = "Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // eledPositions
            // 
            eledPositions.AutoWidthColumn = null;
            eledPositions.Dock = DockStyle.Fill;
            eledPositions.ImageList = imglsMain;
            eledPositions.Location = new Point(3, 3);
            eledPositions.Name = "eledPositions";
            eledPositions.Size = new Size(1004, 502);
            eledPositions.TabIndex = 0;
            // 
            // tapAgents
            // 
            tapAgents.Controls.Add(eledAgents);
            tapAgents.Location = new Point(4, 24);
            tapAgents.Name = "tapAgents";
            tapAgents.Padding = new Padding(3);
            tapAgents.Size = new Size(1010, 508);
            tapAgents.TabIndex = 2;
            tapAgents.Text = "Agents";
            tapAgents.UseVisualStyleBackColor = true;
            // 
            // eledAgents
            // 
            eledAgents.AutoWidthColumn = null;
            eledAgents.Dock = DockStyle.Fill;
            eledAgents.ImageList = imglsMain;
            eledAgents.Location = new Point(3, 3);
            eledAgents.Name = "eledAgents";
            eledAgents.Size = new Size(1004, 502);
            eledAgents.TabIndex = 0;
            // 
            // PageThemeProperties
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabRelated);
            Controls.Add(epknParentTheme);
            Controls.Add(label5);
            Controls.Add(txDescription);
            Controls.Add(txName);
            Controls.Add(label3);
            Controls.Add(label4);
            Name = "PageThemeProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(txName, 0);
            Controls.SetChildIndex(txDescription, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(epknParentTheme, 0);
            Controls.SetChildIndex(tabRelated, 0);
            tabRelated.ResumeLayout(false);
            tapSubThemes.ResumeLayout(false);
            tapPositions.ResumeLayout(false);
            tapAgents.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
