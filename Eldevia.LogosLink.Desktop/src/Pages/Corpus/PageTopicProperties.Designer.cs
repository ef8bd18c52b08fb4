using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	internal partial class PageTopicProperties
	{
		private IContainer components;
		private TextBox txName;
		private Label label3;
		private Label label5;
		private TextBox txDescription;
		private Controls.LinkedContextElementEditor lkcxedLinkedContext;
		private Label label11;
		private Controls.ElementPickerNav epknParentTopic;
		private Label label4;
		private Controls.OwnedElementListEditorAR eledDocuments;
		private ImageList imglsMain;
		private TabControl tabRelated;
		private TabPage tapDocuments;
		private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splDataAndCustomProperties;
		private GroupBox grpCustomProperties;
		private Eldevia.CustomProperties.UserInterface.CustomValueSetPanel cvspaMain;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			txName = new TextBox();
			label3 = new Label();
			label5 = new Label();
			txDescription = new TextBox();
			lkcxedLinkedContext = new Controls.LinkedContextElementEditor();
			label11 = new Label();
			epknParentTopic = new Controls.ElementPickerNav();
			label4 = new Label();
			eledDocuments = new Controls.OwnedElementListEditorAR();
			imglsMain = new ImageList(components);
			tabRelated = new TabControl();
			tapDocuments = new TabPage();
			splDataAndCustomProperties = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
			grpCustomProperties = new GroupBox();
			cvspaMain = new Eldevia.CustomProperties.UserInterface.CustomValueSetPanel();
			tabRelated.SuspendLayout();
			tapDocuments.SuspendLayout();
			((ISupportInitialize)splDataAndCustomProperties).BeginInit();
			splDataAndCustomProperties.Panel1.SuspendLayout();
			splDataAndCustomProperties.Panel2.SuspendLayout();
			splDataAndCustomProperties.SuspendLayout();
			grpCustomProperties.SuspendLayout();
			SuspendLayout();
			// 
			// txName
			// 
			txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txName.Location = new Point(100, 86);
			txName.Name = "txName";
			txName.Size = new Size(921, 23);
			txName.TabIndex = 7;
			txName.Validating += txName_Validating;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(3, 89);
			label3.Name = "label3";
			label3.Size = new Size(42, 15);
			label3.TabIndex = 6;
			label3.Text = "&Name:";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(0, 32);
			label5.Name = "label5";
			label5.Size = new Size(70, 15);
			label5.TabIndex = 2;
			label5.Text = "&Description:";
			// 
			// txDescription
			// 
			txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txDescription.Location = new Point(97, 29);
			txDescription.Multiline = true;
			txDescription.Name = "txDescription";
			txDescription.ScrollBars = ScrollBars.Vertical;
			txDescription.Size = new Size(510, 69);
			txDescription.TabIndex = 3;
			txDescription.Validating += txDescription_Validating;
			// 
			// lkcxedLinkedContext
			// 
			lkcxedLinkedContext.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lkcxedLinkedContext.EnableAgents = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
			lkcxedLinkedContext.EnablePositions = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
			lkcxedLinkedContext.EnableThemes = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.Single;
			lkcxedLinkedContext.Location = new Point(97, 0);
			lkcxedLinkedContext.Name = "lkcxedLinkedContext";
			lkcxedLinkedContext.Size = new Size(510, 23);
			lkcxedLinkedContext.TabIndex = 1;
			lkcxedLinkedContext.Validating += lkcxedLinkedContext_Validating;
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(0, 3);
			label11.Name = "label11";
			label11.Size = new Size(88, 15);
			label11.TabIndex = 0;
			label11.Text = "&Linked context:";
			// 
			// epknParentTopic
			// 
			epknParentTopic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			epknParentTopic.Location = new Point(100, 57);
			epknParentTopic.Name = "epknParentTopic";
			epknParentTopic.Size = new Size(921, 23);
			epknParentTopic.TabIndex = 5;
			epknParentTopic.Validating += epknParentTopic_Validating;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(3, 60);
			label4.Name = "label4";
			label4.Size = new Size(74, 15);
			label4.TabIndex = 4;
			label4.Text = "&Parent topic:";
			// 
			// eledDocuments
			// 
			eledDocuments.AutoWidthColumn = null;
			eledDocuments.Dock = DockStyle.Fill;
			eledDocuments.ImageList = imglsMain;
			eledDocuments.Location = new Point(3, 3);
			eledDocuments.Name = "eledDocuments";
			eledDocuments.Size = new Size(1004, 499);
			eledDocuments.TabIndex = 0;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth = ColorDepth.Depth8Bit;
			imglsMain.ImageSize = new Size(16, 16);
			imglsMain.TransparentColor = Color.Transparent;
			// 
			// tabRelated
			// 
			tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabRelated.Controls.Add(tapDocuments);
			tabRelated.Location = new Point(3, 229);
			tabRelated.Name = "tabRelated";
			tabRelated.SelectedIndex = 0;
			tabRelated.Size = new Size(1018, 533);
			tabRelated.TabIndex = 9;
			// 
			// tapDocuments
			// 
			tapDocuments.Controls.Add(eledDocuments);
			tapDocuments.Location = new Point(4, 24);
			tapDocuments.Name = "tapDocuments";
			tapDocuments.Padding = new Padding(3);
			tapDocuments.Size = new Size(1010, 505);
			tapDocuments.TabIndex = 0;
			tapDocuments.Text = "Documents";
			tapDocuments.UseVisualStyleBackColor = true;
			// 
			// splDataAndCustomProperties
			// 
			splDataAndCustomProperties.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			splDataAndCustomProperties.Location = new Point(3, 115);
			splDataAndCustomProperties.Name = "splDataAndCustomProperties";
			splDataAndCustomProperties.Panel1.Controls.Add(lkcxedLinkedContext);
			splDataAndCustomProperties.Panel1.Controls.Add(txDescription);
			splDataAndCustomProperties.Panel1.Controls.Add(label5);
			splDataAndCustomProperties.Panel1.Controls.Add(label11);
			splDataAndCustomProperties.Panel2.Controls.Add(grpCustomProperties);
			splDataAndCustomProperties.Size = new Size(1018, 98);
			splDataAndCustomProperties.SplitterDistance = 610;
			splDataAndCustomProperties.TabIndex = 8;
			// 
			// grpCustomProperties
			// 
			grpCustomProperties.Controls.Add(cvspaMain);
			grpCustomProperties.Dock = DockStyle.Fill;
			grpCustomProperties.Location = new Point(0, 0);
			grpCustomProperties.Name = "grpCustomProperties";
			grpCustomProperties.Size = new Size(404, 98);
			grpCustomProperties.TabIndex = 0;
			grpCustomProperties.TabStop = false;
			grpCustomProperties.Text = "Custom p&roperties";
			// 
			// cvspaMain
			// 
			cvspaMain.AutoScroll = true;
			cvspaMain.Dock = DockStyle.Fill;
			cvspaMain.Location = new Point(3, 19);
			cvspaMain.Name = "cvspaMain";
			cvspaMain.Size = new Size(398, 76);
			cvspaMain.TabIndex = 0;
			cvspaMain.Validating += cvspaMain_Validating;
			// 
			// PageTopicProperties
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splDataAndCustomProperties);
			Controls.Add(tabRelated);
			Controls.Add(epknParentTopic);
			Controls.Add(label4);
			Controls.Add(txName);
			Controls.Add(label3);
			Name = "PageTopicProperties";
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(txName, 0);
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(epknParentTopic, 0);
			Controls.SetChildIndex(tabRelated, 0);
			Controls.SetChildIndex(splDataAndCustomProperties, 0);
			Controls.SetChildIndex(txKey, 0);
			tabRelated.ResumeLayout(false);
			tapDocuments.ResumeLayout(false);
			splDataAndCustomProperties.Panel1.ResumeLayout(false);
			splDataAndCustomProperties.Panel1.PerformLayout();
			splDataAndCustomProperties.Panel2.ResumeLayout(false);
			((ISupportInitialize)splDataAndCustomProperties).EndInit();
			splDataAndCustomProperties.ResumeLayout(false);
			grpCustomProperties.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
