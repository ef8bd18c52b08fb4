namespace Eldevia.LogosLink.Desktop.Pages.Context;

partial class PageAgentProperties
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
        components = new System.ComponentModel.Container();
        label4 = new System.Windows.Forms.Label();
        epknParentAgent = new LogosLink.Desktop.Controls.ElementPickerNav();
        label3 = new System.Windows.Forms.Label();
        txName = new System.Windows.Forms.TextBox();
        label5 = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        txDescription = new System.Windows.Forms.TextBox();
        tabRelated = new System.Windows.Forms.TabControl();
        tapSubAgents = new System.Windows.Forms.TabPage();
        eledSubAgents = new LogosLink.Desktop.Controls.OwnedElementListEditorAND();
        imglsMain = new System.Windows.Forms.ImageList(components);
        tapAdherences = new System.Windows.Forms.TabPage();
        adledAdherences = new Controls.OwnedAgentAdherenceListEditor();
        epknOwnerTheme = new Controls.ElementPickerNav();
        tabRelated.SuspendLayout();
        tapSubAgents.SuspendLayout();
        tapAdherences.SuspendLayout();
        SuspendLayout();
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(3, 89);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(82, 15);
        label4.TabIndex = 6;
        label4.Text = "&Owner theme:";
        // 
        // epknParentAgent
        // 
        epknParentAgent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        epknParentAgent.Location = new System.Drawing.Point(100, 115);
        epknParentAgent.Name = "epknParentAgent";
        epknParentAgent.Size = new System.Drawing.Size(921, 23);
        epknParentAgent.TabIndex = 9;
        epknParentAgent.Validating += epknParentAgent_Validating;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(3, 118);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(77, 15);
        label3.TabIndex = 8;
        label3.Text = "&Parent agent:";
        // 
        // txName
        // 
        txName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        txName.Location = new System.Drawing.Point(100, 144);
        txName.Name = "txName";
        txName.Size = new System.Drawing.Size(921, 23);
        txName.TabIndex = 11;
        txName.Validating += txName_Validating;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(3, 147);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(42, 15);
        label5.TabIndex = 10;
        label5.Text = "&Name:";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(3, 176);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(70, 15);
        label6.TabIndex = 12;
        label6.Text = "&Description:";
        // 
        // txDescription
        // 
        txDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        txDescription.Location = new System.Drawing.Point(100, 173);
        txDescription.Multiline = true;
        txDescription.Name = "txDescription";
        txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        txDescription.Size = new System.Drawing.Size(921, 69);
        txDescription.TabIndex = 13;
        txDescription.Validating += txDescription_Validating;
        // 
        // tabRelated
        // 
        tabRelated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tabRelated.Controls.Add(tapSubAgents);
        tabRelated.Controls.Add(tapAdherences);
        tabRelated.Location = new System.Drawing.Point(3, 258);
        tabRelated.Name = "tabRelated";
        tabRelated.SelectedIndex = 0;
        tabRelated.Size = new System.Drawing.Size(1017, 507);
        tabRelated.TabIndex = 14;
        // 
        // tapSubAgents
        // 
        tapSubAgents.Controls.Add(eledSubAgents);
        tapSubAgents.Location = new System.Drawing.Point(4, 24);
        tapSubAgents.Name = "tapSubAgents";
        tapSubAgents.Padding = new System.Windows.Forms.Padding(3);
        tapSubAgents.Size = new System.Drawing.Size(1009, 479);
        tapSubAgents.TabIndex = 0;
        tapSubAgents.Text = "Sub-Agents";
        tapSubAgents.UseVisualStyleBackColor = true;
        // 
        // eledSubAgents
        // 
        eledSubAgents.AutoWidthColumn = null;
        eledSubAgents.Dock = System.Windows.Forms.DockStyle.Fill;
        eledSubAgents.ImageList = imglsMain;
        eledSubAgents.Location = new System.Drawing.Point(3, 3);
        eledSubAgents.Name = "eledSubAgents";
        eledSubAgents.Size = new System.Drawing.Size(1003, 473);
        eledSubAgents.TabIndex = 0;
        // 
        // imglsMain
        // 
        imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        imglsMain.ImageSize = new System.Drawing.Size(16, 16);
        imglsMain.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // tapAdherences
        // 
        tapAdherences.Controls.Add(adledAdherences);
        tapAdherences.Location = new System.Drawing.Point(4, 24);
        tapAdherences.Name = "tapAdherences";
        tapAdherences.Padding = new System.Windows.Forms.Padding(3);
        tapAdherences.Size = new System.Drawing.Size(1009, 479);
        tapAdherences.TabIndex = 1;
        tapAdherences.Text = "Adherences";
        tapAdherences.UseVisualStyleBackColor = true;
        // 
        // adledAdherences
        // 
        adledAdherences.Dock = System.Windows.Forms.DockStyle.Fill;
        adledAdherences.ImageList = imglsMain;
        adledAdherences.Location = new System.Drawing.Point(3, 3);
        adledAdherences.Name = "adledAdherences";
        adledAdherences.Size = new System.Drawing.Size(1003, 473);
        adledAdherences.TabIndex = 0;
        // 
        // epknOwnerTheme
        // 
        epknOwnerTheme.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        epknOwnerTheme.Location = new System.Drawing.Point(100, 86);
        epknOwnerTheme.Name = "epknOwnerTheme";
        epknOwnerTheme.Size = new System.Drawing.Size(921, 23);
        epknOwnerTheme.TabIndex = 7;
        epknOwnerTheme.Validating += epknOwnerTheme_Validating;
        // 
        // PageAgentProperties
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(epknOwnerTheme);
        Controls.Add(tabRelated);
        Controls.Add(label6);
        Controls.Add(txDescription);
        Controls.Add(txName);
        Controls.Add(label5);
        Controls.Add(epknParentAgent);
        Controls.Add(label3);
        Controls.Add(label4);
        Name = "PageAgentProperties";
        Controls.SetChildIndex(txKey, 0);
        Controls.SetChildIndex(label4, 0);
        Controls.SetChildIndex(label3, 0);
        Controls.SetChildIndex(epknParentAgent, 0);
        Controls.SetChildIndex(label5, 0);
        Controls.SetChildIndex(txName, 0);
        Controls.SetChildIndex(txDescription, 0);
        Controls.SetChildIndex(label6, 0);
        Controls.SetChildIndex(tabRelated, 0);
        Controls.SetChildIndex(epknOwnerTheme, 0);
        tabRelated.ResumeLayout(false);
        tapSubAgents.ResumeLayout(false);
        tapAdherences.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label4;
    private LogosLink.Desktop.Controls.ElementPickerNav epknParentAgent;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txName;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txDescription;
    private System.Windows.Forms.TabControl tabRelated;
    private System.Windows.Forms.TabPage tapSubAgents;
    private LogosLink.Desktop.Controls.OwnedElementListEditorAND eledSubAgents;
    private System.Windows.Forms.ImageList imglsMain;
    private LogosLink.Desktop.Controls.ElementPickerNav epknOwnerTheme;
    private System.Windows.Forms.TabPage tapAdherences;
    private LogosLink.Desktop.Controls.OwnedAgentAdherenceListEditor adledAdherences;
}
