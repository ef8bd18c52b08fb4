using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Eldevia.Basics.WinForms.Controls
{
	// IO methods
	public partial class FileNameTextBox
	{


		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// components is only created for designer-added components, hence the null check.
			if(disposing&&(components!=null)) {
				components.Dispose();
			}
			// Always called, whether or not disposing.
			base.Dispose(disposing);
		}



		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent() {
			txMain=new TextBox();
			paDpiFix=new Panel();
			tsMain=new ToolStrip();
			tsbuBrowse=new ToolStripButton();
			paDpiFix.SuspendLayout();
			tsMain.SuspendLayout();
			SuspendLayout();
			// 
			// txMain
			// 
			txMain.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
			txMain.Location=new System.Drawing.Point(0,0);
			txMain.Margin=new Padding(4,3,4,3);
			txMain.Name="txMain";
			txMain.Size=new System.Drawing.Size(220,23);
			txMain.TabIndex=0;
			txMain.TextChanged += txMain_TextChanged; // Also triggers when updated not by a user but programmatically
			// 
			// paDpiFix
			// 
			paDpiFix.Controls.Add(tsMain);
			paDpiFix.Controls.Add(txMain);
			paDpiFix.Dock=DockStyle.Fill;
			paDpiFix.Location=new System.Drawing.Point(0,0);
			paDpiFix.Name="paDpiFix";
			paDpiFix.Size=new System.Drawing.Size(250,23);
			paDpiFix.TabIndex=0;
			// 
			// tsMain
			// 
			tsMain.Dock=DockStyle.Right;
			tsMain.GripStyle=ToolStripGripStyle.Hidden;
			tsMain.Items.AddRange(new ToolStripItem[] { tsbuBrowse });
			tsMain.Location=new System.Drawing.Point(218,0);
			tsMain.Name="tsMain";
			tsMain.RenderMode=ToolStripRenderMode.System;
			tsMain.Size=new System.Drawing.Size(32,23);
			tsMain.TabIndex=1;
			// 
			// tsbuBrowse
			// 
			tsbuBrowse.DisplayStyle=ToolStripItemDisplayStyle.Image;
			tsbuBrowse.Image=Properties.Resources.Pick;
			tsbuBrowse.ImageTransparentColor=Color.Magenta;
			tsbuBrowse.Name="tsbuBrowse";
			tsbuBrowse.Size=new System.Drawing.Size(23,20);
			tsbuBrowse.ToolTipText="Browse for a file";
			tsbuBrowse.Click += tsbuBrowse_Click;
			// 
			// FileNameTextBox
			// 
			AutoScaleDimensions=new System.Drawing.SizeF(7F,15F);
			AutoScaleMode=AutoScaleMode.Font;
			Controls.Add(paDpiFix);
			Margin=new Padding(4,3,4,3);
			Name="FileNameTextBox";
			Size=new System.Drawing.Size(250,23);
			paDpiFix.ResumeLayout(false);
			paDpiFix.PerformLayout();
			tsMain.ResumeLayout(false);
			tsMain.PerformLayout();
			ResumeLayout(false);

		}
	}



	/// <summary>The designer for the file name text box.</summary>
	internal class FileNameTextBoxDesigner:ControlDesigner
	{
		/// <summary>
		/// Only horizontal resizing and moving are offered in the designer, so the height stays
		/// fixed.
		/// </summary>
		public override SelectionRules SelectionRules => SelectionRules.Visible|SelectionRules.LeftSizeable|SelectionRules.RightSizeable|SelectionRules.Moveable;

		public override System.Collections.IList SnapLines {
			get {
				var sll=base.SnapLines;
				sll.Add(new System.Windows.Forms.Design.Behavior.SnapLine(System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,15));
				return sll;
			}
		}
	}
}
