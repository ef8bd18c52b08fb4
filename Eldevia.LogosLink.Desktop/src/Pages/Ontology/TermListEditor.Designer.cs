namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    partial class TermListEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tsMain = new System.Windows.Forms.ToolStrip();
            tsbuAddNewTerm = new System.Windows.Forms.ToolStripButton();
            tsbuAddNewTermOccurrence = new System.Windows.Forms.ToolStripButton();
            tsbuEdit = new System.Windows.Forms.ToolStripButton();
            tsbuMerge = new System.Windows.Forms.ToolStripButton();
            tsbuDelete = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsddbuAddNew = new System.Windows.Forms.ToolStripDropDownButton();
            tsmiAddNewCategory = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddNewProperty = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddNewAssociation = new System.Windows.Forms.ToolStripMenuItem();
            tssepOne = new System.Windows.Forms.ToolStripSeparator();
            tsmiAddNewAtom = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddNewValue = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddNewLink = new System.Windows.Forms.ToolStripMenuItem();
            tsbuGoToConcept = new System.Windows.Forms.ToolStripButton();
            tvMain = new global::Eldevia.Basics.WinForms.Controls.BetterTreeView();
            tsMain.SuspendLayout();
            SuspendLayout();
            // 
            // tsMain
            // 
            tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuAddNewTerm, tsbuAddNewTermOccurrence, tsbuEdit, tsbuMerge, tsbuDelete, toolStripSeparator1, tsddbuAddNew, tsbuGoToConcept });
            tsMain.Location = new System.Drawing.Point(0, 0);
            tsMain.Name = "tsMain";
            tsMain.Size = new System.Drawing.Size(300, 25);
            tsMain.TabIndex = 0;
            tsMain.Text = "toolStrip1";
            // 
            // tsbuAddNewTerm
            // 
            tsbuAddNewTerm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuAddNewTerm.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Term_New;
            tsbuAddNewTerm.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuAddNewTerm.Name = "tsbuAddNewTerm";
            tsbuAddNewTerm.Size = new System.Drawing.Size(23, 22);
            tsbuAddNewTerm.ToolTipText = "Add a new term to the list";
            tsbuAddNewTerm.Click += tsbuAddNewTerm_Click;
            // 
            // tsbuAddNewTermOccurrence
            // 
            tsbuAddNewTermOccurrence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuAddNewTermOccurrence.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.TermOccurrence_New;
            tsbuAddNewTermOccurrence.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuAddNewTermOccurrence.Name = "tsbuAddNewTermOccurrence";
            tsbuAddNewTermOccurrence.Size = new System.Drawing.Size(23, 22);
            tsbuAddNewTermOccurrence.ToolTipText = "Add a new term occurrence";
            tsbuAddNewTermOccurrence.Click += tsbuAddNewTermOccurrence_Click;
            // 
            // tsbuEdit
            // 
            tsbuEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
            tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuEdit.Name = "tsbuEdit";
            tsbuEdit.Size = new System.Drawing.Size(23, 22);
            tsbuEdit.ToolTipText = "Edit the selected item";
            tsbuEdit.Click += tsbuEdit_Click;
            // 
            // tsbuMerge
            // 
            tsbuMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuMerge.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Merge;
            tsbuMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuMerge.Name = "tsbuMerge";
            tsbuMerge.Size = new System.Drawing.Size(23, 22);
            tsbuMerge.ToolTipText = "Merge other terms into the selected one";
            tsbuMerge.Click += tsbuMerge_Click;
            // 
            // tsbuDelete
            // 
            tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuDelete.Name = "tsbuDelete";
            tsbuDelete.Size = new System.Drawing.Size(23, 22);
            tsbuDelete.ToolTipText = "Delete the selected item";
            tsbuDelete.Click += tsbuDelete_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbuAddNew
            // 
            tsddbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsddbuAddNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddNewCategory, tsmiAddNewProperty, tsmiAddNewAssociation, tssepOne, tsmiAddNewAtom, tsmiAddNewValue, tsmiAddNewLink });
            tsddbuAddNew.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
            tsddbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsddbuAddNew.Name = "tsddbuAddNew";
            tsddbuAddNew.Size = new System.Drawing.Size(29, 22);
            tsddbuAddNew.ToolTipText = "Add a new ontology element anchored on the señected term";
            // 
            // tsmiAddNewCategory
            // 
            tsmiAddNewCategory.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Category_New32;
            tsmiAddNewCategory.Name = "tsmiAddNewCategory";
            tsmiAddNewCategory.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewCategory.Text = "Add New Category...";
            tsmiAddNewCategory.Click += tsmiAddNewCategory_Click;
            // 
            // tsmiAddNewProperty
            // 
            tsmiAddNewProperty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Property_New32;
            tsmiAddNewProperty.Name = "tsmiAddNewProperty";
            tsmiAddNewProperty.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewProperty.Text = "Add New Property...";
            tsmiAddNewProperty.Click += tsmiAddNewProperty_Click;
            // 
            // tsmiAddNewAssociation
            // 
            tsmiAddNewAssociation.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Association_New32;
            tsmiAddNewAssociation.Name = "tsmiAddNewAssociation";
            tsmiAddNewAssociation.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewAssociation.Text = "Add New Association...";
            tsmiAddNewAssociation.Click += tsmiAddNewAssociation_Click;
            // 
            // tssepOne
            // 
            tssepOne.Name = "tssepOne";
            tssepOne.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmiAddNewAtom
            // 
            tsmiAddNewAtom.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Atom_New32;
            tsmiAddNewAtom.Name = "tsmiAddNewAtom";
            tsmiAddNewAtom.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewAtom.Text = "Add New Atom...";
            tsmiAddNewAtom.Click += tsmiAddNewAtom_Click;
            // 
            // tsmiAddNewValue
            // 
            tsmiAddNewValue.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Value_New32;
            tsmiAddNewValue.Name = "tsmiAddNewValue";
            tsmiAddNewValue.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewValue.Text = "Add New Value...";
            tsmiAddNewValue.Click += tsmiAddNewValue_Click;
            // 
            // tsmiAddNewLink
            // 
            tsmiAddNewLink.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Link_New32;
            tsmiAddNewLink.Name = "tsmiAddNewLink";
            tsmiAddNewLink.Size = new System.Drawing.Size(196, 22);
            tsmiAddNewLink.Text = "Add New Link...";
            tsmiAddNewLink.Click += tsmiAddNewLink_Click;
            // 
            // tsbuGoToConcept
            // 
            tsbuGoToConcept.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuGoToConcept.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            tsbuGoToConcept.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuGoToConcept.Name = "tsbuGoToConcept";
            tsbuGoToConcept.Size = new System.Drawing.Size(23, 22);
            tsbuGoToConcept.ToolTipText = "Go to the concept associated to the selected term";
            tsbuGoToConcept.Click += tsbuGoToConcept_Click;
            // 
            // tvMain
            // 
            tvMain.CollapseOrExpandOnDoubleClickMode = global::Eldevia.Basics.WinForms.Controls.CollapseOrExpandOnDoubleClickMode.None;
            tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tvMain.HideSelection = false;
            tvMain.HorizontalScroll = false;
            tvMain.Location = new System.Drawing.Point(0, 25);
            tvMain.Name = "tvMain";
            tvMain.Size = new System.Drawing.Size(300, 175);
            tvMain.TabIndex = 1;
            tvMain.AfterSelect += tvMain_AfterSelect;
            tvMain.DoubleClick += tvMain_DoubleClick;
            // 
            // TermListEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tvMain);
            Controls.Add(tsMain);
            Name = "TermListEditor";
            Size = new System.Drawing.Size(300, 200);
            Enter += TermListEditor_Enter;
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbuAddNewTerm;
        private System.Windows.Forms.ToolStripButton tsbuEdit;
        private System.Windows.Forms.ToolStripButton tsbuDelete;
        private System.Windows.Forms.ToolStripButton tsbuMerge;
        private global::Eldevia.Basics.WinForms.Controls.BetterTreeView tvMain;
        private System.Windows.Forms.ToolStripButton tsbuAddNewTermOccurrence;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbuAddNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewCategory;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewAtom;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewProperty;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewAssociation;
        private System.Windows.Forms.ToolStripSeparator tssepOne;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewLink;
        private System.Windows.Forms.ToolStripButton tsbuGoToConcept;
    }
}
