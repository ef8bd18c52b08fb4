namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
	partial class PageValueProperties
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txContent;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            label7 = new System.Windows.Forms.Label();
            txContent = new System.Windows.Forms.TextBox();
            tabRelated.SuspendLayout();
            SuspendLayout();
            // 
            // txPredicationSubjectiveQualifier
            // 
            txPredicationSubjectiveQualifier.Location = new System.Drawing.Point(119, 228);
            txPredicationSubjectiveQualifier.Size = new System.Drawing.Size(883, 23);
            txPredicationSubjectiveQualifier.TabIndex = 17;
            // 
            // txPredicationTemporalQualifier
            // 
            txPredicationTemporalQualifier.Location = new System.Drawing.Point(119, 199);
            txPredicationTemporalQualifier.Size = new System.Drawing.Size(883, 23);
            txPredicationTemporalQualifier.TabIndex = 15;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(3, 231);
            label5.TabIndex = 16;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(3, 202);
            label6.TabIndex = 14;
            // 
            // tabRelated
            // 
            tabRelated.Location = new System.Drawing.Point(3, 276);
            tabRelated.Size = new System.Drawing.Size(1018, 489);
            // 
            // tapDenotations
            // 
            tapDenotations.Size = new System.Drawing.Size(1010, 461);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 173);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 15);
            label7.TabIndex = 12;
            label7.Text = "&Content:";
            // 
            // txContent
            // 
            txContent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txContent.Location = new System.Drawing.Point(119, 170);
            txContent.Name = "txContent";
            txContent.Size = new System.Drawing.Size(901, 23);
            txContent.TabIndex = 13;
            txContent.Validating += new System.ComponentModel.CancelEventHandler(txContent_Validating);
            // 
            // PageValueProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(txContent);
            Controls.Add(label7);
            Name = "PageValueProperties";
            Controls.SetChildIndex(tabRelated, 0);
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(txPredicationTemporalQualifier, 0);
            Controls.SetChildIndex(txPredicationSubjectiveQualifier, 0);
            Controls.SetChildIndex(label7, 0);
            Controls.SetChildIndex(txContent, 0);
            tabRelated.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion
	}
}
