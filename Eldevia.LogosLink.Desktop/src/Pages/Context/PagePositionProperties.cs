/*
 * Edits one Position in a properties page. SetUp stores the position, configures the owner theme
 * picker, the three enum combos, the columns of both related-position lists and the adherence
 * editor, and then hands over to the base set-up. ShowData copies the position's values into the
 * controls and refills both lists. Each Validating handler writes one control's value back through
 * UiUtils.SetProperty and keeps focus on the control when the write is refused. The toolbar
 * handlers add or remove incompatible positions, or raise navigation requests. ShowData and the
 * Resisting column getter both read Position, so SetUp must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Dialogs;

namespace Eldevia.LogosLink.Desktop.Pages.Context;

/// <summary>
/// The loaded context m_lcx and the hooks RaiseElementChanged, RaiseNavRequested and Panel are
/// inherited and are used throughout this page.
/// </summary>
internal class PagePositionProperties : PageContextElementProperties
{
    /// <summary>
    /// Created only in the constructor; ProcessDpiScaling rescales it after the base page has
    /// scaled itself.
    /// </summary>
    private readonly BetterImageList m_bimglsMain;

    public PagePositionProperties()
    {
        InitializeComponent();

        // These run after InitializeComponent, so they override the widths set in the designer
        // code.
        chIncompatibleKey.Width = UiUtils.ColumnWidth_Key;
        chIncompatibleIdentifier.Width = UiUtils.ColumnWidth_Identifier;
        // The Resisting column gets a fixed 75, which matches its designer width.
        chIncompatibleResisting.Width = 75;

        chAcquiescingKey.Width = UiUtils.ColumnWidth_Key;
        chAcquiescingIdentifier.Width = UiUtils.ColumnWidth_Identifier;

        FocusOnShown = txStatement;

        // Navigating from the owner theme picker keeps the panel this page belongs to.
        epknOwnerTheme.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

        // The wrapper is kept so that DPI scaling can rescale the same images the lists and
        // adherence editor use.
        m_bimglsMain = new BetterImageList(imglsMain);
        // Filled once here, before SetUp, so the list rows and the adherence editor can show
        // context images as soon as data arrives.
        UiUtils.LoadImageList_Context(m_bimglsMain);

        // Applied at construction; RefreshSettings applies it again later.
        UiUtils.SetPrincipalTextColour(txStatement);
    }

    /// <summary>
    /// Call this once per page, before ShowData. The position's Owner must be set, because its
    /// Themes are read right away.
    /// </summary>
    internal void SetUp(LoadedContext lcx, Position po)
    {
        // Assigned before anything else, so that ContextElement already returns this position when
        // the base set-up runs.
        Position = po;

        // The owner theme can only be picked from the themes of this position's owner.
        epknOwnerTheme.ItemPicker.SetUp(lcx, false, po.Owner.Themes);

        // The combos get their enum item lists here, before ShowData selects the position's
        // current values in them.
        ecbMode.SetUp(BetterEnums.PositionModeEnum);
        ecbPrevalence.SetUp(BetterEnums.PositionPrevalenceEnum);
        ecbAcceptability.SetUp(BetterEnums.PositionAcceptabilityEnum);

        // Rows in both lists are keyed by Key and also carry the runtime type name of their
        // position.
        lvIncompatiblePositions.PrepareForEntities<Position>(poIncompatible => poIncompatible.Key, poIncompatible => poIncompatible.GetType().Name);
        // Besides Key, this column is given the position's Id as a second value.
        lvIncompatiblePositions.SetColumnDetails<Position>(chIncompatibleKey, poIncompatible => poIncompatible.Key, poIncompatible => poIncompatible.Id);
        lvIncompatiblePositions.SetColumnDetails<Position>(chIncompatibleIdentifier, poIncompatible => poIncompatible.Identifier);
        lvIncompatiblePositions.SetColumnDetails<Position>(chIncompatibleStatement, poIncompatible => poIncompatible.Statement, null, true, true);
        // Resisting is judged against this page's position, not the row's: a row reads true when
        // this position resists it. The list must be redrawn whenever that set changes.
        lvIncompatiblePositions.SetColumnDetails<Position>(chIncompatibleResisting, poIncompatible => DataConversion.BoolToText(Position.ResistingDomineeringPositions.Contains(poIncompatible), true));

        // Same set-up as the incompatible list, minus the Resisting column.
        lvSignificantlyAcquiescingToDomineeringPositions.PrepareForEntities<Position>(poAcquiescing => poAcquiescing.Key, poAcquiescing => poAcquiescing.GetType().Name);
        lvSignificantlyAcquiescingToDomineeringPositions.SetColumnDetails<Position>(chAcquiescingKey, poAcquiescing => poAcquiescing.Key, poAcquiescing => poAcquiescing.Id);
        lvSignificantlyAcquiescingToDomineeringPositions.SetColumnDetails<Position>(chAcquiescingIdentifier, poAcquiescing => poAcquiescing.Identifier);
        lvSignificantlyAcquiescingToDomineeringPositions.SetColumnDetails<Position>(chAcquiescingStatement, poAcquiescing => poAcquiescing.Statement, null, true, true);

        // The delegate is read on demand, so the editor always sees the position's current
        // adherences rather than a snapshot.
        adledAdherences.SetUp(lcx, po.OwnerTheme, null, po, () => po.Adherences);

        // Called last, so the base set-up runs with every control of this page already configured.
        base.SetUp(lcx, po);
    }

    /// <summary>
    /// Only SetUp assigns this. It stays null until then.
    /// </summary>
    internal Position Position { get; private set; }

    /// <summary>
    /// Gives the base page this page's position as its generic context element.
    /// </summary>
    protected internal override ContextElement ContextElement => Position;

    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);

        // The wrapper made in the constructor is scaled, not imglsMain directly.
        dpisc.ScaleImageList(m_bimglsMain);
    }

    protected internal override void RefreshSettings()
    {
        base.RefreshSettings();

        // Reapplied because changed settings may alter the principal text colour.
        UiUtils.SetPrincipalTextColour(txStatement);
    }

    /// <summary>
    /// The simple fields are loaded first, then both lists are rebuilt, then the base page shows
    /// its own data.
    /// </summary>
    protected internal override void ShowData()
    {
        epknOwnerTheme.SelectedElement = Position.OwnerTheme;

        txStatement.Text = Position.Statement;
        ecbMode.SelectedEnumItem = Position.Mode;
        ecbPrevalence.SelectedEnumItem = Position.Prevalence;
        ecbAcceptability.SelectedEnumItem = Position.Acceptability;
        txDescription.Text = Position.Description;
        // The tri-value editor takes the position's IsDomineering value as it is.
        tvedIsDomineering.Value = Position.IsDomineering;

        ShowData_Incompatible();
        ShowData_SignificantlyAcquiescingToDomineering();

        base.ShowData();
    }

    /// <summary>
    /// Rebuilt from Position.IncompatiblePositions each time, so the rows always match the model
    /// after an add or remove.
    /// </summary>
    private void ShowData_Incompatible()
    {
        // Clearing and refilling between BeginUpdate and EndUpdate avoids repainting after every
        // row.
        lvIncompatiblePositions.BeginUpdate();
        lvIncompatiblePositions.ClearEntities();
        lvIncompatiblePositions.AddEntities(Position.IncompatiblePositions);
        lvIncompatiblePositions.EndUpdate();
    }

    /// <summary>
    /// Filled from the position's SignificantlyAcquiescingToDomineeringPositions, which this page
    /// only reads.
    /// </summary>
    private void ShowData_SignificantlyAcquiescingToDomineering()
    {
        lvSignificantlyAcquiescingToDomineeringPositions.BeginUpdate();
        lvSignificantlyAcquiescingToDomineeringPositions.ClearEntities();
        lvSignificantlyAcquiescingToDomineeringPositions.AddEntities(Position.SignificantlyAcquiescingToDomineeringPositions);
        lvSignificantlyAcquiescingToDomineeringPositions.EndUpdate();
    }

    /// <summary>
    /// Recomputes button states from the current selections. The add button is not touched here, so
    /// it stays enabled whatever is selected.
    /// </summary>
    protected internal override void RefreshUI()
    {
        base.RefreshUI();

        var posIncompatible = GetSelectedIncompatiblePositions();
        var posAcquiescing = GetSelectedAcquiescingToDomineeringPositions();

        // Go-to and remove need at least one selected row; with no selection both stay disabled.
        tsbuGoToIncompatiblePositions.Enabled = posIncompatible.Any();
        tsbuRemoveIncompatiblePositions.Enabled = posIncompatible.Any();

        // This list has only a go-to button, because this page gives it no add or remove.
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.Enabled = posAcquiescing.Any();
    }

    /// <summary>
    /// Returns the Position objects behind the selected rows of the incompatible list.
    /// </summary>
    private IEnumerable<Position> GetSelectedIncompatiblePositions()
        => lvIncompatiblePositions.GetSelectedEntities<Position>();

    private IEnumerable<Position> GetSelectedAcquiescingToDomineeringPositions()
        => lvSignificantlyAcquiescingToDomineeringPositions.GetSelectedEntities<Position>();

    private void epknOwnerTheme_Validating(object sender, CancelEventArgs e)
    {
        // A false result cancels validation, so focus stays in the picker until a valid theme is
        // chosen. Moving the owner theme is reported at All level, and the statement at Element
        // level.
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.OwnerTheme), epknOwnerTheme.SelectedElement, nameof(Position.Owner), epknOwnerTheme, m_lcx, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.All);
    }

    private void txStatement_Validating(object sender, CancelEventArgs e)
    {
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.Statement), txStatement.Text, nameof(Position.Statement), txStatement, m_lcx, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
    }

    private void ecbMode_Validating(object sender, CancelEventArgs e)
    {
        // Mode, prevalence, acceptability, description and the domineering flag pass no change
        // callback and no update level, unlike the owner theme and the statement.
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.Mode), ecbMode.SelectedEnumItem, nameof(Position.Mode), ecbMode, m_lcx);
    }

    private void ecbPrevalence_Validating(object sender, CancelEventArgs e)
    {
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.Prevalence), ecbPrevalence.SelectedEnumItem, nameof(Position.Prevalence), ecbPrevalence, m_lcx);
    }

    private void ecbAcceptability_Validating(object sender, CancelEventArgs e)
    {
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.Acceptability), ecbAcceptability.SelectedEnumItem, nameof(Position.Acceptability), ecbAcceptability, m_lcx);
    }

    private void txDescription_Validating(object sender, CancelEventArgs e)
    {
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.Description), txDescription.Text, nameof(Position.Description), txDescription, m_lcx);
    }

    private void tvedIsDomineering_Validating(object sender, CancelEventArgs e)
    {
        // Whether this position is domineering feeds the related lists, so everything is
        // redisplayed, but only once the value has been accepted.
        e.Cancel = !UiUtils.SetProperty(Position, nameof(Position.IsDomineering), tvedIsDomineering.Value, "Is Domineering", tvedIsDomineering, m_lcx);
        if (!e.Cancel)
            ShowData();
    }

    /// <summary>
    /// Raises one navigation request for each selected row, all in this page's panel. With no
    /// selection it does nothing.
    /// </summary>
    private void tsbuGoToIncompatiblePositions_Click(object sender, EventArgs e)
        => GetSelectedIncompatiblePositions().ForEach(po => RaiseNavRequested(po, Panel));

    /// <summary>
    /// Picks one position from a dialog and adds it as incompatible with this one, then refreshes
    /// the page.
    /// </summary>
    private void tsbuAddIncompatiblePosition_Click(object sender, EventArgs e)
    {
        var dlg = new DlgPickItem();
        // Candidates come from the whole tree under the owner theme's root. Positions already
        // incompatible and this position itself are left out, so no duplicate or
        // self-incompatibility can be offered.
        dlg.SetUp("Add Incompatible Position",
            "Select the position to add as incompatible:", m_lcx,
            Position.OwnerTheme.RootAncestor.GetOwnOrDescendantPositions().Except(Position.IncompatiblePositions).Where(po => po != Position),
            false, null);

        // Cancelling the dialog leaves the model, the lists and the dirty flag as they were.
        if (dlg.ShowDialog() != DialogResult.OK)
            return;
        // After OK, Data_Item is expected to hold the chosen Position, which is why it is cast and
        // null-forgiven.
        var po = (Position)dlg.Data_Item!;
        try
        {
            // The model may reject the pair. It then throws, and the catch below reports the
            // error.
            Position.AddIncompatiblePosition(po);
        }
        catch (Exception x)
        {
            // The dialog's caption is reused as the error caption after it has closed.
            CommonDialogs.ShowDlgException(dlg.Text, $"Position '{UiUtils.PositionToDisplay(po, m_lcx.ContextWindow!.Options.ShowIdentifiers)}' could not be added as incompatible with this position.", x);
            // After a failed add the lists are not refreshed and the context is not marked dirty.
            return;
        }

        // Both lists are refreshed, as a new incompatibility can also change which positions
        // acquiesce to domineering ones. The context is marked dirty only when the add succeeds.
        ShowData_Incompatible();
        ShowData_SignificantlyAcquiescingToDomineering();
        RefreshUI();

        m_lcx.IsDirty = true;
    }

    /// <summary>
    /// Removes every selected incompatible position from the model, then refreshes both lists.
    /// </summary>
    private void tsbuRemoveIncompatiblePositions_Click(object sender, EventArgs e)
    {
        // The list view is refilled only after the loop, so the rows being enumerated here do not
        // change while positions are removed.
        var ie = GetSelectedIncompatiblePositions();
        try
        {
            // Items are removed one by one. If one throws, the ones removed before it stay
            // removed.
            ie.ForEach(Position.RemoveIncompatiblePosition);
        }
        catch (Exception x)
        {
            // The message is the same however many removals succeeded before the failure.
            CommonDialogs.ShowDlgException("Remove Incompatible Position", "The incompatible position could not be removed.", x);
            return;
        }

        // As with adding, both lists are refreshed and the context is marked dirty only on
        // success.
        ShowData_Incompatible();
        ShowData_SignificantlyAcquiescingToDomineering();
        RefreshUI();

        m_lcx.IsDirty = true;
    }

    /// <summary>
    /// Selecting or deselecting rows enables or disables the go-to and remove buttons.
    /// </summary>
    private void lvIncompatiblePositions_SelectedIndexChanged(object sender, EventArgs e)
        => RefreshUI();

    /// <summary>
    /// Double-click reuses the toolbar button, so both act on the same selection.
    /// </summary>
    private void lvIncompatiblePositions_DoubleClick(object sender, EventArgs e)
        => tsbuGoToIncompatiblePositions.PerformClick();

    /// <summary>
    /// Unlike incompatible positions, these always open in the first panel rather than this
    /// page's panel.
    /// </summary>
    private void tsbuGoToAcquiescingToDomineeringPosition_Click(object sender, EventArgs e)
        => GetSelectedAcquiescingToDomineeringPositions().ForEach(po => RaiseNavRequested(po, BetterTabControl.Panel.First));

    /// <summary>
    /// Keeps the go-to button's state in step with this list's selection.
    /// </summary>
    private void lvAcquiescingToDomineeringPositions_SelectedIndexChanged(object sender, EventArgs e)
        => RefreshUI();

    /// <summary>
    /// Reuses the toolbar button, so a double-click acts on the same selection and opens positions
    /// in the first panel.
    /// </summary>
    private void lvAcquiescingToDomineeringPositions_DoubleClick(object sender, EventArgs e)
        => tsbuGoToSignificantlyAcquiescingToDomineeringPosition.PerformClick();

    /// <summary>
    /// Owns imglsMain, which is created with this container, so disposing the page disposes the
    /// image list too.
    /// </summary>
    private IContainer components;
    private Label label2;
    private TextBox txStatement;
    private Label label3;
    private TextBox txDescription;
    private Label label4;
    private BetterSplitContainer splRelatedPositions;
    private GroupBox grpIncompatiblePositions;
    private ToolStrip tsIncompatiblePositions;
    private ToolStripButton tsbuAddIncompatiblePosition;
    private ToolStripButton tsbuRemoveIncompatiblePositions;
    private GroupBox grpSignificantlyAcquiescingToDomineeringPositions;
    private BetterListView lvIncompatiblePositions;
    private BetterListView lvSignificantlyAcquiescingToDomineeringPositions;
    private ImageList imglsMain;
    private ColumnHeader chIncompatibleKey;
    private ColumnHeader chIncompatibleIdentifier;
    private ColumnHeader chIncompatibleStatement;
    private ColumnHeader chAcquiescingKey;
    private ColumnHeader chAcquiescingIdentifier;
    private ColumnHeader chAcquiescingStatement;
    private ToolStripButton tsbuGoToIncompatiblePositions;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStrip tsSignificantlyAcquiescingToDomineeringPositions;
    private ToolStripButton tsbuGoToSignificantlyAcquiescingToDomineeringPosition;
    private ColumnHeader chIncompatibleResisting;
    private ElementPickerNav epknOwnerTheme;
    private TabControl tabRelated;
    private TabPage tapPositions;
    private TabPage tapAdherences;
    private OwnedAgentAdherenceListEditor adledAdherences;
    private TriValueEditor tvedIsDomineering;
    private Label label5;
    private Label label6;
    private EnumComboBox ecbMode;
    private EnumComboBox ecbPrevalence;
    private EnumComboBox ecbAcceptability;
    private Label label7;
    private Label label8;

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base class
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout and wires every Validating, SelectedIndexChanged, DoubleClick and
    /// Click handler in this class. txKey, used in the SetChildIndex calls, is inherited from the
    /// base page. Each SetChildIndex(…, 0) moves its control to the front, so the last one set ends
    /// first in the z-order.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        label2 = new Label();
        txStatement = new TextBox();
        label3 = new Label();
        txDescription = new TextBox();
        label4 = new Label();
        splRelatedPositions = new BetterSplitContainer();
        grpIncompatiblePositions = new GroupBox();
        lvIncompatiblePositions = new BetterListView();
        chIncompatibleKey = new ColumnHeader();
        chIncompatibleIdentifier = new ColumnHeader();
        chIncompatibleStatement = new ColumnHeader();
        chIncompatibleResisting = new ColumnHeader();
        imglsMain = new ImageList(components);
        tsIncompatiblePositions = new ToolStrip();
        tsbuGoToIncompatiblePositions = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        tsbuAddIncompatiblePosition = new ToolStripButton();
        tsbuRemoveIncompatiblePositions = new ToolStripButton();
        grpSignificantlyAcquiescingToDomineeringPositions = new GroupBox();
        lvSignificantlyAcquiescingToDomineeringPositions = new BetterListView();
        chAcquiescingKey = new ColumnHeader();
        chAcquiescingIdentifier = new ColumnHeader();
        chAcquiescingStatement = new ColumnHeader();
        tsSignificantlyAcquiescingToDomineeringPositions = new ToolStrip();
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition = new ToolStripButton();
        epknOwnerTheme = new ElementPickerNav();
        tabRelated = new TabControl();
        tapPositions = new TabPage();
        tapAdherences = new TabPage();
        adledAdherences = new OwnedAgentAdherenceListEditor();
        tvedIsDomineering = new TriValueEditor();
        label5 = new Label();
        label6 = new Label();
        ecbMode = new EnumComboBox();
        ecbPrevalence = new EnumComboBox();
        ecbAcceptability = new EnumComboBox();
        label7 = new Label();
        label8 = new Label();
        ((ISupportInitialize)splRelatedPositions).BeginInit();
        splRelatedPositions.Panel1.SuspendLayout();
        splRelatedPositions.Panel2.SuspendLayout();
        splRelatedPositions.SuspendLayout();
        grpIncompatiblePositions.SuspendLayout();
        tsIncompatiblePositions.SuspendLayout();
        grpSignificantlyAcquiescingToDomineeringPositions.SuspendLayout();
        tsSignificantlyAcquiescingToDomineeringPositions.SuspendLayout();
        tabRelated.SuspendLayout();
        tapPositions.SuspendLayout();
        tapAdherences.SuspendLayout();
        SuspendLayout();
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(3, 118);
        label2.Name = "label2";
        label2.Size = new Size(64, 15);
        label2.TabIndex = 8;
        label2.Text = "&Statement:";
        // 
        // txStatement
        // 
        txStatement.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txStatement.Location = new Point(100, 115);
        txStatement.Name = "txStatement";
        txStatement.Size = new Size(921, 23);
        txStatement.TabIndex = 9;
        txStatement.Validating += txStatement_Validating;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(3, 176);
        label3.Name = "label3";
        label3.Size = new Size(70, 15);
        label3.TabIndex = 16;
        label3.Text = "&Description:";
        // 
        // txDescription
        // 
        txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txDescription.Location = new Point(100, 173);
        txDescription.Multiline = true;
        txDescription.Name = "txDescription";
        txDescription.ScrollBars = ScrollBars.Vertical;
        txDescription.Size = new Size(921, 69);
        txDescription.TabIndex = 17;
        txDescription.Validating += txDescription_Validating;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(3, 89);
        label4.Name = "label4";
        label4.Size = new Size(82, 15);
        label4.TabIndex = 6;
        label4.Text = "&Owner theme:";
        // 
        // splRelatedPositions
        // 
        splRelatedPositions.BackColor = Color.FromArgb(228, 228, 228);
        splRelatedPositions.Dock = DockStyle.Fill;
        splRelatedPositions.Location = new Point(3, 3);
        splRelatedPositions.Name = "splRelatedPositions";
        splRelatedPositions.Orientation = Orientation.Horizontal;
        splRelatedPositions.Panel1.Controls.Add(grpIncompatiblePositions);
        splRelatedPositions.Panel2.Controls.Add(grpSignificantlyAcquiescingToDomineeringPositions);
        splRelatedPositions.Size = new Size(1004, 449);
        splRelatedPositions.SplitterDistance = 232;
        splRelatedPositions.TabIndex = 13;
        // 
        // grpIncompatiblePositions
        // 
        grpIncompatiblePositions.Controls.Add(lvIncompatiblePositions);
        grpIncompatiblePositions.Controls.Add(tsIncompatiblePositions);
        grpIncompatiblePositions.Dock = DockStyle.Fill;
        grpIncompatiblePositions.Location = new Point(0, 0);
        grpIncompatiblePositions.Name = "grpIncompatiblePositions";
        grpIncompatiblePositions.Size = new Size(1004, 232);
        grpIncompatiblePositions.TabIndex = 0;
        grpIncompatiblePositions.TabStop = false;
        grpIncompatiblePositions.Text = "Incompatible positions";
        // 
        // lvIncompatiblePositions
        // 
        lvIncompatiblePositions.Columns.AddRange(new ColumnHeader[] { chIncompatibleKey, chIncompatibleIdentifier, chIncompatibleStatement, chIncompatibleResisting });
        lvIncompatiblePositions.Dock = DockStyle.Fill;
        lvIncompatiblePositions.FullRowSelect = true;
        lvIncompatiblePositions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvIncompatiblePositions.LargeImageList = imglsMain;
        lvIncompatiblePositions.Location = new Point(3, 44);
        lvIncompatiblePositions.Name = "lvIncompatiblePositions";
        lvIncompatiblePositions.Size = new Size(998, 185);
        lvIncompatiblePositions.SmallImageList = imglsMain;
        lvIncompatiblePositions.TabIndex = 1;
        lvIncompatiblePositions.UseCompatibleStateImageBehavior = false;
        lvIncompatiblePositions.View = View.Details;
        lvIncompatiblePositions.SelectedIndexChanged += lvIncompatiblePositions_SelectedIndexChanged;
        lvIncompatiblePositions.DoubleClick += lvIncompatiblePositions_DoubleClick;
        // 
        // chIncompatibleKey
        // 
        chIncompatibleKey.Text = "Key";
        chIncompatibleKey.Width = 75;
        // 
        // chIncompatibleIdentifier
        // 
        chIncompatibleIdentifier.Text = "Identifier";
        chIncompatibleIdentifier.Width = 90;
        // 
        // chIncompatibleStatement
        // 
        chIncompatibleStatement.Text = "Statement";
        chIncompatibleStatement.Width = 150;
        // 
        // chIncompatibleResisting
        // 
        chIncompatibleResisting.Text = "Resisting";
        chIncompatibleResisting.TextAlign = HorizontalAlignment.Center;
        chIncompatibleResisting.Width = 75;
        // 
        // imglsMain
        // 
        imglsMain.ColorDepth = ColorDepth.Depth8Bit;
        imglsMain.ImageSize = new Size(16, 16);
        imglsMain.TransparentColor = Color.Transparent;
        // 
        // tsIncompatiblePositions
        // 
        tsIncompatiblePositions.GripStyle = ToolStripGripStyle.Hidden;
        tsIncompatiblePositions.Items.AddRange(new ToolStripItem[] { tsbuGoToIncompatiblePositions, toolStripSeparator1, tsbuAddIncompatiblePosition, tsbuRemoveIncompatiblePositions });
        tsIncompatiblePositions.Location = new Point(3, 19);
        tsIncompatiblePositions.Name = "tsIncompatiblePositions";
        tsIncompatiblePositions.Size = new Size(998, 25);
        tsIncompatiblePositions.TabIndex = 0;
        // 
        // tsbuGoToIncompatiblePositions
        // 
        tsbuGoToIncompatiblePositions.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuGoToIncompatiblePositions.Image = Properties.Resources.GoTo;
        tsbuGoToIncompatiblePositions.ImageTransparentColor = Color.Magenta;
        tsbuGoToIncompatiblePositions.Name = "tsbuGoToIncompatiblePositions";
        tsbuGoToIncompatiblePositions.Size = new Size(23, 22);
        tsbuGoToIncompatiblePositions.Text = "toolStripButton1";
        tsbuGoToIncompatiblePositions.ToolTipText = "Navigate to the selected incompatible positions";
        tsbuGoToIncompatiblePositions.Click += tsbuGoToIncompatiblePositions_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 25);
        // 
        // tsbuAddIncompatiblePosition
        // 
        tsbuAddIncompatiblePosition.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuAddIncompatiblePosition.Image = Properties.Resources.Add;
        tsbuAddIncompatiblePosition.ImageTransparentColor = Color.Magenta;
        tsbuAddIncompatiblePosition.Name = "tsbuAddIncompatiblePosition";
        tsbuAddIncompatiblePosition.Size = new Size(23, 22);
        tsbuAddIncompatiblePosition.ToolTipText = "Add an incompatible position to this one";
        tsbuAddIncompatiblePosition.Click += tsbuAddIncompatiblePosition_Click;
        // 
        // tsbuRemoveIncompatiblePositions
        // 
        tsbuRemoveIncompatiblePositions.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuRemoveIncompatiblePositions.Image = Properties.Resources.Remove;
        tsbuRemoveIncompatiblePositions.ImageTransparentColor = Color.Magenta;
        tsbuRemoveIncompatiblePositions.Name = "tsbuRemoveIncompatiblePositions";
        tsbuRemoveIncompatiblePositions.Size = new Size(23, 22);
        tsbuRemoveIncompatiblePositions.ToolTipText = "Remove the selected incompatible positions";
        tsbuRemoveIncompatiblePositions.Click += tsbuRemoveIncompatiblePositions_Click;
        // 
        // grpSignificantlyAcquiescingToDomineeringPositions
        // 
        grpSignificantlyAcquiescingToDomineeringPositions.Controls.Add(lvSignificantlyAcquiescingToDomineeringPositions);
        grpSignificantlyAcquiescingToDomineeringPositions.Controls.Add(tsSignificantlyAcquiescingToDomineeringPositions);
        grpSignificantlyAcquiescingToDomineeringPositions.Dock = DockStyle.Fill;
        grpSignificantlyAcquiescingToDomineeringPositions.Location = new Point(0, 0);
        grpSignificantlyAcquiescingToDomineeringPositions.Name = "grpSignificantlyAcquiescingToDomineeringPositions";
        grpSignificantlyAcquiescingToDomineeringPositions.Size = new Size(1004, 213);
        grpSignificantlyAcquiescingToDomineeringPositions.TabIndex = 0;
        grpSignificantlyAcquiescingToDomineeringPositions.TabStop = false;
        grpSignificantlyAcquiescingToDomineeringPositions.Text = "Significantly acquiescing to domineering positions";
        // 
        // lvSignificantlyAcquiescingToDomineeringPositions
        // 
        lvSignificantlyAcquiescingToDomineeringPositions.Columns.AddRange(new ColumnHeader[] { chAcquiescingKey, chAcquiescingIdentifier, chAcquiescingStatement });
        lvSignificantlyAcquiescingToDomineeringPositions.Dock = DockStyle.Fill;
        lvSignificantlyAcquiescingToDomineeringPositions.FullRowSelect = true;
        lvSignificantlyAcquiescingToDomineeringPositions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvSignificantlyAcquiescingToDomineeringPositions.LargeImageList = imglsMain;
        lvSignificantlyAcquiescingToDomineeringPositions.Location = new Point(3, 44);
        lvSignificantlyAcquiescingToDomineeringPositions.Name = "lvSignificantlyAcquiescingToDomineeringPositions";
        lvSignificantlyAcquiescingToDomineeringPositions.Size = new Size(998, 166);
        lvSignificantlyAcquiescingToDomineeringPositions.SmallImageList = imglsMain;
        lvSignificantlyAcquiescingToDomineeringPositions.TabIndex = 1;
        lvSignificantlyAcquiescingToDomineeringPositions.UseCompatibleStateImageBehavior = false;
        lvSignificantlyAcquiescingToDomineeringPositions.View = View.Details;
        lvSignificantlyAcquiescingToDomineeringPositions.SelectedIndexChanged += lvAcquiescingToDomineeringPositions_SelectedIndexChanged;
        lvSignificantlyAcquiescingToDomineeringPositions.DoubleClick += lvAcquiescingToDomineeringPositions_DoubleClick;
        // 
        // chAcquiescingKey
        // 
        chAcquiescingKey.Text = "Key";
        chAcquiescingKey.Width = 75;
        // 
        // chAcquiescingIdentifier
        // 
        chAcquiescingIdentifier.Text = "Identifier";
        chAcquiescingIdentifier.Width = 90;
        // 
        // chAcquiescingStatement
        // 
        chAcquiescingStatement.Text = "Statement";
        chAcquiescingStatement.Width = 300;
        // 
        // tsSignificantlyAcquiescingToDomineeringPositions
        // 
        tsSignificantlyAcquiescingToDomineeringPositions.GripStyle = ToolStripGripStyle.Hidden;
        tsSignificantlyAcquiescingToDomineeringPositions.Items.AddRange(new ToolStripItem[] { tsbuGoToSignificantlyAcquiescingToDomineeringPosition });
        tsSignificantlyAcquiescingToDomineeringPositions.Location = new Point(3, 19);
        tsSignificantlyAcquiescingToDomineeringPositions.Name = "tsSignificantlyAcquiescingToDomineeringPositions";
        tsSignificantlyAcquiescingToDomineeringPositions.Size = new Size(998, 25);
        tsSignificantlyAcquiescingToDomineeringPositions.TabIndex = 0;
        // 
        // tsbuGoToSignificantlyAcquiescingToDomineeringPosition
        // 
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.Image = Properties.Resources.GoTo;
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.ImageTransparentColor = Color.Magenta;
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.Name = "tsbuGoToSignificantlyAcquiescingToDomineeringPosition";
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.Size = new Size(23, 22);
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.ToolTipText = "Navigate to the selected resisting domineering positions";
        tsbuGoToSignificantlyAcquiescingToDomineeringPosition.Click += tsbuGoToAcquiescingToDomineeringPosition_Click;
        // 
        // epknOwnerTheme
        // 
        epknOwnerTheme.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        epknOwnerTheme.Location = new Point(100, 86);
        epknOwnerTheme.Name = "epknOwnerTheme";
        epknOwnerTheme.Size = new Size(921, 23);
        epknOwnerTheme.TabIndex = 7;
        epknOwnerTheme.Validating += epknOwnerTheme_Validating;
        // 
        // tabRelated
        // 
        tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tabRelated.Controls.Add(tapPositions);
        tabRelated.Controls.Add(tapAdherences);
        tabRelated.Location = new Point(3, 282);
        tabRelated.Name = "tabRelated";
        tabRelated.SelectedIndex = 0;
        tabRelated.Size = new Size(1018, 483);
        tabRelated.TabIndex = 20;
        // 
        // tapPositions
        // 
        tapPositions.Controls.Add(splRelatedPositions);
        tapPositions.Location = new Point(4, 24);
        tapPositions.Name = "tapPositions";
        tapPositions.Padding = new Padding(3);
        tapPositions.Size = new Size(1010, 455);
        tapPositions.TabIndex = 0;
        tapPositions.Text = "Positions";
        tapPositions.UseVisualStyleBackColor = true;
        // 
        // tapAdherences
        // 
        tapAdherences.Controls.Add(adledAdherences);
        tapAdherences.Location = new Point(4, 24);
        tapAdherences.Name = "tapAdherences";
        tapAdherences.Padding = new Padding(3);
        tapAdherences.Size = new Size(1010, 455);
        tapAdherences.TabIndex = 1;
        tapAdherences.Text = "Adherences";
        tapAdherences.UseVisualStyleBackColor = true;
        // 
        // adledAdherences
        // 
        adledAdherences.Dock = DockStyle.Fill;
        adledAdherences.ImageList = imglsMain;
        adledAdherences.Location = new Point(3, 3);
        adledAdherences.Name = "adledAdherences";
        adledAdherences.Size = new Size(1004, 449);
        adledAdherences.TabIndex = 0;
        // 
        // tvedIsDomineering
        // 
        tvedIsDomineering.Location = new Point(100, 248);
        tvedIsDomineering.Name = "tvedIsDomineering";
        tvedIsDomineering.Size = new Size(135, 23);
        tvedIsDomineering.TabIndex = 19;
        tvedIsDomineering.Validating += tvedIsDomineering_Validating;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(3, 252);
        label5.Name = "label5";
        label5.Size = new Size(89, 15);
        label5.TabIndex = 18;
        label5.Text = "Is d&omineering:";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new Point(3, 147);
        label6.Name = "label6";
        label6.Size = new Size(41, 15);
        label6.TabIndex = 10;
        label6.Text = "Mode:";
        // 
        // ecbMode
        // 
        ecbMode.BackColor = SystemColors.Window;
        ecbMode.DropDownStyle = ComboBoxStyle.DropDownList;
        ecbMode.FormattingEnabled = true;
        ecbMode.Location = new Point(100, 144);
        ecbMode.Name = "ecbMode";
        ecbMode.Size = new Size(121, 23);
        ecbMode.TabIndex = 11;
        ecbMode.Validating += ecbMode_Validating;
        // 
        // ecbPrevalence
        // 
        ecbPrevalence.BackColor = SystemColors.Window;
        ecbPrevalence.DropDownStyle = ComboBoxStyle.DropDownList;
        ecbPrevalence.FormattingEnabled = true;
        ecbPrevalence.Location = new Point(315, 144);
        ecbPrevalence.Name = "ecbPrevalence";
        ecbPrevalence.Size = new Size(121, 23);
        ecbPrevalence.TabIndex = 13;
        ecbPrevalence.Validating += ecbPrevalence_Validating;
        // 
        // ecbAcceptability
        // 
        ecbAcceptability.BackColor = SystemColors.Window;
        ecbAcceptability.DropDownStyle = ComboBoxStyle.DropDownList;
        ecbAcceptability.FormattingEnabled = true;
        ecbAcceptability.Location = new Point(542, 144);
        ecbAcceptability.Name = "ecbAcceptability";
        ecbAcceptability.Size = new Size(121, 23);
        ecbAcceptability.TabIndex = 15;
        ecbAcceptability.Validating += ecbAcceptability_Validating;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new Point(242, 147);
        label7.Name = "label7";
        label7.Size = new Size(67, 15);
        label7.TabIndex = 12;
        label7.Text = "Prevalence:";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Location = new Point(457, 147);
        label8.Name = "label8";
        label8.Size = new Size(79, 15);
        label8.TabIndex = 14;
        label8.Text = "Acceptability:";
        // 
        // PagePositionProperties
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(ecbAcceptability);
        Controls.Add(ecbPrevalence);
        Controls.Add(ecbMode);
        Controls.Add(label8);
        Controls.Add(label7);
        Controls.Add(label6);
        Controls.Add(label5);
        Controls.Add(tvedIsDomineering);
        Controls.Add(tabRelated);
        Controls.Add(epknOwnerTheme);
        Controls.Add(label4);
        Controls.Add(txDescription);
        Controls.Add(txStatement);
        Controls.Add(label3);
        Controls.Add(label2);
        Name = "PagePositionProperties";
        Controls.SetChildIndex(txKey, 0);
        Controls.SetChildIndex(label2, 0);
        Controls.SetChildIndex(label3, 0);
        Controls.SetChildIndex(txStatement, 0);
        Controls.SetChildIndex(txDescription, 0);
        Controls.SetChildIndex(label4, 0);
        Controls.SetChildIndex(epknOwnerTheme, 0);
        Controls.SetChildIndex(tabRelated, 0);
        Controls.SetChildIndex(tvedIsDomineering, 0);
        Controls.SetChildIndex(label5, 0);
        Controls.SetChildIndex(label6, 0);
        Controls.SetChildIndex(label7, 0);
        Controls.SetChildIndex(label8, 0);
        Controls.SetChildIndex(ecbMode, 0);
        Controls.SetChildIndex(ecbPrevalence, 0);
        Controls.SetChildIndex(ecbAcceptability, 0);
        splRelatedPositions.Panel1.ResumeLayout(false);
        splRelatedPositions.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splRelatedPositions).EndInit();
        splRelatedPositions.ResumeLayout(false);
        grpIncompatiblePositions.ResumeLayout(false);
        grpIncompatiblePositions.PerformLayout();
        tsIncompatiblePositions.ResumeLayout(false);
        tsIncompatiblePositions.PerformLayout();
        grpSignificantlyAcquiescingToDomineeringPositions.ResumeLayout(false);
        grpSignificantlyAcquiescingToDomineeringPositions.PerformLayout();
        tsSignificantlyAcquiescingToDomineeringPositions.ResumeLayout(false);
        tsSignificantlyAcquiescingToDomineeringPositions.PerformLayout();
        tabRelated.ResumeLayout(false);
        tapPositions.ResumeLayout(false);
        tapAdherences.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
