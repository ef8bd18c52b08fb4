using Eldevia.Selsaria.ModelDesigner.Properties;

namespace Eldevia.Selsaria.ModelDesigner
{
	partial class WndMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip musMain;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem miFileNew;
		private System.Windows.Forms.ToolStripMenuItem miFileOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miFileExit;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripMenuItem miHelpAbout;
		private System.Windows.Forms.StatusStrip stbMain;
		private System.Windows.Forms.ToolStripStatusLabel stlaMain;
		private System.Windows.Forms.ToolStripMenuItem miWindow;
		private System.Windows.Forms.ToolStripMenuItem miFileNewTypeModel;
		private System.Windows.Forms.ToolStripMenuItem miScripting;
		private System.Windows.Forms.ToolStripMenuItem miScriptingNewSession;
		private System.Windows.Forms.ToolStripMenuItem miFileNewInstanceModel;
		private System.Windows.Forms.ToolStripMenuItem miWindowTile;
		private System.Windows.Forms.ToolStripMenuItem miWindowCascade;
		private System.Windows.Forms.ToolStripMenuItem miHelpConMLTechSpec;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miFileOpenRecent;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem miHelpUsersManual;
		private System.Windows.Forms.ToolStripMenuItem miHelpScriptingReference;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem miFeedback;

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

