/*
 * Shows the names of the selected tags in a read-only text box and edits the selection through a
 * PopUpTags dialog opened below it. SetUp creates that popup from the given Model, so it must run
 * before the button is clicked. The read-only state lives in the button's Enabled flag rather than
 * in a field. After the popup is confirmed the new selection is shown and SelectedTagsChanged is
 * raised; a handler that sets Cancel makes the control restore the previous selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  internal class TagEditor : UserControl
  {
    /// <summary>
    /// Initialize the control.
    /// </summary>
    public TagEditor()
    {
      InitializeComponent();
      m_tasSelected = new List<Tag>();
      // Enabling the button makes ReadOnly false, matching its DefaultValue, before RefreshUI sets
      // the tooltip.
      buPopUp.Enabled = true;
      RefreshUI();
    }

    /// <summary>
    /// Give the control information about the selsaria file being edited.
    /// </summary>
    internal void SetUp(Model mo)
    {
      m_puTags = new PopUpTags(mo);
      return;
    }

    /// <summary>
    /// Notifies that the selected tags have changed.
    /// </summary>
    [Description("Notifies that the selected tags have changed.")]
    internal event CancelEventHandler SelectedTagsChanged;

    #region Properties

    [Category("Behavior")]
    [DefaultValue(false)]
    [Description("Gets or sets whether this control is read-only.")]
    public bool ReadOnly
    {
      get
      {
        return !buPopUp.Enabled;
      }
      set
      {
        buPopUp.Enabled = !value;
        RefreshUI();
      }
    }

    /// <summary>
    /// Gets or sets the selected tags.
    /// </summary>
    internal IEnumerable<Tag> SelectedTags
    {
      get
      {
        return m_tasSelected;
      }
      set
      {
        // Stores the given sequence itself and only redisplays; no SelectedTagsChanged is raised.
        m_tasSelected = value;
        ShowSelectedTags();
      }
    }
    #endregion

    #region Internals

    /// <summary>
    /// Display the selected tags.
    /// </summary>
    private void ShowSelectedTags()
    {
      // Tags named A and B display as "A, B"; an empty selection shows an empty box.
      string lsOut = string.Join(", ", from ta in m_tasSelected select ta.Name);
      txTags.Text = lsOut;
      return;
    }

    /// <summary>
    /// Raise SelectedTagsChanged.
    /// If a handler cancels the event, return true; else return false.
    /// </summary>
    protected bool RaiseSelectedTagsChanged()
    {
      // The type test fails only when no handler is attached. All handlers share one
      // CancelEventArgs, so the value read back is Cancel as the last handler left it.
      if (SelectedTagsChanged is CancelEventHandler)
      {
        CancelEventArgs e = new CancelEventArgs();
        SelectedTagsChanged(this, e);
        return e.Cancel;
      }
      return false;
    }

    /// <summary>
    /// Refresh the UI.
    /// </summary>
    private void RefreshUI()
    {
      if (ReadOnly)
      {
        ttMain.SetToolTip(buPopUp, "Can't select tags");
      }
      else
      {
        ttMain.SetToolTip(buPopUp, "Select tags");
      }
    }

    #endregion

    #region Control event handlers

    private void buPopUp_Click(object sender, EventArgs e)
    {
      // Show popup below text area.
      txTags.Focus();
      // Sizes the popup to the text box's width and converts the box's bottom-left corner to
      // screen coordinates, so a box at (0, 0) with height 20 puts the popup at this control's
      // point (0, 20).
      m_puTags.Width = txTags.Width;
      m_puTags.Location = PointToScreen(new System.Drawing.Point(txTags.Left, txTags.Bottom));
      m_puTags.SelectedTags = m_tasSelected;
      // Cancelling the popup keeps the old selection and raises nothing.
      if (m_puTags.ShowDialog() == DialogResult.Cancel)
      {
        return;
      }
      // Tie up.
      IEnumerable<Tag> tasOld = m_tasSelected;
      m_tasSelected = m_puTags.SelectedTags;
      ShowSelectedTags();
      if (RaiseSelectedTagsChanged())
      {
        m_tasSelected = tasOld;
        ShowSelectedTags();
      }
    }

    #endregion

    #region Member data

    private PopUpTags m_puTags;
    protected IEnumerable<Tag> m_tasSelected;

    #endregion

    #region Component designer code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txTags;
    private System.Windows.Forms.Button buPopUp;
    private System.Windows.Forms.ToolTip ttMain;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.txTags = new System.Windows.Forms.TextBox();
      this.buPopUp = new System.Windows.Forms.Button();
      this.ttMain = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      //
      // txTags
      //
      this.txTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txTags.Location = new System.Drawing.Point(0, 0);
      this.txTags.Name = "txTags";
      this.txTags.ReadOnly = true;
      this.txTags.Size = new System.Drawing.Size(120, 20);
      this.txTags.TabIndex = 0;
      //
      // buPopUp
      //
      this.buPopUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buPopUp.FlatAppearance.BorderSize = 0;
      this.buPopUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buPopUp.Image = Properties.Resources.More;
      this.buPopUp.Location = new System.Drawing.Point(128, 0);
      this.buPopUp.Name = "buPopUp";
      this.buPopUp.Size = new System.Drawing.Size(20, 20);
      this.buPopUp.TabIndex = 1;
      this.buPopUp.UseVisualStyleBackColor = true;
      this.buPopUp.Click += new System.EventHandler(this.buPopUp_Click);
      //
      // TagEditor
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buPopUp);
      this.Controls.Add(this.txTags);
      this.Name = "TagEditor";
      this.Size = new System.Drawing.Size(150, 20);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
