using Eldevia.LogosLink.Desktop.Properties;
using DevExpress.XtraBars;



namespace Eldevia.LogosLink.Desktop {

    partial class WndCorpus {
        /// <summary>
        /// Context menus of every element type share the cxmiElement* click handlers; layout
        /// resumes last.
        /// </summary>
        private void InitializeComponentPart7() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndCorpus));
            this.cxmiDocumentComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
            this.cxmiDocumentComment.Name = "cxmiDocumentComment";
            this.cxmiDocumentComment.Size = new System.Drawing.Size(238, 22);
            this.cxmiDocumentComment.Text = "Comment...";
            this.cxmiDocumentComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(235, 6);
            this.cxmiDocumentProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
            this.cxmiDocumentProperties.Name = "cxmiDocumentProperties";
            this.cxmiDocumentProperties.Size = new System.Drawing.Size(238, 22);
            this.cxmiDocumentProperties.Text = "Properties";
            this.cxmiDocumentProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            this.cxmiDocumentDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            this.cxmiDocumentDelete.Name = "cxmiDocumentDelete";
            this.cxmiDocumentDelete.Size = new System.Drawing.Size(238, 22);
            this.cxmiDocumentDelete.Text = "Delete";
            this.cxmiDocumentDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
            this.cxmiDocumentMove.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Move;
            this.cxmiDocumentMove.Name = "cxmiDocumentMove";
            this.cxmiDocumentMove.Size = new System.Drawing.Size(238, 22);
            this.cxmiDocumentMove.Text = "Move...";
            this.cxmiDocumentMove.Click += new System.EventHandler(this.cxmiElementMove_Click);
            this.cxmiDocumentExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
            this.cxmiDocumentExplore.Name = "cxmiDocumentExplore";
            this.cxmiDocumentExplore.Size = new System.Drawing.Size(238, 22);
            this.cxmiDocumentExplore.Text = "Explore";
            this.cxmiDocumentExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
            this.cxmuAuthor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiAuthorFilter,
            this.toolStripSeparator11,
            this.cxmiAuthorBookmark,
            this.cxmiAuthorComment,
            this.toolStripSeparator15,
            this.cxmiAuthorProperties,
            this.cxmiAuthorDelete,
            this.cxmiAuthorExplore});
            this.cxmuAuthor.Name = "cxmuAuthor";
            this.cxmuAuthor.Size = new System.Drawing.Size(138, 148);
            this.cxmuAuthor.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuAuthor_Opening);
            this.cxmiAuthorFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiAuthorFilterHavingThis,
            this.cxmiAuthorFilterHavingThisOnly,
            this.cxmiAuthorFilterNotHavingThis});
            this.cxmiAuthorFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Filter;
            this.cxmiAuthorFilter.Name = "cxmiAuthorFilter";
            this.cxmiAuthorFilter.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorFilter.Text = "Filter";
            this.cxmiAuthorFilterHavingThis.Name = "cxmiAuthorFilterHavingThis";
            this.cxmiAuthorFilterHavingThis.Size = new System.Drawing.Size(202, 22);
            this.cxmiAuthorFilterHavingThis.Text = "Having this Author";
            this.cxmiAuthorFilterHavingThis.Click += new System.EventHandler(this.cxmiAuthorFilterHavingThis_Click);
            this.cxmiAuthorFilterHavingThisOnly.Name = "cxmiAuthorFilterHavingThisOnly";
            this.cxmiAuthorFilterHavingThisOnly.Size = new System.Drawing.Size(202, 22);
            this.cxmiAuthorFilterHavingThisOnly.Text = "Having this Author Only";
            this.cxmiAuthorFilterHavingThisOnly.Click += new System.EventHandler(this.cxmiAuthorFilterHavingThisOnly_Click);
            this.cxmiAuthorFilterNotHavingThis.Name = "cxmiAuthorFilterNotHavingThis";
            this.cxmiAuthorFilterNotHavingThis.Size = new System.Drawing.Size(202, 22);
            this.cxmiAuthorFilterNotHavingThis.Text = "Not Having this Author";
            this.cxmiAuthorFilterNotHavingThis.Click += new System.EventHandler(this.cxmiAuthorFilterNotHavingThis_Click);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(134, 6);
            this.cxmiAuthorBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
            this.cxmiAuthorBookmark.Name = "cxmiAuthorBookmark";
            this.cxmiAuthorBookmark.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorBookmark.Text = "Bookmark";
            this.cxmiAuthorBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
            this.cxmiAuthorComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
            this.cxmiAuthorComment.Name = "cxmiAuthorComment";
            this.cxmiAuthorComment.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorComment.Text = "Comment...";
            this.cxmiAuthorComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(134, 6);
            this.cxmiAuthorProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
            this.cxmiAuthorProperties.Name = "cxmiAuthorProperties";
            this.cxmiAuthorProperties.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorProperties.Text = "Properties";
            this.cxmiAuthorProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            this.cxmiAuthorDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            this.cxmiAuthorDelete.Name = "cxmiAuthorDelete";
            this.cxmiAuthorDelete.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorDelete.Text = "Delete";
            this.cxmiAuthorDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
            this.cxmiAuthorExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
            this.cxmiAuthorExplore.Name = "cxmiAuthorExplore";
            this.cxmiAuthorExplore.Size = new System.Drawing.Size(137, 22);
            this.cxmiAuthorExplore.Text = "Explore";
            this.cxmiAuthorExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
            this.cxmuDocumentReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cxmiDocumentReferenceBookmark,
            this.cxmiDocumentReferenceComment,
            this.toolStripSeparator17,
            this.cxmiDocumentReferenceProperties,
            this.cxmiDocumentReferenceDelete,
            this.cxmiDocumentReferenceExplore});
            this.cxmuDocumentReference.Name = "cxmuDocumentReference";
            this.cxmuDocumentReference.Size = new System.Drawing.Size(138, 120);
            this.cxmuDocumentReference.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuDocumentReference_Opening);
            this.cxmiDocumentReferenceBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
            this.cxmiDocumentReferenceBookmark.Name = "cxmiDocumentReferenceBookmark";
            this.cxmiDocumentReferenceBookmark.Size = new System.Drawing.Size(137, 22);
            this.cxmiDocumentReferenceBookmark.Text = "Bookmark";
            this.cxmiDocumentReferenceBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
            this.cxmiDocumentReferenceComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
            this.cxmiDocumentReferenceComment.Name = "cxmiDocumentReferenceComment";
            this.cxmiDocumentReferenceComment.Size = new System.Drawing.Size(137, 22);
            this.cxmiDocumentReferenceComment.Text = "Comment...";
            this.cxmiDocumentReferenceComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(134, 6);
            this.cxmiDocumentReferenceProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
            this.cxmiDocumentReferenceProperties.Name = "cxmiDocumentReferenceProperties";
            this.cxmiDocumentReferenceProperties.Size = new System.Drawing.Size(137, 22);
            this.cxmiDocumentReferenceProperties.Text = "Properties";
            this.cxmiDocumentReferenceProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
            this.cxmiDocumentReferenceDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            this.cxmiDocumentReferenceDelete.Name = "cxmiDocumentReferenceDelete";
            this.cxmiDocumentReferenceDelete.Size = new System.Drawing.Size(137, 22);
            this.cxmiDocumentReferenceDelete.Text = "Delete";
            this.cxmiDocumentReferenceDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
            this.cxmiDocumentReferenceExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
            this.cxmiDocumentReferenceExplore.Name = "cxmiDocumentReferenceExplore";
            this.cxmiDocumentReferenceExplore.Size = new System.Drawing.Size(137, 22);
            this.cxmiDocumentReferenceExplore.Text = "Explore";
            this.cxmiDocumentReferenceExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
            // bbuAnalyticsSemanticsConceptDistribution
            //
            this.bbuAnalyticsSemanticsConceptDistribution.Caption = "Concept Distribution";
            this.bbuAnalyticsSemanticsConceptDistribution.Id = 232;
            this.bbuAnalyticsSemanticsConceptDistribution.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsConceptDistribution;
            this.bbuAnalyticsSemanticsConceptDistribution.ImageOptions.LargeImage = global::Eldevia.LogosLink.Desktop.Properties.Resources.AnalyticsConceptDistribution32;
            this.bbuAnalyticsSemanticsConceptDistribution.Name = "bbuAnalyticsSemanticsConceptDistribution";
            this.bbuAnalyticsSemanticsConceptDistribution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbuAnalyticsSemanticsConceptDistribution_ItemClick);
            //
            // WndCorpus
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.bvcMain);
            this.Controls.Add(this.dopaPages);
            this.Controls.Add(this.dopaLeft);
            this.Controls.Add(this.ribMain);
            this.Controls.Add(this.rsbMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "WndCorpus";
            this.Text = "(WndCorpus)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WndCorpus_FormClosed);
            this.Shown += new System.EventHandler(this.WndCorpus_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndCorpus_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dockmanMain)).EndInit();
            this.dopaLeft.ResumeLayout(false);
            this.dopaDocuments.ResumeLayout(false);
            this.dopacDocuments.ResumeLayout(false);
            this.paDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itpkCollections.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bvcMain)).EndInit();
            this.bvcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repibeiProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCoOccurrence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsSignificance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentOntology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentArgumentationModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentDependentAgencyModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentOntology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentArgumentationModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsDependentAgencyModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedOntology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuTopicEmbeddedQuestionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuInsertTopicsNewTopics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuInsertDocumentsNewDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuCorpusCollectionsCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuCorpusCustomiseCustomProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowOrganise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewShowViewBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuViewWindowsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuHomeCorpusAccessMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuHomeInfoAggregateStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsOrganiseAddToCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuActiveDocumentsOrganiseRemoveFromCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentOrganiseAddToCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuDocumentOrganiseRemoveFromCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmuAnalyticsPatternsCollocation)).EndInit();
            this.dopaFilter.ResumeLayout(false);
            this.dopacFilter.ResumeLayout(false);
            this.dopaBookmarks.ResumeLayout(false);
            this.dopacBookmarks.ResumeLayout(false);
            this.dopaComments.ResumeLayout(false);
            this.dopacComments.ResumeLayout(false);
            this.dopaPages.ResumeLayout(false);
            this.dopacPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).EndInit();
            this.cxmuFolder.ResumeLayout(false);
            this.cxmuLabel.ResumeLayout(false);
            this.cxmuTopic.ResumeLayout(false);
            this.cxmuDocument.ResumeLayout(false);
            this.cxmuAuthor.ResumeLayout(false);
            this.cxmuDocumentReference.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
