/*
 * Shows a Model's guid, name, version and seal manifest in read-only fields. SetUp stores the
 * model and calls ShowData, which either fills the fields or, for a null model, hides the details
 * panel and shows a grey "No model." message. The seal manifest is handed to a nested
 * SealManifestViewer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
    [Designer(typeof(ModelSummaryViewerDesigner))]
    internal class ModelSummaryViewer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigned only through SetUp; protected so derived viewers can read it.
        /// </summary>
        protected Model m_mo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel paDetails;
        private System.Windows.Forms.Label laMessage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txGuid;
        private System.Windows.Forms.TextBox txVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.Label label1;
        private SealManifestViewer sealvwSealManifestViewer;

        public ModelSummaryViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call replaces the model and refreshes every field.
        /// </summary>
        internal void SetUp(Model mo)
        {
            m_mo = mo;
            ShowData();
        }

        internal Model Model
        {
            get
            {
                return m_mo;
            }
        }

        private void ShowData()
        {
            // The message label and the details panel share the top-left corner, so exactly one is
            // made visible.
            if (m_mo == null)
            {
                laMessage.Visible = true;
                paDetails.Visible = false;
                laMessage.Text = "No model.";
                return;
            }

            laMessage.Visible = false;
            paDetails.Visible = true;

            txGuid.Text = m_mo.Guid;
            txName.Text = m_mo.Name;
            txVersion.Text = m_mo.Version.AsText;
            // The nested viewer's SetUp gets the manifest and fills its own contents.
            sealvwSealManifestViewer.SetUp(m_mo.SealManifest);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.paDetails = new System.Windows.Forms.Panel();
            this.sealvwSealManifestViewer = new SealManifestViewer();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txGuid = new System.Windows.Forms.TextBox();
            this.txVersion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.laMessage = new System.Windows.Forms.Label();
            this.paDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // paDetails
            // 
            this.paDetails.Controls.Add(this.sealvwSealManifestViewer);
            this.paDetails.Controls.Add(this.label5);
            this.paDetails.Controls.Add(this.label2);
            this.paDetails.Controls.Add(this.txGuid);
            this.paDetails.Controls.Add(this.txVersion);
            this.paDetails.Controls.Add(this.label3);
            this.paDetails.Controls.Add(this.txName);
            this.paDetails.Controls.Add(this.label1);
            this.paDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paDetails.Location = new System.Drawing.Point(0, 0);
            this.paDetails.Name = "paDetails";
            this.paDetails.Size = new System.Drawing.Size(473, 92);
            this.paDetails.TabIndex = 1;
            // 
            // sealvwSealManifestViewer
            // 
            this.sealvwSealManifestViewer.Location = new System.Drawing.Point(87, 72);
            this.sealvwSealManifestViewer.Margin = new System.Windows.Forms.Padding(2);
            this.sealvwSealManifestViewer.Name = "sealvwSealManifestViewer";
            this.sealvwSealManifestViewer.Size = new System.Drawing.Size(386, 20);
            this.sealvwSealManifestViewer.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 75);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Seal manifest:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Guid:";
            // 
            // txGuid
            // 
            this.txGuid.Location = new System.Drawing.Point(87, 0);
            this.txGuid.Margin = new System.Windows.Forms.Padding(2);
            this.txGuid.Name = "txGuid";
            this.txGuid.ReadOnly = true;
            this.txGuid.Size = new System.Drawing.Size(215, 20);
            this.txGuid.TabIndex = 1;
            // 
            // txVersion
            // 
            this.txVersion.Location = new System.Drawing.Point(87, 48);
            this.txVersion.Margin = new System.Windows.Forms.Padding(2);
            this.txVersion.Name = "txVersion";
            this.txVersion.ReadOnly = true;
            this.txVersion.Size = new System.Drawing.Size(68, 20);
            this.txVersion.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 51);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Version:";
            // 
            // txName
            // 
            this.txName.Location = new System.Drawing.Point(87, 24);
            this.txName.Margin = new System.Windows.Forms.Padding(2);
            this.txName.Name = "txName";
            this.txName.ReadOnly = true;
            this.txName.Size = new System.Drawing.Size(250, 20);
            this.txName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name:";
            // 
            // laMessage
            // 
            this.laMessage.AutoSize = true;
            this.laMessage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.laMessage.Location = new System.Drawing.Point(0, 3);
            this.laMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.laMessage.Name = "laMessage";
            this.laMessage.Size = new System.Drawing.Size(64, 13);
            this.laMessage.TabIndex = 0;
            this.laMessage.Text = "(laMessage)";
            // 
            // ModelSummaryViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laMessage);
            this.Controls.Add(this.paDetails);
            this.Name = "ModelSummaryViewer";
            this.Size = new System.Drawing.Size(473, 92);
            this.paDetails.ResumeLayout(false);
            this.paDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Moving is allowed but resizing is not, so the 473 by 92 layout is kept.
    /// </summary>
    internal class ModelSummaryViewerDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Moveable | SelectionRules.Visible;
            }
        }
    }
}
