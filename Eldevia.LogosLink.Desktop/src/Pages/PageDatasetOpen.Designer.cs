namespace Eldevia.LogosLink.Desktop.Pages;

partial class PageDatasetOpen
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
		this.chkShowRecentPathsInGroups = new System.Windows.Forms.CheckBox();
		this.galRecentPaths = new DevExpress.XtraBars.Ribbon.GalleryControl();
		this.galcRecentPaths = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
		this.label15 = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.buOpenShared = new System.Windows.Forms.Button();
		this.buOpen = new System.Windows.Forms.Button();
		this.label14 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.imglsMain = new System.Windows.Forms.ImageList(this.components);
		((System.ComponentModel.ISupportInitialize)(this.galRecentPaths)).BeginInit();
		this.galRecentPaths.SuspendLayout();
		this.SuspendLayout();
		// 
		// chkShowRecentPathsInGroups
		// 
		this.chkShowRecentPathsInGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.chkShowRecentPathsInGroups.AutoSize = true;
		this.chkShowRecentPathsInGroups.Location = new System.Drawing.Point(689, 75);
		this.chkShowRecentPathsInGroups.Name = "chkShowRecentPathsInGroups";
		this.chkShowRecentPathsInGroups.Size = new System.Drawing.Size(108, 19);
		this.chkShowRecentPathsInGroups.TabIndex = 8;
		this.chkShowRecentPathsInGroups.Text = "&Show in groups";
		this.chkShowRecentPathsInGroups.UseVisualStyleBackColor = true;
		this.chkShowRecentPathsInGroups.CheckedChanged += new System.EventHandler(this.chkShowRecentPathsInGroups_CheckedChanged);
		// 
		// galRecentPaths
		// 
		this.galRecentPaths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.galRecentPaths.Controls.Add(this.galcRecentPaths);
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Pressed.Options.UseTextOptions = true;
		this.galRecentPaths.Gallery.Appearance.ItemDescriptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.galRecentPaths.Gallery.AutoFitColumns = false;
		this.galRecentPaths.Gallery.ColumnCount = 1;
		this.galRecentPaths.Gallery.ImageSize = new System.Drawing.Size(32, 32);
		this.galRecentPaths.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
		this.galRecentPaths.Gallery.ShowItemText = true;
		this.galRecentPaths.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galRecentPaths_Gallery_ItemClick);
		this.galRecentPaths.Location = new System.Drawing.Point(30, 98);
		this.galRecentPaths.Name = "galRecentPaths";
		this.galRecentPaths.Size = new System.Drawing.Size(767, 499);
		this.galRecentPaths.TabIndex = 7;
		this.galcRecentPaths.GalleryControl = this.galRecentPaths;
		this.galcRecentPaths.Location = new System.Drawing.Point(2, 2);
		this.galcRecentPaths.Size = new System.Drawing.Size(746, 495);
		// 
		// label15
		// 
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(444, 35);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(272, 15);
		this.label15.TabIndex = 5;
		this.label15.Text = "Browse remote servers for shared corpora to open.";
		// 
		// label11
		// 
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(84, 35);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(285, 15);
		this.label11.TabIndex = 2;
		this.label11.Text = "Browse your computer and network for files to open.";
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(30, 79);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(46, 15);
		this.label7.TabIndex = 6;
		this.label7.Text = "&Recent:";
		// 
		// buOpenShared
		// 
		this.buOpenShared.ImageList = imglsMain;
		this.buOpenShared.Location = new System.Drawing.Point(390, 12);
		this.buOpenShared.Name = "buOpenShared";
		this.buOpenShared.Size = new System.Drawing.Size(48, 48);
		this.buOpenShared.TabIndex = 3;
		this.buOpenShared.UseVisualStyleBackColor = true;
		this.buOpenShared.Click += new System.EventHandler(this.buOpenShared_Click);
		// 
		// buOpen
		// 
		this.buOpen.ImageList = imglsMain;
		this.buOpen.Location = new System.Drawing.Point(30, 12);
		this.buOpen.Name = "buOpen";
		this.buOpen.Size = new System.Drawing.Size(48, 48);
		this.buOpen.TabIndex = 0;
		this.buOpen.UseVisualStyleBackColor = true;
		this.buOpen.Click += new System.EventHandler(this.buOpen_Click);
		// 
		// label14
		// 
		this.label14.AutoSize = true;
		this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.label14.Location = new System.Drawing.Point(444, 18);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(91, 13);
		this.label14.TabIndex = 4;
		this.label14.Text = "Browse Shared";
		// 
		// label12
		// 
		this.label12.AutoSize = true;
		this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		this.label12.Location = new System.Drawing.Point(84, 18);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(48, 13);
		this.label12.TabIndex = 1;
		this.label12.Text = "Browse";
		// 
		// imglsMain
		// 
		this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imglsMain.ImageSize = new System.Drawing.Size(32, 32);
		this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// PageDatasetOpen
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.label14);
		this.Controls.Add(this.label12);
		this.Controls.Add(this.chkShowRecentPathsInGroups);
		this.Controls.Add(this.galRecentPaths);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.label11);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.buOpenShared);
		this.Controls.Add(this.buOpen);
		this.Name = "PageDatasetOpen";
		this.Size = new System.Drawing.Size(800, 600);
		((System.ComponentModel.ISupportInitialize)(this.galRecentPaths)).EndInit();
		this.galRecentPaths.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private System.Windows.Forms.CheckBox chkShowRecentPathsInGroups;
	private DevExpress.XtraBars.Ribbon.GalleryControl galRecentPaths;
	private DevExpress.XtraBars.Ribbon.GalleryControlClient galcRecentPaths;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Button buOpenShared;
	private System.Windows.Forms.Button buOpen;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.ImageList imglsMain;
}
