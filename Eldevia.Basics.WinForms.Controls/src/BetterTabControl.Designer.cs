namespace Eldevia.Basics.WinForms.Controls
{
	partial class BetterTabControl
	{
		System.ComponentModel.IContainer? components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			splMain = new System.Windows.Forms.SplitContainer();
			tab1 = new System.Windows.Forms.TabControl();
			imglsMain = new System.Windows.Forms.ImageList(components);
			tab2 = new System.Windows.Forms.TabControl();
			((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
			splMain.Panel1.SuspendLayout();
			splMain.Panel2.SuspendLayout();
			splMain.SuspendLayout();
			SuspendLayout();
			// 
			// splMain
			// 
			splMain.Dock = System.Windows.Forms.DockStyle.Fill;
			splMain.Location = new System.Drawing.Point(0, 0);
			splMain.Name = "splMain";
			// 
			// splMain.Panel1
			// 
			splMain.Panel1.Controls.Add(tab1);
			// 
			// splMain.Panel2
			// 
			splMain.Panel2.Controls.Add(tab2);
			splMain.Size = new System.Drawing.Size(300, 200);
			splMain.SplitterDistance = 150;
			splMain.TabIndex = 0;
			splMain.SplitterMoved += splMain_SplitterMoved;
			splMain.DoubleClick += splMain_DoubleClick;
			// 
			// tab1
			// 
			tab1.Dock = System.Windows.Forms.DockStyle.Fill;
			tab1.ImageList = imglsMain;
			tab1.Location = new System.Drawing.Point(0, 0);
			tab1.Name = "tab1";
			tab1.SelectedIndex = 0;
			tab1.Size = new System.Drawing.Size(150, 200);
			tab1.TabIndex = 0;
			tab1.DrawItem += tab1_DrawItem;
			tab1.SelectedIndexChanged += tab1_SelectedIndexChanged;
			tab1.Enter += tab1_Enter;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tab2
			// 
			tab2.Dock = System.Windows.Forms.DockStyle.Fill;
			tab2.ImageList = imglsMain;
			tab2.Location = new System.Drawing.Point(0, 0);
			tab2.Name = "tab2";
			tab2.SelectedIndex = 0;
			tab2.Size = new System.Drawing.Size(146, 200);
			tab2.TabIndex = 1;
			tab2.DrawItem += tab2_DrawItem;
			tab2.SelectedIndexChanged += tab2_SelectedIndexChanged;
			tab2.Enter += tab2_Enter;
			// 
			// BetterTabControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(splMain);
			Name = "BetterTabControl";
			Size = new System.Drawing.Size(300, 200);
			splMain.Panel1.ResumeLayout(false);
			splMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splMain).EndInit();
			splMain.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		System.Windows.Forms.SplitContainer splMain = null!;
		System.Windows.Forms.TabControl tab1 = null!;
		System.Windows.Forms.TabControl tab2 = null!;
		System.Windows.Forms.ImageList imglsMain = null!;
	}
}