			this.musMain = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewTypeModel = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileNewInstanceModel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileOpenRecent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miScripting = new System.Windows.Forms.ToolStripMenuItem();
			this.miScriptingNewSession = new System.Windows.Forms.ToolStripMenuItem();
			this.miWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.miWindowTile = new System.Windows.Forms.ToolStripMenuItem();
			this.miWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpUsersManual = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpScriptingReference = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.miHelpConMLTechSpec = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.miFeedback = new System.Windows.Forms.ToolStripMenuItem();
			this.stbMain = new System.Windows.Forms.StatusStrip();
			this.stlaMain = new System.Windows.Forms.ToolStripStatusLabel();
			this.musMain.SuspendLayout();
			this.stbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// musMain
			// 
			this.musMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miScripting,
            this.miWindow,
            this.miHelp,
            this.miFeedback});
			this.musMain.Location = new System.Drawing.Point(0, 0);
			this.musMain.MdiWindowListItem = this.miWindow;
			this.musMain.Name = "musMain";
			this.musMain.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
			this.musMain.Size = new System.Drawing.Size(768, 24);
			this.musMain.TabIndex = 0;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNew,
            this.toolStripSeparator2,
            this.miFileOpen,
            this.miFileOpenRecent,
            this.toolStripMenuItem1,
            this.miFileExit});
			this.miFile.MergeIndex = 0;
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(37, 22);
			this.miFile.Text = "&File";
			this.miFile.DropDownOpening += new System.EventHandler(this.miFile_DropDownOpening);
			// 
			// miFileNew
			// 
			this.miFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNewTypeModel,
            this.miFileNewInstanceModel});
			this.miFileNew.MergeIndex = 0;
			this.miFileNew.Name = "miFileNew";
			this.miFileNew.Size = new System.Drawing.Size(192, 22);
			this.miFileNew.Text = "&New";
			// 
			// miFileNewTypeModel
			// 
			this.miFileNewTypeModel.Name = "miFileNewTypeModel";
			this.miFileNewTypeModel.Size = new System.Drawing.Size(164, 22);
			this.miFileNewTypeModel.Text = "&Type Model...";
			this.miFileNewTypeModel.Click += new System.EventHandler(this.miFileNewTypeModel_Click);
			// 
			// miFileNewInstanceModel
			// 
			this.miFileNewInstanceModel.Name = "miFileNewInstanceModel";
			this.miFileNewInstanceModel.Size = new System.Drawing.Size(164, 22);
			this.miFileNewInstanceModel.Text = "&Instance Model...";
			this.miFileNewInstanceModel.Click += new System.EventHandler(this.miFileNewInstanceModel_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
			// 
			// miFileOpen
			// 
			this.miFileOpen.Image = Resources.Open;
			this.miFileOpen.MergeIndex = 3;
			this.miFileOpen.Name = "miFileOpen";
			this.miFileOpen.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
			this.miFileOpen.Size = new System.Drawing.Size(192, 22);
			this.miFileOpen.Text = "&Open Model...";
			this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
			// 
			// miFileOpenRecent
			// 
			this.miFileOpenRecent.Name = "miFileOpenRecent";
			this.miFileOpenRecent.Size = new System.Drawing.Size(192, 22);
			this.miFileOpenRecent.Text = "Open &Recent Model";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.MergeIndex = 4;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 6);
			// 
			// miFileExit
			// 
			this.miFileExit.MergeIndex = 10;
			this.miFileExit.Name = "miFileExit";
			this.miFileExit.Size = new System.Drawing.Size(192, 22);
			this.miFileExit.Text = "E&xit";
			this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
			// 
			// miScripting
			// 
			this.miScripting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScriptingNewSession});
			this.miScripting.MergeIndex = 4;
			this.miScripting.Name = "miScripting";
			this.miScripting.Size = new System.Drawing.Size(66, 22);
			this.miScripting.Text = "&Scripting";
			// 
			// miScriptingNewSession
			// 
			this.miScriptingNewSession.Image = Resources.Script;
			this.miScriptingNewSession.Name = "miScriptingNewSession";
			this.miScriptingNewSession.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;
			this.miScriptingNewSession.Size = new System.Drawing.Size(227, 22);
			this.miScriptingNewSession.Text = "New Scr&ipting Session";
			this.miScriptingNewSession.Click += new System.EventHandler(this.miScriptingNewSession_Click);
			// 
			// miWindow
			// 
			this.miWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWindowTile,
            this.miWindowCascade});
			this.miWindow.MergeIndex = 5;
			this.miWindow.Name = "miWindow";
			this.miWindow.Size = new System.Drawing.Size(63, 22);
			this.miWindow.Text = "&Window";
			this.miWindow.DropDownOpening += new System.EventHandler(this.miWindow_DropDownOpening);
			// 
			// miWindowTile
			// 
			this.miWindowTile.Name = "miWindowTile";
			this.miWindowTile.Size = new System.Drawing.Size(118, 22);
			this.miWindowTile.Text = "&Tile";
			this.miWindowTile.Click += new System.EventHandler(this.miWindowTile_Click);
			// 
			// miWindowCascade
			// 
			this.miWindowCascade.Name = "miWindowCascade";
			this.miWindowCascade.Size = new System.Drawing.Size(118, 22);
			this.miWindowCascade.Text = "&Cascade";
			this.miWindowCascade.Click += new System.EventHandler(this.miWindowCascade_Click);
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpUsersManual,
            this.miHelpScriptingReference,
            this.toolStripSeparator3,
            this.miHelpConMLTechSpec,
            this.toolStripSeparator1,
            this.miHelpAbout});
			this.miHelp.MergeIndex = 6;
			this.miHelp.Name = "miHelp";
			this.miHelp.Size = new System.Drawing.Size(44, 22);
			this.miHelp.Text = "&Help";
			// 
			// miHelpUsersManual
			// 
			this.miHelpUsersManual.Image = Resources.Help;
			this.miHelpUsersManual.Name = "miHelpUsersManual";
			this.miHelpUsersManual.Size = new System.Drawing.Size(236, 22);
			this.miHelpUsersManual.Text = "(miHelpUsersManual)";
			this.miHelpUsersManual.Click += new System.EventHandler(this.miHelpUsersManual_Click);
			// 
			// miHelpScriptingReference
			// 
			this.miHelpScriptingReference.Image = Resources.Help;
			this.miHelpScriptingReference.Name = "miHelpScriptingReference";
			this.miHelpScriptingReference.Size = new System.Drawing.Size(236, 22);
			this.miHelpScriptingReference.Text = "(miHelpScriptingReference)";
			this.miHelpScriptingReference.Click += new System.EventHandler(this.miHelpScriptingReference_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(233, 6);
			// 
			// miHelpConMLTechSpec
			// 
			this.miHelpConMLTechSpec.Image = Resources.ConML;
			this.miHelpConMLTechSpec.Name = "miHelpConMLTechSpec";
			this.miHelpConMLTechSpec.Size = new System.Drawing.Size(236, 22);
			this.miHelpConMLTechSpec.Text = "ConML Technical Specification";
			this.miHelpConMLTechSpec.Click += new System.EventHandler(this.miHelpConMLTechSpec_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
			// 
			// miHelpAbout
			// 
			this.miHelpAbout.Image = Resources.Selsaria;
			this.miHelpAbout.Name = "miHelpAbout";
			this.miHelpAbout.Size = new System.Drawing.Size(236, 22);
			this.miHelpAbout.Text = "&About...";
			this.miHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
			// 
			// miFeedback
			// 
			this.miFeedback.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.miFeedback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.miFeedback.Image = Resources.Feedback;
			this.miFeedback.Name = "miFeedback";
			this.miFeedback.Size = new System.Drawing.Size(28, 22);
			this.miFeedback.Text = "Feedbac&k";
			this.miFeedback.ToolTipText = "Send feedback";
			this.miFeedback.Click += new System.EventHandler(this.miFeedback_Click);
			// 
			// stbMain
			// 
			this.stbMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.stbMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.stbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stlaMain});
			this.stbMain.Location = new System.Drawing.Point(0, 454);
			this.stbMain.Name = "stbMain";
			this.stbMain.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
			this.stbMain.Size = new System.Drawing.Size(768, 22);
			this.stbMain.TabIndex = 0;
			// 
			// stlaMain
			// 
			this.stlaMain.Name = "stlaMain";
			this.stlaMain.Size = new System.Drawing.Size(38, 17);
			this.stlaMain.Text = "(msg)";
			this.stlaMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WndMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(768, 476);
			this.Controls.Add(this.stbMain);
			this.Controls.Add(this.musMain);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.musMain;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "WndMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "(WndMain)";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WndMain_FormClosed);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WndMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.WndMain_DragEnter);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndMain_HelpRequested);
			this.musMain.ResumeLayout(false);
			this.musMain.PerformLayout();
			this.stbMain.ResumeLayout(false);
			this.stbMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
