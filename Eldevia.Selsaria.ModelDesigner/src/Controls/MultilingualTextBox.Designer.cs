namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;
	using System.Drawing.Design;
	using System.Resources;

	partial class MultilingualTextBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txTextBox = new System.Windows.Forms.TextBox();
			this.buPopUp = new System.Windows.Forms.Button();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.cxmuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.muCopyToAll = new System.Windows.Forms.ToolStripMenuItem();
			this.muEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.muCopyToBlanks = new System.Windows.Forms.ToolStripMenuItem();
			this.cxmuMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// txTextBox
			// 
			this.txTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txTextBox.Location = new System.Drawing.Point(0, 0);
			this.txTextBox.Name = "txTextBox";
			this.txTextBox.Size = new System.Drawing.Size(224, 20);
			this.txTextBox.TabIndex = 0;
			this.txTextBox.TextChanged += new System.EventHandler(this.txTextBox_TextChanged);
			// 
			// buPopUp
			// 
			this.buPopUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buPopUp.FlatAppearance.BorderSize = 0;
			this.buPopUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buPopUp.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Language;
			this.buPopUp.Location = new System.Drawing.Point(230, 0);
			this.buPopUp.Name = "buPopUp";
			this.buPopUp.Size = new System.Drawing.Size(20, 20);
			this.buPopUp.TabIndex = 1;
			this.buPopUp.UseVisualStyleBackColor = true;
			this.buPopUp.Click += new System.EventHandler(this.buPopUp_Click);
			// 
			// cxmuMain
			// 
			this.cxmuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muEdit,
            this.toolStripSeparator1,
            this.muCopyToAll,
            this.muCopyToBlanks});
			this.cxmuMain.Name = "cxmuMain";
			this.cxmuMain.Size = new System.Drawing.Size(154, 76);
			// 
			// muCopyToAll
			// 
			this.muCopyToAll.Name = "muCopyToAll";
			this.muCopyToAll.Size = new System.Drawing.Size(153, 22);
			this.muCopyToAll.Text = "Copy to All";
			this.muCopyToAll.Click += new System.EventHandler(this.muCopyToAll_Click);
			// 
			// muEdit
			// 
			this.muEdit.Name = "muEdit";
			this.muEdit.Size = new System.Drawing.Size(153, 22);
			this.muEdit.Text = "Edit...";
			this.muEdit.Click += new System.EventHandler(this.muEdit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
			// 
			// muCopyToBlanks
			// 
			this.muCopyToBlanks.Name = "muCopyToBlanks";
			this.muCopyToBlanks.Size = new System.Drawing.Size(153, 22);
			this.muCopyToBlanks.Text = "Copy to Blanks";
			this.muCopyToBlanks.Click += new System.EventHandler(this.muCopyToBlanks_Click);
			// 
			// MultilingualTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buPopUp);
			this.Controls.Add(this.txTextBox);
			this.Name = "MultilingualTextBox";
			this.Size = new System.Drawing.Size(250, 20);
			this.EnabledChanged += new System.EventHandler(this.MultilingualTextBox_EnabledChanged);
			this.VisibleChanged += new System.EventHandler(this.MultilingualTextBox_VisibleChanged);
			this.cxmuMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txTextBox;
		private System.Windows.Forms.Button buPopUp;
		private System.Windows.Forms.ToolTip ttMain;
		private System.Windows.Forms.ContextMenuStrip cxmuMain;
		private System.Windows.Forms.ToolStripMenuItem muCopyToAll;
		private System.Windows.Forms.ToolStripMenuItem muEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem muCopyToBlanks;
	}

	#region Custom designer for the multilingual text box control

	/// <summary>
	/// Designer support for a <see cref="MultilingualTextBox"/> user control.
	/// </summary>
	internal class MultilingualTextBoxDesigner : ControlDesigner
	{
		#region Custom designer rules for snaplines and selection

		/// <summary>
		/// Defines the editor's rules for allowing and disallowing movement and resizing.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				if (((MultilingualTextBox)this.Control).Multiline)
					return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.TopSizeable | SelectionRules.BottomSizeable |
						SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
				else
					return SelectionRules.Moveable | SelectionRules.Visible |
						SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
			}
		}

		/// <summary>
		/// Gets the collection of snap lines used by the parent designer that provides alignment
		/// services for controls.
		/// </summary>
		public override IList SnapLines
		{
			get
			{
				IList snapLines = base.SnapLines;

				snapLines.Add(new SnapLine(SnapLineType.Baseline, 15));
				snapLines.Add(new SnapLine(SnapLineType.Vertical, Control.Width - 26));

				return snapLines;
			}
		}

		#endregion
	}

	#endregion
}
