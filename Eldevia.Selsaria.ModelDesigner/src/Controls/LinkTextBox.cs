/*
 * A read-only text box with a navigate button beside it, raising LinkClick when the button is
 * pressed and linking is allowed. Unlike the combo variant, the button state depends only on
 * CanUseLinkButton and not on the text. The CanUseLinkButton setter is the only place that sets
 * the button's image, cursor, tooltip and enabled state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
    [Designer(typeof(LinkTextBoxDesigner))]
    internal class LinkTextBox : System.Windows.Forms.UserControl
    {
        private bool m_bCanUseLinkButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txTextBox;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.Button buLink;

        public LinkTextBox()
        {
            InitializeComponent();
            // Assigns the field directly instead of going through the property, so the button
            // keeps its designer defaults (enabled, no image) until CanUseLinkButton is assigned.
            m_bCanUseLinkButton = true;
        }

        public event EventHandler LinkClick;

        [DefaultValue(true)]
        [Description("Get or set whether the link button may be used.")]
        public bool CanUseLinkButton
        {
            get
            {
                return m_bCanUseLinkButton;
            }
            set
            {
                m_bCanUseLinkButton = value;
                if (m_bCanUseLinkButton)
                {
                    buLink.Image = Properties.Resources.NavigateForward;
                    buLink.Cursor = System.Windows.Forms.Cursors.Hand;
                    // The tooltip copies the current text once. Text set later is not reflected,
                    // so set the text before assigning CanUseLinkButton.
                    ttMain.SetToolTip(buLink, "Navigate to " + txTextBox.Text);
                }
                else
                {
                    buLink.Image = Properties.Resources.NavigateForwardDimmed;
                    buLink.Cursor = System.Windows.Forms.Cursors.Default;
                    ttMain.RemoveAll();
                }

                buLink.Enabled = m_bCanUseLinkButton;
            }
        }

        /// <summary>
        /// Callers fill the text through this inner box; InitializeComponent makes it read-only.
        /// </summary>
        public System.Windows.Forms.TextBox TextBox
        {
            get
            {
                return txTextBox;
            }
        }

        private void RaiseLinkClick()
        {
            LinkClick?.Invoke(this, new EventArgs());
        }

        private void buLink_Click(object sender, EventArgs e)
        {
            // LinkClick is raised only while linking is allowed.
            if (CanUseLinkButton == true)
                RaiseLinkClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txTextBox = new System.Windows.Forms.TextBox();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.buLink = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txTextBox
            // 
            this.txTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txTextBox.Location = new System.Drawing.Point(0, 0);
            this.txTextBox.Name = "txTextBox";
            this.txTextBox.ReadOnly = true;
            this.txTextBox.Size = new System.Drawing.Size(224, 20);
            this.txTextBox.TabIndex = 0;
            // 
            // buLink
            // 
            this.buLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buLink.FlatAppearance.BorderSize = 0;
            this.buLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buLink.Location = new System.Drawing.Point(230, -1);
            this.buLink.Name = "buLink";
            this.buLink.Size = new System.Drawing.Size(20, 20);
            this.buLink.TabIndex = 2;
            this.buLink.UseVisualStyleBackColor = true;
            this.buLink.Click += new System.EventHandler(this.buLink_Click);
            // 
            // LinkTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buLink);
            this.Controls.Add(this.txTextBox);
            this.Name = "LinkTextBox";
            this.Size = new System.Drawing.Size(250, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Allows moving and horizontal resizing only; the text box fixes the height.
    /// </summary>
    internal class LinkTextBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
            }
        }
        public override System.Collections.IList SnapLines
        {
            get
            {
                System.Collections.IList baseSnapLines = base.SnapLines;
                // The baseline snap line sits 15 pixels below the top, the same offset
                // CardinalityBox uses for its text box.
                baseSnapLines.Add(new System.Windows.Forms.Design.Behavior.SnapLine(SnapLineType.Baseline, 15));
                return baseSnapLines;
            }
        }
    }
}
