namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	partial class DlgGetPropagateDependentDatasetOptions
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chkIncludeCorpusDatasets;
		private System.Windows.Forms.CheckBox chkRecurseDatasets;
		private System.Windows.Forms.CheckBox chkIncludeTopicDatasets;
		private System.Windows.Forms.CheckBox chkRecurseTopics;
		private System.Windows.Forms.CheckBox chkIncludeDocumentDatasets;
		private System.Windows.Forms.CheckBox chkCreateDatasets;
		private System.Windows.Forms.CheckBox chkDeleteElements;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			chkIncludeCorpusDatasets = new System.Windows.Forms.CheckBox();
			chkRecurseDatasets = new System.Windows.Forms.CheckBox();
			chkIncludeTopicDatasets = new System.Windows.Forms.CheckBox();
			chkRecurseTopics = new System.Windows.Forms.CheckBox();
			chkIncludeDocumentDatasets = new System.Windows.Forms.CheckBox();
			chkCreateDatasets = new System.Windows.Forms.CheckBox();
			chkDeleteElements = new System.Windows.Forms.CheckBox();
			SuspendLayout();
			// 
			// buCancel
			// 
			buCancel.Location = new System.Drawing.Point(491, 194);
			// 
			// buOk
			// 
			buOk.Location = new System.Drawing.Point(410, 194);
			// 
			// laMessage
			// 
			laMessage.Size = new System.Drawing.Size(554, 30);
			// 
			// chkIncludeCorpusDatasets
			// 
			chkIncludeCorpusDatasets.AutoSize = true;
			chkIncludeCorpusDatasets.Location = new System.Drawing.Point(19, 57);
			chkIncludeCorpusDatasets.Name = "chkIncludeCorpusDatasets";
			chkIncludeCorpusDatasets.Size = new System.Drawing.Size(150, 19);
			chkIncludeCorpusDatasets.TabIndex = 1;
			chkIncludeCorpusDatasets.Text = "Include &corpus datasets";
			chkIncludeCorpusDatasets.UseVisualStyleBackColor = true;
			// 
			// chkRecurseDatasets
			// 
			chkRecurseDatasets.AutoSize = true;
			chkRecurseDatasets.Location = new System.Drawing.Point(233, 57);
			chkRecurseDatasets.Name = "chkRecurseDatasets";
			chkRecurseDatasets.Size = new System.Drawing.Size(113, 19);
			chkRecurseDatasets.TabIndex = 4;
			chkRecurseDatasets.Text = "Rec&urse datasets";
			chkRecurseDatasets.UseVisualStyleBackColor = true;
			// 
			// chkIncludeTopicDatasets
			// 
			chkIncludeTopicDatasets.AutoSize = true;
			chkIncludeTopicDatasets.Location = new System.Drawing.Point(19, 82);
			chkIncludeTopicDatasets.Name = "chkIncludeTopicDatasets";
			chkIncludeTopicDatasets.Size = new System.Drawing.Size(141, 19);
			chkIncludeTopicDatasets.TabIndex = 2;
			chkIncludeTopicDatasets.Text = "Include &topic datasets";
			chkIncludeTopicDatasets.UseVisualStyleBackColor = true;
			// 
			// chkRecurseTopics
			// 
			chkRecurseTopics.AutoSize = true;
			chkRecurseTopics.Location = new System.Drawing.Point(233, 82);
			chkRecurseTopics.Name = "chkRecurseTopics";
			chkRecurseTopics.Size = new System.Drawing.Size(126, 19);
			chkRecurseTopics.TabIndex = 5;
			chkRecurseTopics.Text = "Recurse &sub-topics";
			chkRecurseTopics.UseVisualStyleBackColor = true;
			// 
			// chkIncludeDocumentDatasets
			// 
			chkIncludeDocumentDatasets.AutoSize = true;
			chkIncludeDocumentDatasets.Location = new System.Drawing.Point(19, 107);
			chkIncludeDocumentDatasets.Name = "chkIncludeDocumentDatasets";
			chkIncludeDocumentDatasets.Size = new System.Drawing.Size(169, 19);
			chkIncludeDocumentDatasets.TabIndex = 3;
			chkIncludeDocumentDatasets.Text = "Include &document datasets";
			chkIncludeDocumentDatasets.UseVisualStyleBackColor = true;
			// 
			// chkCreateDatasets
			// 
			chkCreateDatasets.AutoSize = true;
			chkCreateDatasets.Location = new System.Drawing.Point(410, 57);
			chkCreateDatasets.Name = "chkCreateDatasets";
			chkCreateDatasets.Size = new System.Drawing.Size(106, 19);
			chkCreateDatasets.TabIndex = 6;
			chkCreateDatasets.Text = "C&reate datasets";
			chkCreateDatasets.UseVisualStyleBackColor = true;
			// 
			// chkDeleteElements
			// 
			chkDeleteElements.AutoSize = true;
			chkDeleteElements.Location = new System.Drawing.Point(19, 145);
			chkDeleteElements.Name = "chkDeleteElements";
			chkDeleteElements.Size = new System.Drawing.Size(110, 19);
			chkDeleteElements.TabIndex = 7;
			chkDeleteElements.Text = "De&lete elements";
			chkDeleteElements.UseVisualStyleBackColor = true;
			// 
			// DlgGetPropagateDependentDatasetOptions
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(578, 229);
			Controls.Add(chkDeleteElements);
			Controls.Add(chkIncludeDocumentDatasets);
			Controls.Add(chkCreateDatasets);
			Controls.Add(chkRecurseDatasets);
			Controls.Add(chkRecurseTopics);
			Controls.Add(chkIncludeTopicDatasets);
			Controls.Add(chkIncludeCorpusDatasets);
			Name = "DlgGetPropagateDependentDatasetOptions";
			Text = "(DlgGetPropagateDependentDatasetOptions)";
			Controls.SetChildIndex(laMessage, 0);
			Controls.SetChildIndex(buOk, 0);
			Controls.SetChildIndex(buCancel, 0);
			Controls.SetChildIndex(chkIncludeCorpusDatasets, 0);
			Controls.SetChildIndex(chkIncludeTopicDatasets, 0);
			Controls.SetChildIndex(chkRecurseTopics, 0);
			Controls.SetChildIndex(chkRecurseDatasets, 0);
			Controls.SetChildIndex(chkCreateDatasets, 0);
			Controls.SetChildIndex(chkIncludeDocumentDatasets, 0);
			Controls.SetChildIndex(chkDeleteElements, 0);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

	}
}
