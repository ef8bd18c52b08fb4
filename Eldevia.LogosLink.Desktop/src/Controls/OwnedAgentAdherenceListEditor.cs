/*
 * Lists the agent adherences that belong to one fixed agent or one fixed position, and lets the
 * user add, edit and delete them through a dialog. SetUp must run first: it stores the context,
 * theme, fixed side and adherence source that ShowData and every button handler read later, then
 * fills the list. Each successful change sets the context's IsDirty flag, rebuilds the whole list
 * through ShowData and, after an add or edit, reselects the affected adherence. RefreshUI ties the
 * toolbar buttons to the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Context;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// A control for editing a list of <see cref="AgentAdherence"/> objects.<para/>
/// Use <see cref="SetUp"/> to set the internal objects.<para/>
/// </summary>
public class OwnedAgentAdherenceListEditor : UserControl {
    #region Data members

    private LoadedContext m_lcx = null;
    private Theme m_th = null;
    /// <summary>
    /// At most one of the fixed agent and fixed position is expected to be set; a non-null agent
    /// makes the list show the position side of each adherence.
    /// </summary>
    private Agent m_agFixed = null;
    private Position m_poFixed = null;
    /// <summary>
    /// Called anew on every ShowData, so the list always reflects the model's current adherences
    /// rather than a cached copy.
    /// </summary>
    private Func<IEnumerable<AgentAdherence>> m_funcGetAdherences = null;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private BetterListView lvAdherences;
    private ToolStrip tsMain;
    private ToolStripButton tsbuAddNew;
    private ToolStripButton tsbuDelete;
    private ColumnHeader chOppositeElement;
    private ColumnHeader chDegree;
    private ToolStripButton tsbuProperties;

    #endregion

    #region Constructors

    /// <summary>
    /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
    /// there the control's graphics give it.
    /// </summary>
    private new int DeviceDpi {
        get {
            // The property is hidden with new, but the lookup runs on typeof(Control), so GetValue
            // reads the base property and cannot recurse into this getter; where Control has no
            // such property, the lookup yields null and the graphics path is used.
            if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                return iDpi;

            using Graphics g = CreateGraphics();
            return Convert.ToInt32(g.DpiX);
        }
    }

    /// <summary>
    /// Ctor
    /// </summary>
    public OwnedAgentAdherenceListEditor() {
        InitializeComponent();
        // This width is in unscaled units; SetUp later passes the list view to the DpiScaler.
        this.chDegree.Width = 150;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Sets up this instance and shows the data.
    /// </summary>
    internal void SetUp(LoadedContext lcx, Theme th, Agent agFixed, Position poFixed, Func<IEnumerable<AgentAdherence>> funcGetAdherences) {
        m_lcx = lcx;
        m_th = th;
        m_agFixed = agFixed;
        m_poFixed = poFixed;
        m_funcGetAdherences = funcGetAdherences;

        // The column shows whichever side is not fixed: with no fixed agent the rows name agents,
        // otherwise positions.
        if (m_agFixed == null)
            this.chOppositeElement.Text = UiUtils.ContextElementTypeToDisplay(typeof(Agent)).Singular;
        else
            this.chOppositeElement.Text = UiUtils.ContextElementTypeToDisplay(typeof(Position)).Singular;

        this.lvAdherences.PrepareForEntities<AgentAdherence>(
            null,
            _ => agFixed == null ? "Agent" : "Position",
            null,
            null,
            null);

        this.lvAdherences.SetColumnDetails<AgentAdherence>(
            this.chOppositeElement,
            aad => lcx.ContextElementToDisplay(agFixed != null ? aad.Position : aad.Agent),
            null, true, true);
        this.lvAdherences.SetColumnDetails<AgentAdherence>(
            this.chDegree,
            aad => BetterEnums.AdherenceDegreeEnum.AllItems[aad.Degree].Text,
            null, true, false);

        new DpiScaler(0, this.DeviceDpi).ScaleListView(this.lvAdherences);

        // ShowData calls m_funcGetAdherences, so SetUp must be given a non-null source.
        this.ShowData();
        return;
    }

    /// <summary>
    /// The ImageList used by the list.
    /// </summary>
    [DefaultValue(null)]
    public ImageList ImageList {
        get { return this.lvAdherences.SmallImageList; }
        set { this.lvAdherences.SmallImageList = this.lvAdherences.LargeImageList = value; }
    }

    /// <summary>
    /// Refreshes the UI.
    /// </summary>
    private void RefreshUI() {
        IEnumerable<AgentAdherence> adherences = this.GetSelectedAdherences();
        // Properties needs exactly one selected item because its handler edits ElementAt(0);
        // Delete works on any number of selected items.
        this.tsbuProperties.Enabled = adherences.Count() == 1;
        this.tsbuDelete.Enabled = adherences.Any();
        return;
    }

    /// <summary>
    /// Shows the data.
    /// </summary>
    private void ShowData() {
        this.lvAdherences.BeginUpdate();
        // The list is cleared and refilled, which drops the selection; callers that want a row
        // reselected do so after this call.
        this.lvAdherences.ClearEntities();
        this.lvAdherences.AddEntities<AgentAdherence>(this.m_funcGetAdherences());
        this.lvAdherences.EndUpdate();
        this.RefreshUI();
        return;
    }

    private IEnumerable<AgentAdherence> GetSelectedAdherences() {
        return this.lvAdherences.GetSelectedEntities<AgentAdherence>();
    }

    private void SetSelectedAdherences(IEnumerable<AgentAdherence> aads) {
        this.lvAdherences.SetSelectedEntities<AgentAdherence>(aads, false);
        return;
    }

    #endregion

    #region Control Event Handlers

    private void tsbuAddNew_Click(object sender, EventArgs e) {
        DlgAgentAdherence dlg = new DlgAgentAdherence();
        // The fixed agent or position is handed to the dialog in AddNew mode, while no existing
        // adherence is passed.
        dlg.SetUp(this.m_lcx, this.m_th, DialogMode.AddNew, this.m_agFixed, this.m_poFixed, null);
        if (dlg.ShowDialog() != DialogResult.OK)
            return;

        // use the return value to update the data
        AgentAdherence aad;
        try {
            // The dialog only gathers values; the adherence is created on the chosen position, and
            // the model may reject it by throwing.
            aad = dlg.Data_Position.AddNewAdherence(dlg.Data_Agent, dlg.Data_Degree);
        }
        catch (Exception ex) {
            CommonDialogs.ShowDlgException("Add New Adherence",
            "The new adherence could not be added.", ex);
            return;
        }

        this.m_lcx.IsDirty = true;

        // update the UI
        this.ShowData();
        // Reselecting must come after ShowData, because ShowData replaces all list entries.
        this.SetSelectedAdherences([aad]);

        return;
    }

    private void tsbuProperties_Click(object sender, EventArgs e) {
        // edit what is chosen
        AgentAdherence aad = this.GetSelectedAdherences().ElementAt(0);
        DlgAgentAdherence dlg = new DlgAgentAdherence();
        // In Edit mode the existing adherence is passed and both fixed sides are null; only the
        // degree is copied back afterwards.
        dlg.SetUp(this.m_lcx, this.m_th, DialogMode.Edit, null, null, aad);
        if (dlg.ShowDialog() != DialogResult.OK)
            return;

        // use the return value to update the data
        try {
            aad.Degree = dlg.Data_Degree;
        }
        catch (Exception ex) {
            CommonDialogs.ShowDlgException("Edit Adherence",
                "The adherence properties could not be changed.", ex);
            return;
        }

        this.m_lcx.IsDirty = true;

        // update the UI
        this.ShowData();
        this.SetSelectedAdherences([aad]);

        return;
    }

    private void tsbuDelete_Click(object sender, EventArgs e) {
        IEnumerable<AgentAdherence> aads = this.GetSelectedAdherences();

        try {
            // ToList takes a copy of the selection first, so the loop does not enumerate the list
            // view's selection while the model is being changed.
            aads.ToList().ForEach(ad => ad.Agent.DeleteAdherence(ad.Position));
        }
        catch (Exception ex) {
            // Returning here skips both setting IsDirty and the ShowData call.
            CommonDialogs.ShowDlgException("Delete Adherences",
                "The adherence could not be deleted.", ex);
            return;
        }

        this.m_lcx.IsDirty = true;
        this.ShowData();
        return;
    }

    private void lvAdherences_SelectedIndexChanged(object sender, EventArgs e) {
        this.RefreshUI();
    }

    private void lvAdherences_DoubleClick(object sender, EventArgs e) {
        // PerformClick does nothing while the button is disabled, so a double-click only opens the
        // editor when exactly one row is selected.
        this.tsbuProperties.PerformClick();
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
        this.lvAdherences = new BetterListView();
        this.chOppositeElement = new ColumnHeader();
        this.chDegree = new ColumnHeader();
        this.tsMain = new ToolStrip();
        this.tsbuAddNew = new ToolStripButton();
        this.tsbuProperties = new ToolStripButton();
        this.tsbuDelete = new ToolStripButton();
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // lvAdherences
        // 
        this.lvAdherences.Columns.AddRange([
            this.chOppositeElement,
            this.chDegree]);
        this.lvAdherences.Dock = DockStyle.Fill;
        this.lvAdherences.FullRowSelect = true;
        this.lvAdherences.HeaderStyle = ColumnHeaderStyle.None;
        this.lvAdherences.Location = new Point(0, 25);
        this.lvAdherences.Name = "lvAdherences";
        this.lvAdherences.Size = new Size(250, 125);
        this.lvAdherences.TabIndex = 1;
        this.lvAdherences.UseCompatibleStateImageBehavior = false;
        this.lvAdherences.View = View.Details;
        this.lvAdherences.SelectedIndexChanged += lvAdherences_SelectedIndexChanged;
        this.lvAdherences.DoubleClick += lvAdherences_DoubleClick;
        // 
        // chOppositeElement
        // 
        this.chOppositeElement.Text = "(chOppositeElement)";
        // 
        // chDegree
        // 
        this.chDegree.Text = "Degree";
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange([
            this.tsbuAddNew,
            this.tsbuProperties,
            this.tsbuDelete]);
        this.tsMain.Location = new Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new Size(250, 25);
        this.tsMain.TabIndex = 0;
        // 
        // tsbuAddNew
        // 
        this.tsbuAddNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuAddNew.Image = Desktop.Properties.Resources.AddNew;
        this.tsbuAddNew.ImageTransparentColor = Color.Magenta;
        this.tsbuAddNew.Name = "tsbuAddNew";
        this.tsbuAddNew.Size = new Size(23, 22);
        this.tsbuAddNew.ToolTipText = "Add a new adherence";
        this.tsbuAddNew.Click += tsbuAddNew_Click;
        // 
        // tsbuProperties
        // 
        this.tsbuProperties.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuProperties.Image = Desktop.Properties.Resources.Properties;
        this.tsbuProperties.ImageTransparentColor = Color.Magenta;
        this.tsbuProperties.Name = "tsbuProperties";
        this.tsbuProperties.Size = new Size(23, 22);
        this.tsbuProperties.ToolTipText = "Edit the selected adherence";
        this.tsbuProperties.Click += tsbuProperties_Click;
        // 
        // tsbuDelete
        // 
        this.tsbuDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuDelete.Image = Desktop.Properties.Resources.Delete;
        this.tsbuDelete.ImageTransparentColor = Color.Magenta;
        this.tsbuDelete.Name = "tsbuDelete";
        this.tsbuDelete.Size = new Size(23, 22);
        this.tsbuDelete.ToolTipText = "Delete the selected adherences";
        this.tsbuDelete.Click += tsbuDelete_Click;
        // 
        // OwnedAdherenceListEditor
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lvAdherences);
        this.Controls.Add(this.tsMain);
        this.Name = "OwnedAdherenceListEditor";
        this.Size = new Size(250, 150);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    #endregion
}
