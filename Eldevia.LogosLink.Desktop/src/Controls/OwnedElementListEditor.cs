/*
 * Shows a sortable list of dataset elements with a toolbar, an item count and an Edit button that
 * raises NavRequested for each selected element. Callers first call SetUp with the dataset and a
 * function that returns the elements, then add columns and extra buttons, and call ShowData
 * whenever the elements change; SetUp does not fill the list itself. Every button added through
 * AddToolStripButton may register an enable test, and RefreshUI runs all of these tests after each
 * selection change, each ShowData and each change of AllowChanges. Subclasses can override
 * RefreshUI and GetCountText and report edits through RaiseElementChanged.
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
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls;

public class OwnedElementListEditor : UserControl {
    #region Data members

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private ToolStrip tsMain;
    private ToolStripLabel tslaCount;
    private bool m_bAllowChanges;
    /// <summary>
    /// Each entry pairs a button with the test that RefreshUI evaluates to set its Enabled state;
    /// buttons without a test are never listed here.
    /// </summary>
    private readonly List<(Func<bool> funcGetIsEnabled, ToolStripButton tsbu)> m_tusGetIsEnabled = [];
    private protected LoadedDataset m_lds;
    private protected ItemTypeName m_ityn;
    protected BetterListView lvMain;
    protected ToolStripButton tsbuEdit;
    /// <summary>
    /// Holds a Func of a derived element type from SetUp, which fits here because Func and
    /// IEnumerable are covariant in their result.
    /// </summary>
    private Func<IEnumerable<Element>> m_funcGetElements;

    #endregion

    #region Constructors

    /// <summary>
    /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
    /// there the control's graphics give it.
    /// </summary>
    private new int DeviceDpi {
        get {
            if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                return iDpi;

            using Graphics g = CreateGraphics();
            return Convert.ToInt32(g.DpiX);
        }
    }

    /// <summary>
    /// Ctor
    /// </summary>
    public OwnedElementListEditor() {
        InitializeComponent();

        this.MultiSelect = true;
        this.AutoWidthColumn = null;
        this.ImageList = null;
        // The field is set directly rather than through AllowChanges, so no RefreshUI runs during
        // construction.
        this.m_bAllowChanges = true;
    }
    #endregion

    #region Events
    internal event ElementEventHandler NavRequested;

    internal event ElementChangeEventHandler ElementChanged;

    /// <summary>
    /// Lets subclasses report an edit together with how much of the UI needs updating; nothing
    /// happens when no handler is attached.
    /// </summary>
    private protected void RaiseElementChanged(Element e, ElementChangeEventArgs.ChangeUpdateLevel chul) {
        this.ElementChanged?.Invoke(this, new(e, chul));
        return;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Sets up this instance with the dataset and the function that delivers the elements.
    /// </summary>
    internal void SetUp<T>(LoadedDataset lds, Func<IEnumerable<T>> funcGetElements, Func<T, Color> funcGetTextColour = null) where T : Element {
        this.m_lds = lds;
        // The display names derived from T are later used by GetCountText for the count label.
        this.m_ityn = UiUtils.ElementTypeToDisplay(typeof(T));
        this.m_funcGetElements = funcGetElements;

        this.lvMain.PrepareForEntities<T>(
            e => e.Key,
            e => e.GetType().Name,
            null,
            funcGetTextColour,
            null);

        new DpiScaler(0, this.DeviceDpi).ScaleListView(this.lvMain);
        return;
    }

    [DefaultValue(true)]
    public bool MultiSelect {
        get { return this.lvMain.MultiSelect; }
        set { this.lvMain.MultiSelect = value; }
    }

    /// <summary>
    /// Gets or sets the automatic width column.
    /// </summary>
    [DefaultValue(false)]
    public ColumnHeader AutoWidthColumn {
        get {
            return this.lvMain.AutoWidthColumn;
        }
        set {
            this.lvMain.AutoWidthColumn = value;
        }
    }

    /// <summary>
    /// The ImageList used by the list.
    /// </summary>
    [DefaultValue(null)]
    public ImageList ImageList {
        get { return this.lvMain.SmallImageList; }
        set { this.lvMain.SmallImageList = this.lvMain.LargeImageList = value; }
    }

    [DefaultValue(true)]
    public bool AllowChanges {
        get {
            return this.m_bAllowChanges; 
        }
        set {
            // Every button registered as changing is re-enabled or disabled at once through
            // RefreshUI.
            this.m_bAllowChanges = value;
            this.RefreshUI();
        }
    }

    /// <summary>
    /// Pass null as funcGetIsEnabled to use the default behaviour.
    /// </summary>
    internal ToolStripButton AddToolStripButton(
        int iPos,
        Image img,
        string strToolTip,
        bool bActionMeansChanging,
        Func<bool> funcGetIsEnabled,
        Action acClick) {
        // An iPos of -1 appends the button after all existing items, including the count label.
        if (iPos == -1)
            iPos = this.tsMain.Items.Count;
        ToolStripButton tsbu = new(img) {
            ToolTipText = strToolTip
        };
        tsbu.Click += (_, _) => acClick();

        // enabled-ness
        if (funcGetIsEnabled == null) {
            if (bActionMeansChanging) {
                this.m_tusGetIsEnabled.Add((() => this.AllowChanges, tsbu));
                tsbu.Enabled = this.AllowChanges;
            }
            else {
                // no enabling/disabling
            }                
        }
        else {
            // For a changing action the caller's test is combined with AllowChanges: when
            // AllowChanges is false the button is disabled whatever the test returns.
            Func<bool> func = bActionMeansChanging ? (() => this.AllowChanges && funcGetIsEnabled()) : funcGetIsEnabled;
            this.m_tusGetIsEnabled.Add((func, tsbu));
            // The test is evaluated once now, so the button starts in the correct state before the
            // next RefreshUI.
            tsbu.Enabled = func();
        }

        this.tsMain.Items.Insert(iPos, tsbu);
        return tsbu;
    }

    internal ToolStripSeparator AddToolStripSeparator(int iPos) {
        if (iPos == -1)
            iPos = this.tsMain.Items.Count;
        ToolStripSeparator sa = new();
        this.tsMain.Items.Insert(iPos, sa);
        return sa;
    }

    internal void AddColumn<T>(string strName, int iWidth, Func<T, string> funcGetText, Func<T, IComparable> funcSortBy = null, bool bIsAutoWidth = false) where T : Element {
        DpiScaler scaler = new(0, this.DeviceDpi);
        // The logical width is scaled to the display; for example, with a TransformScaling of 1.5
        // a width of 100 becomes 150.
        ColumnHeader ch = this.lvMain.Columns.Add(strName, Convert.ToInt32(iWidth * scaler.TransformScaling));

        this.lvMain.SetColumnDetails<T>(ch, funcGetText, funcSortBy, true, bIsAutoWidth);
    }

    internal void ShowData() {
        // The selection is saved before the list is cleared and restored afterwards, so elements
        // that are still present stay selected after a refresh.
        IEnumerable<Element> elsOld = this.GetSelectedElements();
        this.lvMain.BeginUpdate();
        this.lvMain.ClearEntities();
        // The dataset decides the display order, not the order in which the function returns the
        // elements.
        this.lvMain.AddEntities(this.m_lds.SortElements(this.m_funcGetElements()));
        this.lvMain.EndUpdate();
        this.SetSelectedElements(elsOld);

        this.tslaCount.Text = this.GetCountText();
        this.RefreshUI();
        return;
    }

    private protected virtual string GetCountText() {
        // Chooses between the lowercased singular and plural names to match the number of list
        // items.
        return DataConversion.Int32ToTextCount(this.lvMain.Items.Count, this.m_ityn.SingularFull.ToLower(), this.m_ityn.PluralFull.ToLower());
    }

    internal IEnumerable<T> GetElements<T>() where T : Element {
        return this.lvMain.GetEntities<T>();
    }

    internal IEnumerable<T> GetSelectedElements<T>() where T : Element {
        return this.lvMain.GetSelectedEntities<T>();
    }

    internal T GetSelectedElement<T>() where T : Element {
        return this.lvMain.GetSelectedEntity<T>();
    }

    /// <summary>
    /// Refreshes the UI.
    /// </summary>
    private protected virtual void RefreshUI() {
        IEnumerable<Element> es = this.GetSelectedElements();
        // Edit is enabled whenever anything is selected, regardless of AllowChanges, because it
        // only raises navigation requests.
        this.tsbuEdit.Enabled = es.Any();
        this.m_tusGetIsEnabled.ForEach(tu => tu.tsbu.Enabled = tu.funcGetIsEnabled());
        return;
    }

    /// <summary>
    /// Gets a list of the currently selected box items.
    /// </summary>
    private protected IEnumerable<Element> GetSelectedElements() {
        return this.lvMain.GetSelectedEntities<Element>();
    }

    /// <summary>
    /// Selects elements in this list, based on the items passed in.
    /// </summary>
    private protected void SetSelectedElements(IEnumerable<Element> es) {
        this.lvMain.SetSelectedEntities(es, false);
        return;
    }
    #endregion

    #region Control Event Handlers

    private void tsbuEdit_Click(object sender, EventArgs e) {
        // Raises one NavRequested event for each selected element; with no subscriber the click
        // has no effect.
        this.GetSelectedElements().ForEach(el => this.NavRequested?.Invoke(this, new(el)));
        return;
    }

    private void lvMain_SelectedIndexChanged(object sender, EventArgs e) {
        this.RefreshUI();
    }

    private void lvMain_DoubleClick(object sender, EventArgs e) {
        // PerformClick does nothing while Edit is disabled, so double-clicking with no selection
        // is ignored.
        this.tsbuEdit.PerformClick();
    }
    #endregion

    #region from Designer

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.tsMain = new ToolStrip();
        this.tsbuEdit = new ToolStripButton();
        this.tslaCount = new ToolStripLabel();
        this.lvMain = new BetterListView();
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange([
            this.tsbuEdit,
            this.tslaCount]);
        this.tsMain.Location = new Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new Size(350, 25);
        this.tsMain.TabIndex = 0;
        this.tsMain.Text = "toolStrip1";
        // 
        // tsbuEdit
        // 
        this.tsbuEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuEdit.Image = Desktop.Properties.Resources.Properties;
        this.tsbuEdit.ImageTransparentColor = Color.Magenta;
        this.tsbuEdit.Name = "tsbuEdit";
        this.tsbuEdit.Size = new Size(23, 22);
        this.tsbuEdit.ToolTipText = "Edit the selected elements";
        this.tsbuEdit.Click += tsbuEdit_Click;
        // 
        // tslaCount
        // 
        this.tslaCount.Alignment = ToolStripItemAlignment.Right;
        this.tslaCount.Name = "tslaCount";
        this.tslaCount.Size = new Size(66, 22);
        this.tslaCount.Text = "(tslaCount)";
        // 
        // lvMain
        // 
        this.lvMain.Dock = DockStyle.Fill;
        this.lvMain.FullRowSelect = true;
        this.lvMain.HeaderStyle = ColumnHeaderStyle.None;
        this.lvMain.Location = new Point(0, 25);
        this.lvMain.Name = "lvMain";
        this.lvMain.Size = new Size(350, 225);
        this.lvMain.TabIndex = 1;
        this.lvMain.UseCompatibleStateImageBehavior = false;
        this.lvMain.View = View.Details;
        this.lvMain.SelectedIndexChanged += lvMain_SelectedIndexChanged;
        this.lvMain.DoubleClick += lvMain_DoubleClick;
        // 
        // ElementListEditorBase
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lvMain);
        this.Controls.Add(this.tsMain);
        this.Name = "ElementListEditorBase";
        this.Size = new Size(350, 250);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    #endregion
}
