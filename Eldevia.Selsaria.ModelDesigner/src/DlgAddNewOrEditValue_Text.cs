/*
 * Lets the user enter a Text value in a box that switches between one line and a taller multi-line
 * area. SetUp resets m_bIsUnfolded and captures m_szUnfoldedSize, and together these decide the
 * layout. buUnfoldFold_Click flips the flag and calls ShowData again, which resizes the dialog and
 * the box before filling it. ShowData refills the text from the edited value, or else the
 * template, only when the box is empty, so folding and unfolding keep what the user typed.
 * Data_Content returns the raw text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.SelsariaDoc.DocHelpers;
using Eldevia.Selsaria.ModellingEngine;
using Object = System.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Text type.
    /// </summary>
    internal class DlgAddNewOrEditValue_Text : DlgAddNewOrEditValue
    {
        #region Public

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewOrEditValue_Text()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override void SetUp(ValueSet vaset, Value va)
        {
            base.SetUp(vaset, va);

            // start with folded content
            m_bIsUnfolded    = false;
            // Each SetUp starts folded and keeps the dialog's current Size as the base that
            // ShowData restores or grows from.
            m_szUnfoldedSize = Size;

            ShowData();
        }

        public override void SetTemplate(Value vaTemplate)
        {
            m_vaTemplate = vaTemplate;

            ShowData();
        }

        public override Object Data_Content
        {
            get
            {
                return txContent.Text;
            }
        }

        #endregion

        #endregion

        #region Private

        #region Data members

        /// <summary>
        /// True while the multi-line layout is shown. Only buUnfoldFold_Click flips it, and SetUp
        /// resets it to false.
        /// </summary>
        private Boolean m_bIsUnfolded;
        /// <summary>
        /// Holds the size captured in SetUp. The folded layout uses it as it is, and the unfolded
        /// layout adds 200×60 to it. It stays 0×0 until SetUp runs.
        /// </summary>
        private Size    m_szUnfoldedSize;

        #endregion

        #region Event handling

        private void ShowDialogHelp()
        {
            if (m_va == null)
                Facade.ShowContextHelpDialog("AddNewTextValue");
            else
                Facade.ShowContextHelpDialog("EditTextValue");
        }

        protected override Control GetContentControl()
        {
            return txContent;
        }

        protected override bool ValidateData()
        {
            // A true result from the base check skips the text check. Only a false result leads to
            // ValidateFieldText, which is given the widest bounds, 0 to Int32.MaxValue.
            if (base.ValidateData())
                return true;

            if (!(Validator.ValidateFieldText("Content", txContent, 0, Int32.MaxValue)))
                return false;

            return true;
        }

        protected override void ShowData()
        {
            // In the folded layout, the dialog goes back to the captured size with a 20-pixel,
            // single-line box. The box is anchored top, left and right, so it widens with the
            // dialog but never grows taller.
            if (!m_bIsUnfolded)
            {
                Size = m_szUnfoldedSize;

                buUnfoldFold.Image  = Properties.Resources.UnfoldDown;

                txContent.Multiline = false;
                txContent.Height    = 20;
                txContent.Anchor    = ((AnchorStyles)((AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right)));
                txContent.ScrollBars = ScrollBars.None;
            }
            else
            {
                const Int32 m_cTxMultilineHeight = 80;

                // The dialog grows 200 pixels wider, and taller by the box's extra height of 80 −
                // 20 = 60. For example, a captured 440×229 becomes 640×289.
                Size = m_szUnfoldedSize + new Size(200, m_cTxMultilineHeight - 20);

                buUnfoldFold.Image  = Properties.Resources.FoldUp;

                txContent.Multiline = true;
                txContent.Height    = m_cTxMultilineHeight;
                // Anchoring on all four sides lets the multi-line box stretch both ways when the
                // user resizes the dialog.
                txContent.Anchor    = ((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Bottom)
                            |(AnchorStyles.Left|AnchorStyles.Right))));
                            txContent.ScrollBars = ScrollBars.Vertical;
            }

            if (chkSetToUnknown.Checked)
            {
                txContent.Enabled = false;
                // Emptying the text here also means the empty check below refills it once the
                // unknown box is unticked.
                txContent.Text    = string.Empty;
            }
            else
            {
                txContent.Enabled = true;

                // Filling only an empty box keeps edits across fold and unfold. Text the user
                // clears by hand is refilled from the value or template on the next ShowData.
                if (txContent.Text == string.Empty)
                {
                    if (m_va != null)
                        txContent.Text = UIHelpers.GetValueContentAsEditable(m_va);

                    else if (m_vaTemplate != null)
                        txContent.Text = UIHelpers.GetValueContentAsEditable(m_vaTemplate);
                }
            }
        }

        private void DlgAddNewOrEditValue_Text_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgAddNewOrEditValue_Text_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        private void buUnfoldFold_Click(object sender, EventArgs e)
        {
            // Flipping the flag and re-running ShowData switches between the two layouts without
            // touching the text.
            m_bIsUnfolded = !m_bIsUnfolded;

            ShowData();

            // Focus goes back to the text box, since clicking the button moved it there.
            txContent.Focus();
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txContent;
        private Button buUnfoldFold;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            // Disposing the base Form also disposes txContent and buUnfoldFold with the other
            // child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txContent = new System.Windows.Forms.TextBox();
            this.buUnfoldFold = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txContent
            // 
            this.txContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txContent.Location = new System.Drawing.Point(124, 64);
            this.txContent.Name = "txContent";
            this.txContent.Size = new System.Drawing.Size(262, 20);
            this.txContent.TabIndex = 5;
            // 
            // buUnfoldFold
            // 
            this.buUnfoldFold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buUnfoldFold.FlatAppearance.BorderSize = 0;
            this.buUnfoldFold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buUnfoldFold.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.UnfoldDown;
            this.buUnfoldFold.Location = new System.Drawing.Point(392, 64);
            this.buUnfoldFold.Name = "buUnfoldFold";
            this.buUnfoldFold.Size = new System.Drawing.Size(20, 20);
            this.buUnfoldFold.TabIndex = 6;
            this.buUnfoldFold.UseVisualStyleBackColor = true;
            this.buUnfoldFold.Click += new System.EventHandler(this.buUnfoldFold_Click);
            // 
            // DlgAddNewOrEditValue_Text
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.buUnfoldFold);
            this.Controls.Add(this.txContent);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(440, 229);
            this.Name = "DlgAddNewOrEditValue_Text";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewOrEditValue_Text_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewOrEditValue_Text_HelpRequested);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbCertainty, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.chkSetToUnknown, 0);
            this.Controls.SetChildIndex(this.txContent, 0);
            this.Controls.SetChildIndex(this.buUnfoldFold, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
