namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    partial class DlgNewDenotationsBatch
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private Controls.ConceptPicker conpkTarget;
        private System.Windows.Forms.ToolStrip tsOccurrences;
        private System.Windows.Forms.ToolStripButton tsbuOccurrenceView;
        private System.Windows.Forms.ToolStripButton tsbuOccurrenceDelete;
        private System.Windows.Forms.ToolStrip tsTerms;
        private System.Windows.Forms.ToolStripButton tsbuCaseSensitive;
        private System.Windows.Forms.ToolStripButton tsbuFindTerms;
        private Basics.WinForms.Controls.BetterListView lvOccurrences;
        private System.Windows.Forms.ColumnHeader chTerm;
        private System.Windows.Forms.ColumnHeader chRange;
        private System.Windows.Forms.ColumnHeader chExcerpt;
        private System.Windows.Forms.TextBox txTerms;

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
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            conpkTarget = new Controls.ConceptPicker();
            tsOccurrences = new System.Windows.Forms.ToolStrip();
            tsbuOccurrenceView = new System.Windows.Forms.ToolStripButton();
            tsbuOccurrenceDelete = new System.Windows.Forms.ToolStripButton();
            tsTerms = new System.Windows.Forms.ToolStrip();
            tsbuCaseSensitive = new System.Windows.Forms.ToolStripButton();
            tsbuFindTerms = new System.Windows.Forms.ToolStripButton();
            lvOccurrences = new Basics.WinForms.Controls.BetterListView();
            chTerm = new System.Windows.Forms.ColumnHeader();
            chRange = new System.Windows.Forms.ColumnHeader();
            chExcerpt = new System.Windows.Forms.ColumnHeader();
            txTerms = new System.Windows.Forms.TextBox();
            paMain.SuspendLayout();
            tsOccurrences.SuspendLayout();
            tsTerms.SuspendLayout();
            SuspendLayout();
            // 
            // paMain
            // 
            paMain.Controls.Add(label8);
            paMain.Controls.Add(txTerms);
            paMain.Controls.Add(label7);
            paMain.Controls.Add(lvOccurrences);
            paMain.Controls.Add(label4);
            paMain.Controls.Add(tsTerms);
            paMain.Controls.Add(label3);
            paMain.Controls.Add(tsOccurrences);
            paMain.Controls.Add(label2);
            paMain.Controls.Add(conpkTarget);
            paMain.Controls.Add(label9);
            paMain.Size = new System.Drawing.Size(624, 338);
            // 
            // buCancel
            // 
            buCancel.Location = new System.Drawing.Point(537, 379);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new System.Drawing.Point(436, 379);
            // 
            // buCreate
            // 
            buCreate.Location = new System.Drawing.Point(355, 379);
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(37, 285);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(141, 15);
            label8.TabIndex = 11;
            label8.Text = "Select the target &concept:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(40, 109);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(236, 15);
            label7.TabIndex = 7;
            label7.Text = "Review and remove &occurrences as needed:";
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 285);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(16, 15);
            label4.TabIndex = 10;
            label4.Text = "3.";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 109);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(16, 15);
            label3.TabIndex = 6;
            label3.Text = "2.";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(40, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(255, 15);
            label2.TabIndex = 3;
            label2.Text = "Enter &terms to find, one per line, and click Find:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 9);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(16, 15);
            label9.TabIndex = 2;
            label9.Text = "1.";
            // 
            // conpkTarget
            // 
            conpkTarget.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            conpkTarget.Location = new System.Drawing.Point(40, 303);
            conpkTarget.Name = "conpkTarget";
            conpkTarget.Size = new System.Drawing.Size(572, 23);
            conpkTarget.TabIndex = 12;
            // 
            // tsOccurrences
            // 
            tsOccurrences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            tsOccurrences.Dock = System.Windows.Forms.DockStyle.None;
            tsOccurrences.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsOccurrences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuOccurrenceView, tsbuOccurrenceDelete });
            tsOccurrences.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsOccurrences.Location = new System.Drawing.Point(591, 127);
            tsOccurrences.Name = "tsOccurrences";
            tsOccurrences.Size = new System.Drawing.Size(24, 48);
            tsOccurrences.TabIndex = 9;
            // 
            // tsbuOccurrenceView
            // 
            tsbuOccurrenceView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuOccurrenceView.Image = Eldevia.LogosLink.Desktop.Properties.Resources.View;
            tsbuOccurrenceView.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuOccurrenceView.Name = "tsbuOccurrenceView";
            tsbuOccurrenceView.Size = new System.Drawing.Size(22, 20);
            tsbuOccurrenceView.ToolTipText = "View the selected occurrence";
            tsbuOccurrenceView.Click += tsbuOccurrenceView_Click;
            // 
            // tsbuOccurrenceDelete
            // 
            tsbuOccurrenceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuOccurrenceDelete.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            tsbuOccurrenceDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuOccurrenceDelete.Name = "tsbuOccurrenceDelete";
            tsbuOccurrenceDelete.Size = new System.Drawing.Size(22, 20);
            tsbuOccurrenceDelete.ToolTipText = "Delete the selected occurrences";
            tsbuOccurrenceDelete.Click += tsbuOccurrenceDelete_Click;
            // 
            // tsTerms
            // 
            tsTerms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            tsTerms.Dock = System.Windows.Forms.DockStyle.None;
            tsTerms.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsTerms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuCaseSensitive, tsbuFindTerms });
            tsTerms.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsTerms.Location = new System.Drawing.Point(591, 27);
            tsTerms.Name = "tsTerms";
            tsTerms.Size = new System.Drawing.Size(24, 48);
            tsTerms.TabIndex = 5;
            // 
            // tsbuCaseSensitive
            // 
            tsbuCaseSensitive.CheckOnClick = true;
            tsbuCaseSensitive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuCaseSensitive.Image = Eldevia.LogosLink.Desktop.Properties.Resources.CaseSensitive;
            tsbuCaseSensitive.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuCaseSensitive.Name = "tsbuCaseSensitive";
            tsbuCaseSensitive.Size = new System.Drawing.Size(22, 20);
            tsbuCaseSensitive.ToolTipText = "Make term search case sensitive";
            // 
            // tsbuFindTerms
            // 
            tsbuFindTerms.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuFindTerms.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Find;
            tsbuFindTerms.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuFindTerms.Name = "tsbuFindTerms";
            tsbuFindTerms.Size = new System.Drawing.Size(22, 20);
            tsbuFindTerms.ToolTipText = "Find terms throughout the discourse";
            tsbuFindTerms.Click += tsbuFindTerms_Click;
            // 
            // lvOccurrences
            // 
            lvOccurrences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvOccurrences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chTerm, chRange, chExcerpt });
            lvOccurrences.FullRowSelect = true;
            lvOccurrences.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvOccurrences.Location = new System.Drawing.Point(40, 127);
            lvOccurrences.Name = "lvOccurrences";
            lvOccurrences.Size = new System.Drawing.Size(540, 145);
            lvOccurrences.TabIndex = 8;
            lvOccurrences.UseCompatibleStateImageBehavior = false;
            lvOccurrences.View = System.Windows.Forms.View.Details;
            lvOccurrences.SelectedIndexChanged += lvOccurrences_SelectedIndexChanged;
            lvOccurrences.DoubleClick += lvOccurrences_DoubleClick;
            // 
            // chTerm
            // 
            chTerm.Text = "Term";
            chTerm.Width = 120;
            // 
            // chRange
            // 
            chRange.Text = "Range";
            chRange.Width = 75;
            // 
            // chExcerpt
            // 
            chExcerpt.Text = "Excerpt";
            chExcerpt.Width = 320;
            // 
            // txTerms
            // 
            txTerms.AcceptsReturn = true;
            txTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txTerms.Location = new System.Drawing.Point(40, 27);
            txTerms.Multiline = true;
            txTerms.Name = "txTerms";
            txTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txTerms.Size = new System.Drawing.Size(540, 69);
            txTerms.TabIndex = 4;
            // 
            // DlgNewDenotationsBatch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 414);
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            Name = "DlgNewDenotationsBatch";
            Text = "Add New Denotations";
            paMain.ResumeLayout(false);
            paMain.PerformLayout();
            tsOccurrences.ResumeLayout(false);
            tsOccurrences.PerformLayout();
            tsTerms.ResumeLayout(false);
            tsTerms.PerformLayout();
            ResumeLayout(false);
        }
    }
}
