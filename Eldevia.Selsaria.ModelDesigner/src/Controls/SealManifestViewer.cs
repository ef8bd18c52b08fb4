/*
 * Displays a SealManifest as its hash and timestamp with a clickable verify icon, or a message
 * when there is no manifest. SetUp stores the manifest and calls ShowData, which chooses between
 * the message label and the details panel and sets the icon's image, cursor and tooltip. Clicking
 * the icon runs the manifest's Verify and swaps the icon to success or failure; that result stays
 * shown until SetUp redraws the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  /// <summary>
  /// The designer limits the control to moving in the form designer, with no resize handles.
  /// </summary>
  [Designer(typeof(SealManifestViewerDesigner))]
  internal class SealManifestViewer : UserControl
  {
    /// <summary>
    /// Initialize the control.
    /// </summary>
    public SealManifestViewer()
    {
      InitializeComponent();
      m_bqIsVerified = null;
    }

    /// <summary>
    /// Give the control information about the seal manifest to display.
    /// </summary>
    internal void SetUp(SealManifest seal)
    {
      m_seal = seal;
      ShowData();
    }

    #region Properties

    /// <summary>
    /// The seal manifest being displayed.
    /// </summary>
    internal SealManifest SealManifest
    {
      get
      {
        return m_seal;
      }
    }

    #endregion

    #region Internals

    /// <summary>
    /// Refresh the UI.
    /// </summary>
    private void ShowData()
    {
      // With no manifest the details panel is hidden, the icon is disabled and every tooltip is
      // removed, so a click does nothing.
      if (m_seal is null)
      {
        laMessage.Visible = true;
        paDetails.Visible = false;
        laMessage.Text = "No seal manifest.";
        picVerify.Image = Properties.Resources.VerifyDisabled;
        picVerify.Cursor = Cursors.Default;
        ttMain.RemoveAll();
        return;
      }
      laMessage.Visible = false;
      paDetails.Visible = true;
      txIntegrityHash.Text = m_seal.IntegrityHash.ToString("X");
      txTimestamp.Text = m_seal.Timestamp.ToString("G");
      // Verification needs the manifest's Model; without one the icon shows as disabled and the
      // tooltips are cleared.
      if (m_seal.Model != null)
      {
        picVerify.Image = Properties.Resources.VerifyPending;
        picVerify.Cursor = Cursors.Hand;
        ttMain.SetToolTip(picVerify, "Verify this seal's integrity");
      }
      else
      {
        picVerify.Image = Properties.Resources.VerifyDisabled;
        picVerify.Cursor = Cursors.Default;
        ttMain.RemoveAll();
      }
    }

    #endregion

    #region Control event handlers

    private void picVerify_Click(object sender, EventArgs e)
    {
      // Same guard as ShowData, since the click handler stays attached even while the icon is
      // shown disabled.
      if (m_seal is null || m_seal.Model == null)
      {
        return;
      }
      m_bqIsVerified = m_seal.Verify();
      // Any result other than true shows the failure image; each click calls Verify again rather
      // than reusing the last result.
      if (m_bqIsVerified == true)
      {
        picVerify.Image = Properties.Resources.VerifySuccess;
        ttMain.SetToolTip(picVerify, "Seal verified OK; click to re-verify");
      }
      else
      {
        picVerify.Image = Properties.Resources.VerifyFail;
        ttMain.SetToolTip(picVerify, "Seal verification failed; click to re-verify");
      }
    }

    #endregion

    #region Member data

    protected SealManifest m_seal;
    private bool? m_bqIsVerified;

    #endregion

    #region Component designer code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel paDetails;
    private System.Windows.Forms.TextBox txTimestamp;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txIntegrityHash;
    private System.Windows.Forms.Label laMessage;
    private System.Windows.Forms.PictureBox picVerify;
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
      this.paDetails = new System.Windows.Forms.Panel();
      this.picVerify = new System.Windows.Forms.PictureBox();
      this.txTimestamp = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.txIntegrityHash = new System.Windows.Forms.TextBox();
      this.laMessage = new System.Windows.Forms.Label();
      this.ttMain = new System.Windows.Forms.ToolTip(this.components);
      this.paDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picVerify)).BeginInit();
      this.SuspendLayout();
      //
      // paDetails
      //
      this.paDetails.Controls.Add(this.picVerify);
      this.paDetails.Controls.Add(this.txTimestamp);
      this.paDetails.Controls.Add(this.label2);
      this.paDetails.Controls.Add(this.label1);
      this.paDetails.Controls.Add(this.txIntegrityHash);
      this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.paDetails.Location = new System.Drawing.Point(0, 0);
      this.paDetails.Margin = new System.Windows.Forms.Padding(2);
      this.paDetails.Name = "paDetails";
      this.paDetails.Size = new System.Drawing.Size(386, 20);
      this.paDetails.TabIndex = 0;
      //
      // picVerify
      //
      this.picVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.picVerify.Location = new System.Drawing.Point(370, 2);
      this.picVerify.Name = "picVerify";
      this.picVerify.Size = new System.Drawing.Size(16, 16);
      this.picVerify.TabIndex = 4;
      this.picVerify.TabStop = false;
      this.picVerify.Click += new System.EventHandler(this.picVerify_Click);
      //
      // txTimestamp
      //
      this.txTimestamp.Location = new System.Drawing.Point(244, 0);
      this.txTimestamp.Margin = new System.Windows.Forms.Padding(2);
      this.txTimestamp.Name = "txTimestamp";
      this.txTimestamp.ReadOnly = true;
      this.txTimestamp.Size = new System.Drawing.Size(115, 20);
      this.txTimestamp.TabIndex = 3;
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
      this.label2.Location = new System.Drawing.Point(182, 3);
      this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(58, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Timestamp";
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
      this.label1.Location = new System.Drawing.Point(0, 3);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(32, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Hash";
      //
      // txIntegrityHash
      //
      this.txIntegrityHash.Location = new System.Drawing.Point(36, 0);
      this.txIntegrityHash.Margin = new System.Windows.Forms.Padding(2);
      this.txIntegrityHash.Name = "txIntegrityHash";
      this.txIntegrityHash.ReadOnly = true;
      this.txIntegrityHash.Size = new System.Drawing.Size(135, 20);
      this.txIntegrityHash.TabIndex = 1;
      //
      // laMessage
      //
      this.laMessage.AutoSize = true;
      this.laMessage.ForeColor = System.Drawing.SystemColors.GrayText;
      this.laMessage.Location = new System.Drawing.Point(0, 3);
      this.laMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.laMessage.Name = "laMessage";
      this.laMessage.Size = new System.Drawing.Size(64, 13);
      this.laMessage.TabIndex = 2;
      this.laMessage.Text = "(laMessage)";
      //
      // SealManifestViewer
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.laMessage);
      this.Controls.Add(this.paDetails);
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "SealManifestViewer";
      this.Size = new System.Drawing.Size(386, 20);
      this.paDetails.ResumeLayout(false);
      this.paDetails.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picVerify)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
