namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
  partial class PageCategoryProperties
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      tapProperties = new System.Windows.Forms.TabPage();
      eledProperties = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
      imglsMain = new System.Windows.Forms.ImageList(components);
      tapConnections = new System.Windows.Forms.TabPage();
      eledConnections = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND();
      tapSuperTypes = new System.Windows.Forms.TabPage();
      eledSuperTypes = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR();
      tapSubTypes = new System.Windows.Forms.TabPage();
      eledSubTypes = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR();
      tapInstances = new System.Windows.Forms.TabPage();
      eledInstances = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditor();
      label7 = new System.Windows.Forms.Label();
      txDefinition = new System.Windows.Forms.TextBox();
      tabRelated.SuspendLayout();
      tapProperties.SuspendLayout();
      tapConnections.SuspendLayout();
      tapSuperTypes.SuspendLayout();
      tapSubTypes.SuspendLayout();
      tapInstances.SuspendLayout();
      SuspendLayout();
      // 
      // tabRelated
      // 
      tabRelated.Controls.Add(tapProperties);
      tabRelated.Controls.Add(tapConnections);
      tabRelated.Controls.Add(tapSuperTypes);
      tabRelated.Controls.Add(tapSubTypes);
      tabRelated.Controls.Add(tapInstances);
      tabRelated.Location = new System.Drawing.Point(3, 369);
      tabRelated.Size = new System.Drawing.Size(1018, 396);
      tabRelated.Controls.SetChildIndex(tapDenotations, 0);
      tabRelated.Controls.SetChildIndex(tapInstances, 0);
      tabRelated.Controls.SetChildIndex(tapSubTypes, 0);
      tabRelated.Controls.SetChildIndex(tapSuperTypes, 0);
      tabRelated.Controls.SetChildIndex(tapConnections, 0);
      tabRelated.Controls.SetChildIndex(tapProperties, 0);
      // 
      // tapDenotations
      // 
      tapDenotations.Size = new System.Drawing.Size(1010, 368);
      // 
      // tapProperties
      // 
      tapProperties.Controls.Add(eledProperties);
      tapProperties.Location = new System.Drawing.Point(4, 24);
      tapProperties.Name = "tapProperties";
      tapProperties.Padding = new System.Windows.Forms.Padding(3);
      tapProperties.Size = new System.Drawing.Size(1010, 443);
      tapProperties.TabIndex = 2;
      tapProperties.Text = "Properties";
      tapProperties.UseVisualStyleBackColor = true;
      // 
      // eledProperties
      // 
      eledProperties.AutoWidthColumn = null;
      eledProperties.Dock = System.Windows.Forms.DockStyle.Fill;
      eledProperties.ImageList = imglsMain;
      eledProperties.Location = new System.Drawing.Point(3, 3);
      eledProperties.Name = "eledProperties";
      eledProperties.Size = new System.Drawing.Size(1004, 437);
      eledProperties.TabIndex = 0;
      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsMain.ImageSize = new System.Drawing.Size(16, 16);
      imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tapConnections
      // 
      tapConnections.Controls.Add(eledConnections);
      tapConnections.Location = new System.Drawing.Point(4, 24);
      tapConnections.Name = "tapConnections";
      tapConnections.Padding = new System.Windows.Forms.Padding(3);
      tapConnections.Size = new System.Drawing.Size(1010, 443);
      tapConnections.TabIndex = 3;
      tapConnections.Text = "Connections";
      tapConnections.UseVisualStyleBackColor = true;
      // 
      // eledConnections
      // 
      eledConnections.AutoWidthColumn = null;
      eledConnections.Dock = System.Windows.Forms.DockStyle.Fill;
      eledConnections.ImageList = imglsMain;
      eledConnections.Location = new System.Drawing.Point(3, 3);
      eledConnections.Name = "eledConnections";
      eledConnections.Size = new System.Drawing.Size(1004, 437);
      eledConnections.TabIndex = 0;
      // 
      // tapSuperTypes
      // 
      tapSuperTypes.Controls.Add(eledSuperTypes);
      tapSuperTypes.Location = new System.Drawing.Point(4, 24);
      tapSuperTypes.Name = "tapSuperTypes";
      tapSuperTypes.Padding = new System.Windows.Forms.Padding(3);
      tapSuperTypes.Size = new System.Drawing.Size(1010, 443);
      tapSuperTypes.TabIndex = 4;
      tapSuperTypes.Text = "Super-Types";
      tapSuperTypes.UseVisualStyleBackColor = true;
      // 
      // eledSuperTypes
      // 
      eledSuperTypes.AutoWidthColumn = null;
      eledSuperTypes.Dock = System.Windows.Forms.DockStyle.Fill;
      eledSuperTypes.ImageList = imglsMain;
      eledSuperTypes.Location = new System.Drawing.Point(3, 3);
      eledSuperTypes.Name = "eledSuperTypes";
      eledSuperTypes.Size = new System.Drawing.Size(1004, 437);
      eledSuperTypes.TabIndex = 0;
      // 
      // tapSubTypes
      // 
      tapSubTypes.Controls.Add(eledSubTypes);
      tapSubTypes.Location = new System.Drawing.Point(4, 24);
      tapSubTypes.Name = "tapSubTypes";
      tapSubTypes.Padding = new System.Windows.Forms.Padding(3);
      tapSubTypes.Size = new System.Drawing.Size(1010, 443);
      tapSubTypes.TabIndex = 5;
      tapSubTypes.Text = "Sub-Types";
      tapSubTypes.UseVisualStyleBackColor = true;
      // 
      // eledSubTypes
      // 
      eledSubTypes.AutoWidthColumn = null;
      eledSubTypes.Dock = System.Windows.Forms.DockStyle.Fill;
      eledSubTypes.ImageList = imglsMain;
      eledSubTypes.Location = new System.Drawing.Point(3, 3);
      eledSubTypes.Name = "eledSubTypes";
      eledSubTypes.Size = new System.Drawing.Size(1004, 437);
      eledSubTypes.TabIndex = 0;
      // 
      // tapInstances
      // 
      tapInstances.Controls.Add(eledInstances);
      tapInstances.Location = new System.Drawing.Point(4, 24);
      tapInstances.Name = "tapInstances";
      tapInstances.Padding = new System.Windows.Forms.Padding(3);
      tapInstances.Size = new System.Drawing.Size(1010, 443);
      tapInstances.TabIndex = 6;
      tapInstances.Text = "Instances";
      tapInstances.UseVisualStyleBackColor = true;
      // 
      // eledInstances
      // 
      eledInstances.AutoWidthColumn = null;
      eledInstances.Dock = System.Windows.Forms.DockStyle.Fill;
      eledInstances.ImageList = imglsMain;
      eledInstances.Location = new System.Drawing.Point(3, 3);
      eledInstances.Name = "eledInstances";
      eledInstances.Size = new System.Drawing.Size(1004, 437);
      eledInstances.TabIndex = 0;
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(3, 292);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(62, 15);
      label7.TabIndex = 20;
      label7.Text = "&Definition:";
      // 
      // txDefinition
      // 
      txDefinition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txDefinition.Location = new System.Drawing.Point(119, 289);
      txDefinition.Multiline = true;
      txDefinition.Name = "txDefinition";
      txDefinition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      txDefinition.Size = new System.Drawing.Size(902, 69);
      txDefinition.TabIndex = 21;
      txDefinition.Validating += new System.ComponentModel.CancelEventHandler(txDefinition_Validating);
      // 
      // PageCategoryProperties
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(txDefinition);
      Controls.Add(label7);
      Name = "PageCategoryProperties";
      Controls.SetChildIndex(txKey, 0);
      Controls.SetChildIndex(tabRelated, 0);
      Controls.SetChildIndex(label7, 0);
      Controls.SetChildIndex(txDefinition, 0);
      tabRelated.ResumeLayout(false);
      tapProperties.ResumeLayout(false);
      tapConnections.ResumeLayout(false);
      tapSuperTypes.ResumeLayout(false);
      tapSubTypes.ResumeLayout(false);
      tapInstances.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    private System.Windows.Forms.TabPage tapProperties;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND eledProperties;
    private System.Windows.Forms.ImageList imglsMain;
    private System.Windows.Forms.TabPage tapConnections;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAND eledConnections;
    private System.Windows.Forms.TabPage tapSuperTypes;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR eledSuperTypes;
    private System.Windows.Forms.TabPage tapSubTypes;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR eledSubTypes;
    private System.Windows.Forms.TabPage tapInstances;
    private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditor eledInstances;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txDefinition;
  }
}
