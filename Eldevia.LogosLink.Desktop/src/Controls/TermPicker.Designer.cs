namespace Eldevia.LogosLink.Desktop.Controls
{
	partial class TermPicker
	{
		private System.ComponentModel.IContainer components = null;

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
			this.paMain = new System.Windows.Forms.Panel();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsddbuFilter = new System.Windows.Forms.ToolStripDropDownButton();
			this.miShowCategoryNouns = new System.Windows.Forms.ToolStripMenuItem();
			this.miShowAtomNouns = new System.Windows.Forms.ToolStripMenuItem();
			this.miShowAdjectives = new System.Windows.Forms.ToolStripMenuItem();
			this.miShowVerbs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miShowSuggestedOnly = new System.Windows.Forms.ToolStripMenuItem();
			this.miShowAll = new System.Windows.Forms.ToolStripMenuItem();
			this.itpkMain = new ItemPicker();
			this.paMain.SuspendLayout();
			this.tsMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// paMain
			//
			this.paMain.Controls.Add(this.tsMain);
			this.paMain.Controls.Add(this.itpkMain);
			this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paMain.Location = new System.Drawing.Point(0, 0);
			this.paMain.Name = "paMain";
			this.paMain.Size = new System.Drawing.Size(279, 23);
			this.paMain.TabIndex = 0;
			//
			// tsMain
			//
			this.tsMain.Dock = System.Windows.Forms.DockStyle.Right;
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsddbuFilter});
			this.tsMain.Location = new System.Drawing.Point(247, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsMain.Size = new System.Drawing.Size(32, 23);
			this.tsMain.TabIndex = 1;
			//
			// tsddbuFilter
			//
			this.tsddbuFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbuFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miShowCategoryNouns,
				this.miShowAtomNouns,
				this.miShowAdjectives,
				this.miShowVerbs,
				this.toolStripMenuItem1,
				this.miShowSuggestedOnly,
				this.miShowAll});
			this.tsddbuFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Pick;
			this.tsddbuFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuFilter.Name = "tsddbuFilter";
			this.tsddbuFilter.Size = new System.Drawing.Size(29, 20);
			this.tsddbuFilter.ToolTipText = "Filter kinds of terms to show";
			//
			// miShowCategoryNouns
			//
			this.miShowCategoryNouns.CheckOnClick = true;
			this.miShowCategoryNouns.Name = "miShowCategoryNouns";
			this.miShowCategoryNouns.Size = new System.Drawing.Size(192, 22);
			this.miShowCategoryNouns.Text = "Show Categoty Nouns";
			this.miShowCategoryNouns.ToolTipText = "Show category nouns";
			this.miShowCategoryNouns.Click += new System.EventHandler(this.miShowCategoryNouns_Click);
			//
			// miShowAtomNouns
			//
			this.miShowAtomNouns.CheckOnClick = true;
			this.miShowAtomNouns.Name = "miShowAtomNouns";
			this.miShowAtomNouns.Size = new System.Drawing.Size(192, 22);
			this.miShowAtomNouns.Text = "Show Atom Nouns";
			this.miShowAtomNouns.ToolTipText = "Show atom nouns";
			this.miShowAtomNouns.Click += new System.EventHandler(this.miShowAtomNouns_Click);
			//
			// miShowAdjectives
			//
			this.miShowAdjectives.CheckOnClick = true;
			this.miShowAdjectives.Name = "miShowAdjectives";
			this.miShowAdjectives.Size = new System.Drawing.Size(192, 22);
			this.miShowAdjectives.Text = "Show Adjectives";
			this.miShowAdjectives.ToolTipText = "Show adjectives";
			this.miShowAdjectives.Click += new System.EventHandler(this.miShowAdjectives_Click);
			//
			// miShowVerbs
			//
			this.miShowVerbs.CheckOnClick = true;
			this.miShowVerbs.Name = "miShowVerbs";
			this.miShowVerbs.Size = new System.Drawing.Size(192, 22);
			this.miShowVerbs.Text = "Show Verbs";
			this.miShowVerbs.ToolTipText = "Show verbs";
			this.miShowVerbs.Click += new System.EventHandler(this.miShowVerbs_Click);
			//
			// toolStripMenuItem1
			//
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 6);
			//
			// miShowSuggestedOnly
			//
			this.miShowSuggestedOnly.Name = "miShowSuggestedOnly";
			this.miShowSuggestedOnly.Size = new System.Drawing.Size(192, 22);
			this.miShowSuggestedOnly.Text = "Show Suggested Only";
			this.miShowSuggestedOnly.ToolTipText = "Show suggested term kinds only";
			this.miShowSuggestedOnly.Click += new System.EventHandler(this.miShowSuggestedOnly_Click);
			//
			// miShowAll
			//
			this.miShowAll.Name = "miShowAll";
			this.miShowAll.Size = new System.Drawing.Size(192, 22);
			this.miShowAll.Text = "Show All";
			this.miShowAll.ToolTipText = "Show all term kinds";
			this.miShowAll.Click += new System.EventHandler(this.miShowAll_Click);
			//
			// itpkMain
			//
			this.itpkMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.itpkMain.Location = new System.Drawing.Point(0, 1);
			this.itpkMain.Name = "itpkMain";
			this.itpkMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkMain.Properties.NullText = "(none)";
			this.itpkMain.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			this.itpkMain.Size = new System.Drawing.Size(246, 20);
			this.itpkMain.TabIndex = 0;
			//
			// TermPicker
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.paMain);
			this.Name = "TermPicker";
			this.Size = new System.Drawing.Size(279, 23);
			this.paMain.ResumeLayout(false);
			this.paMain.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkMain.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel paMain;
		private ItemPicker itpkMain;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripDropDownButton tsddbuFilter;
		private System.Windows.Forms.ToolStripMenuItem miShowCategoryNouns;
		private System.Windows.Forms.ToolStripMenuItem miShowAtomNouns;
		private System.Windows.Forms.ToolStripMenuItem miShowAdjectives;
		private System.Windows.Forms.ToolStripMenuItem miShowVerbs;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miShowSuggestedOnly;
		private System.Windows.Forms.ToolStripMenuItem miShowAll;
	}
}
