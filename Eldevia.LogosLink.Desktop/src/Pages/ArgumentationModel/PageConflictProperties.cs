/*
 * Shows the two ends of a conflict, the attacking proposition and the attacked element, as
 * navigable display fields on top of the shared relation properties page. SetUp stores the
 * conflict before the base set-up, and the ArgumentationRelation override hands it back to the
 * base class. ShowData fills both fields before the base fills its own. Each field's NavRequested
 * handler asks for its linked element to be opened in this page's panel.
 */
using System;
using System.Windows.Forms;

using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    /// <summary>
    /// Page for displaying the properties of a conflict: the proposition that attacks and the
    /// argumentation element that is attacked.
    /// </summary>
    internal partial class PageConflictProperties : PageArgumentationRelationProperties
    {
        public PageConflictProperties()
        {
            this.InitializeComponent();

            // The source proposition takes focus when the page is shown.
            this.FocusOnShown = this.dnSourceProposition;
        }

        internal void SetUp(LoadedArgumentationModel larm,
         Conflict cfl)
        {
            // Assigned before base.SetUp because the ArgumentationRelation override returns this
            // property.
            this.Conflict = cfl;

            base.SetUp(larm, cfl);
        }

        internal Conflict Conflict
        { get; private set; }



        protected internal override ArgumentationRelation ArgumentationRelation
         => this.Conflict;



        protected internal override void ShowData()
        {
            // Both fields show the text the loaded model gives for display, for the source and for
            // the target.
            this.dnSourceProposition.Text = m_larm.ArgumentationModelElementToDisplay(this.Conflict.Source);
            this.dnTargetElement.Text = m_larm.ArgumentationModelElementToDisplay(this.Conflict.Target);

            base.ShowData();
        }



        /// <summary>
        /// Opens the linked element, passing this page's panel.
        /// </summary>
        private void dnSourceProposition_NavRequested(object sender, EventArgs e)
         => base.RaiseNavRequested(this.Conflict.Source, base.Panel);

        private void dnTargetElement_NavRequested(object sender, EventArgs e)
         => base.RaiseNavRequested(this.Conflict.Target, base.Panel);



        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, that is on an explicit
            // Dispose and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab indices run label, field, label, field (0 to 3), so each label's mnemonic moves
        /// focus to the field after it. The inherited orientation controls are moved to y=58, below
        /// the two new rows.
        /// </summary>
        private void InitializeComponent()
        {
            dnTargetElement = new DisplayNav();
            dnSourceProposition = new DisplayNav();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
            splMain.Panel1.SuspendLayout();
            splMain.SuspendLayout();
            SuspendLayout();
            // 
            // txOrientation
            // 
            txOrientation.Location = new System.Drawing.Point(119, 58);
            txOrientation.TabIndex = 5;
            // 
            // laOrientation
            // 
            laOrientation.Location = new System.Drawing.Point(0, 61);
            laOrientation.TabIndex = 4;
            // 
            // splMain.Panel1
            // 
            splMain.Panel1.Controls.Add(dnTargetElement);
            splMain.Panel1.Controls.Add(dnSourceProposition);
            splMain.Panel1.Controls.Add(label3);
            splMain.Panel1.Controls.Add(label2);
            // 
            // txKey
            // 
            txKey.Location = new System.Drawing.Point(122, 28);
            // 
            // dnTargetElement
            // 
            dnTargetElement.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            dnTargetElement.Location = new System.Drawing.Point(119, 32);
            dnTargetElement.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnTargetElement.Name = "dnTargetElement";
            dnTargetElement.Size = new System.Drawing.Size(898, 23);
            dnTargetElement.TabIndex = 3;
            dnTargetElement.NavRequested += dnTargetElement_NavRequested;
            // 
            // dnSourceProposition
            // 
            dnSourceProposition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            dnSourceProposition.Location = new System.Drawing.Point(119, 3);
            dnSourceProposition.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnSourceProposition.Name = "dnSourceProposition";
            dnSourceProposition.Size = new System.Drawing.Size(898, 23);
            dnSourceProposition.TabIndex = 1;
            dnSourceProposition.NavRequested += dnSourceProposition_NavRequested;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(0, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 15);
            label3.TabIndex = 2;
            label3.Text = "&Target:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(0, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(110, 15);
            label2.TabIndex = 0;
            label2.Text = "&Source proposition:";
            // 
            // PageConflictProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageConflictProperties";
            splMain.Panel1.ResumeLayout(false);
            splMain.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
            splMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private DisplayNav dnTargetElement;
        private DisplayNav dnSourceProposition;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label2;
    }
}
