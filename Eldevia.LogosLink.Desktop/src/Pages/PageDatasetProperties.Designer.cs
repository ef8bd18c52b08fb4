using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages;

internal partial class PageDatasetProperties
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txGuid;
    private System.Windows.Forms.TextBox txName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label laTitle;
    private System.Windows.Forms.TextBox txDescription;
    private Label laDescription;
    private TextBox txCreatorName;
    private Label label4;
    private Label label5;
    private TextBox txCreationTime;
    private TextBox txLastSaveTime;
    private Label label6;
    private Label label7;
    private TextBox txLastSaveByName;
    private Label laStructure;
    private Eldevia.LogosLink.Desktop.Controls.DatasetStructureViewer dssvMain;
    private Panel paStructure;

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
        this.label1 = new System.Windows.Forms.Label();
        this.txGuid = new System.Windows.Forms.TextBox();
        this.txName = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.laTitle = new System.Windows.Forms.Label();
        this.txDescription = new System.Windows.Forms.TextBox();
        this.laDescription = new System.Windows.Forms.Label();
        this.txCreatorName = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.txCreationTime = new System.Windows.Forms.TextBox();
        this.txLastSaveTime = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.txLastSaveByName = new System.Windows.Forms.TextBox();
        this.laStructure = new System.Windows.Forms.Label();
        this.dssvMain = new Eldevia.LogosLink.Desktop.Controls.DatasetStructureViewer();
        this.paStructure = new System.Windows.Forms.Panel();
        this.paStructure.SuspendLayout();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(33, 43);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(35, 15);
        this.label1.TabIndex = 1;
        this.label1.Text = "&Guid:";
        // 
        // txGuid
        // 
        this.txGuid.Location = new System.Drawing.Point(140, 40);
        this.txGuid.Name = "txGuid";
        this.txGuid.ReadOnly = true;
        this.txGuid.Size = new System.Drawing.Size(230, 23);
        this.txGuid.TabIndex = 2;
        // 
        // txName
        // 
        this.txName.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.txName.Location = new System.Drawing.Point(140, 69);
        this.txName.Name = "txName";
        this.txName.Size = new System.Drawing.Size(401, 23);
        this.txName.TabIndex = 4;
        this.txName.Validating += new System.ComponentModel.CancelEventHandler(this.txName_Validating);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(33, 72);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(42, 15);
        this.label2.TabIndex = 3;
        this.label2.Text = "&Name:";
        // 
        // laTitle
        // 
        this.laTitle.AutoSize = true;
        this.laTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.laTitle.Location = new System.Drawing.Point(33, 6);
        this.laTitle.Name = "laTitle";
        this.laTitle.Size = new System.Drawing.Size(49, 15);
        this.laTitle.TabIndex = 0;
        this.laTitle.Text = "(laTitle)";
        // 
        // txDescription
        // 
        this.txDescription.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        this.txDescription.Location = new System.Drawing.Point(140, 156);
        this.txDescription.Multiline = true;
        this.txDescription.Name = "txDescription";
        this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txDescription.Size = new System.Drawing.Size(401, 69);
        this.txDescription.TabIndex = 14;
        this.txDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txDescription_Validating);
        // 
        // laDescription
        // 
        this.laDescription.AutoSize = true;
        this.laDescription.Location = new System.Drawing.Point(33, 159);
        this.laDescription.Name = "laDescription";
        this.laDescription.Size = new System.Drawing.Size(70, 15);
        this.laDescription.TabIndex = 13;
        this.laDescription.Text = "&Description:";
        // 
        // txCreatorName
        // 
        this.txCreatorName.Location = new System.Drawing.Point(301, 98);
        this.txCreatorName.Name = "txCreatorName";
        this.txCreatorName.ReadOnly = true;
        this.txCreatorName.Size = new System.Drawing.Size(100, 23);
        this.txCreatorName.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(33, 101);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(68, 15);
        this.label4.TabIndex = 5;
        this.label4.Text = "&Created on:";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(275, 101);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(20, 15);
        this.label5.TabIndex = 7;
        this.label5.Text = "&by";
        // 
        // txCreationTime
        // 
        this.txCreationTime.Location = new System.Drawing.Point(140, 98);
        this.txCreationTime.Name = "txCreationTime";
        this.txCreationTime.ReadOnly = true;
        this.txCreationTime.Size = new System.Drawing.Size(120, 23);
        this.txCreationTime.TabIndex = 6;
        this.txCreationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // txLastSaveTime
        // 
        this.txLastSaveTime.Location = new System.Drawing.Point(140, 127);
        this.txLastSaveTime.Name = "txLastSaveTime";
        this.txLastSaveTime.ReadOnly = true;
        this.txLastSaveTime.Size = new System.Drawing.Size(120, 23);
        this.txLastSaveTime.TabIndex = 10;
        this.txLastSaveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(33, 130);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(81, 15);
        this.label6.TabIndex = 9;
        this.label6.Text = "&Last saved on:";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(275, 130);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(20, 15);
        this.label7.TabIndex = 11;
        this.label7.Text = "by";
        // 
        // txLastSaveByName
        // 
        this.txLastSaveByName.Location = new System.Drawing.Point(301, 127);
        this.txLastSaveByName.Name = "txLastSaveByName";
        this.txLastSaveByName.ReadOnly = true;
        this.txLastSaveByName.Size = new System.Drawing.Size(100, 23);
        this.txLastSaveByName.TabIndex = 12;
        // 
        // laStructure
        // 
        this.laStructure.AutoSize = true;
        this.laStructure.Location = new System.Drawing.Point(33, 3);
        this.laStructure.Name = "laStructure";
        this.laStructure.Size = new System.Drawing.Size(58, 15);
        this.laStructure.TabIndex = 0;
        this.laStructure.Text = "Str&ucture:";
        // 
        // dssvMain
        // 
        this.dssvMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.dssvMain.Location = new System.Drawing.Point(140, 0);
        this.dssvMain.Name = "dssvMain";
        this.dssvMain.Size = new System.Drawing.Size(401, 97);
        this.dssvMain.TabIndex = 1;
        // 
        // paStructure
        // 
        this.paStructure.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.paStructure.Controls.Add(this.dssvMain);
        this.paStructure.Controls.Add(this.laStructure);
        this.paStructure.Location = new System.Drawing.Point(0, 394);
        this.paStructure.Name = "paStructure";
        this.paStructure.Size = new System.Drawing.Size(550, 97);
        this.paStructure.TabIndex = 1001;
        // 
        // PageDatasetProperties
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.paStructure);
        this.Controls.Add(this.txDescription);
        this.Controls.Add(this.txLastSaveTime);
        this.Controls.Add(this.txCreationTime);
        this.Controls.Add(this.txLastSaveByName);
        this.Controls.Add(this.txCreatorName);
        this.Controls.Add(this.txName);
        this.Controls.Add(this.txGuid);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.laDescription);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.laTitle);
        this.Controls.Add(this.label1);
        this.Name = "PageDatasetProperties";
        this.Padding = new System.Windows.Forms.Padding(30, 6, 6, 6);
        this.Size = new System.Drawing.Size(550, 500);
        this.paStructure.ResumeLayout(false);
        this.paStructure.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
