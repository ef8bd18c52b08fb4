using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{
	// IO methods
	public partial class EntityComboBoxNav
	{


		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// components is created only when designer-added components need it, hence the null
			// check.
			if(disposing&&(components!=null)) {
				components.Dispose();
			}
			// Always called, whether or not disposing.
			base.Dispose(disposing);
		}



		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent() {
			ecbMain=new EntityComboBox();
			paDpiFix=new Panel();
			tsMain=new ToolStrip();
			tsbuNav=new ToolStripButton();
			paDpiFix.SuspendLayout();
			tsMain.SuspendLayout();
			SuspendLayout();
			// 
			// ecbMain
			// 
			ecbMain.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
			ecbMain.DropDownStyle=ComboBoxStyle.DropDownList;
			ecbMain.FormattingEnabled=true;
			ecbMain.Location=new System.Drawing.Point(0,0);
			ecbMain.Margin=new Padding(4,3,4,3);
			ecbMain.Name="ecbMain";
			ecbMain.SelectedEntity=null;
			ecbMain.Size=new System.Drawing.Size(222,23);
			ecbMain.TabIndex=0;
			ecbMain.SelectedIndexChanged += ecbMain_SelectedIndexChanged;
			// 
			// paDpiFix
			// 
			paDpiFix.Controls.Add(tsMain);
			paDpiFix.Controls.Add(ecbMain);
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
			tsMain.Items.AddRange(new ToolStripItem[] { tsbuNav });
			tsMain.Location=new System.Drawing.Point(218,0);
			tsMain.Name="tsMain";
			tsMain.RenderMode=ToolStripRenderMode.System;
			tsMain.Size=new System.Drawing.Size(32,23);
			tsMain.TabIndex=2;
			// 
			// tsbuNav
			// 
			tsbuNav.DisplayStyle=ToolStripItemDisplayStyle.Image;
			tsbuNav.Image=Properties.Resources.GoTo;
			tsbuNav.ImageTransparentColor=Color.Magenta;
			tsbuNav.Name="tsbuNav";
			tsbuNav.Size=new System.Drawing.Size(23,20);
			tsbuNav.Click += tsbuNav_Click;
			// 
			// EntityComboBoxNav
			// 
			AutoScaleDimensions=new System.Drawing.SizeF(7F,15F);
			AutoScaleMode=AutoScaleMode.Font;
			Controls.Add(paDpiFix);
			Margin=new Padding(4,3,4,3);
			Name="EntityComboBoxNav";
			Size=new System.Drawing.Size(250,23);
			paDpiFix.ResumeLayout(false);
			paDpiFix.PerformLayout();
			tsMain.ResumeLayout(false);
			tsMain.PerformLayout();
			ResumeLayout(false);

		}
	}
}
