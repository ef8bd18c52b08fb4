/*
 * Pairs an item picker with a go-to button on a toolbar docked to its right, and raises
 * NavRequested carrying the picked element when that button is clicked. RefreshUI keeps the button
 * in step with the selection: it runs once after construction, whenever the picker's edit value
 * changes, and after SelectedElement is set in code. The button is enabled and given a tooltip
 * only while the selection is an Element.
 */
using System.ComponentModel;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// An item picker for elements with a button that asks to go to the selected element.
/// </summary>
public class ElementPickerNav : UserControl
{
    #region Data members

    private IContainer components = null;
    private ItemPicker itpkMain;
    private ToolStrip tsMain;
    private ToolStripButton tsbuNav;

    #endregion

    #region Constructors

    public ElementPickerNav()
    {
        InitializeComponent();
        // Must follow InitializeComponent because it reads tsbuNav; with nothing selected yet the
        // button starts disabled.
        RefreshUI();
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised with the selected element when the go-to button is clicked.
    /// </summary>
    internal event ElementEventHandler NavRequested;

    #endregion

    #region Properties

    /// <summary>
    /// The inner picker; callers set it up and set its ReadOnly through it.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal ItemPicker ItemPicker => itpkMain;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    internal Element? SelectedElement
    {
        // A selected item that is not an Element reads as null, so the button treats it as no
        // selection.
        get => itpkMain.SelectedItem as Element;
        set
        {
            itpkMain.SelectedItem = value;
            RefreshUI();
        }
    }

    #endregion

    #region Methods

    private void RefreshUI()
    {
        Element? el = SelectedElement;
        tsbuNav.Enabled = el != null;
        tsbuNav.ToolTipText = el == null ? null : "Go to " + UiUtils.ElementToDisplay(el, true, true, true);
    }

    #endregion

    #region Control event handlers

    private void itpkMain_EditValueChanged(object sender, EventArgs e)
    {
        RefreshUI();
    }

    private void tsbuNav_Click(object sender, EventArgs e)
    {
        Element? el = SelectedElement;
        // Checked again here so that a null element is never passed to handlers.
        if (el != null)
            NavRequested?.Invoke(this, new(el));
    }

    #endregion

    #region from Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.itpkMain = new ItemPicker();
        this.tsMain = new ToolStrip();
        this.tsbuNav = new ToolStripButton();
        this.tsMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // itpkMain
        // 
        this.itpkMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.itpkMain.Location = new Point(0, 0);
        this.itpkMain.Name = "itpkMain";
        this.itpkMain.Size = new Size(218, 23);
        this.itpkMain.TabIndex = 0;
        this.itpkMain.EditValueChanged += itpkMain_EditValueChanged;
        // 
        // tsMain
        // 
        this.tsMain.Dock = DockStyle.Right;
        this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange([this.tsbuNav]);
        this.tsMain.Location = new Point(218, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.RenderMode = ToolStripRenderMode.System;
        this.tsMain.Size = new Size(32, 23);
        this.tsMain.TabIndex = 1;
        // 
        // tsbuNav
        // 
        this.tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbuNav.Image = Desktop.Properties.Resources.GoTo;
        this.tsbuNav.ImageTransparentColor = Color.Magenta;
        this.tsbuNav.Name = "tsbuNav";
        this.tsbuNav.Size = new Size(23, 20);
        this.tsbuNav.Click += tsbuNav_Click;
        // 
        // ElementPickerNav
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tsMain);
        this.Controls.Add(this.itpkMain);
        this.Name = "ElementPickerNav";
        this.Size = new Size(250, 23);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
