namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlObjectList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lvObjects = new System.Windows.Forms.ListView();
            this.chIdentifier = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.lktxType = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buAddNewObject = new System.Windows.Forms.Button();
            this.buDuplicateObject = new System.Windows.Forms.Button();
            this.buDeleteObject = new System.Windows.Forms.Button();
            this.buObjectProperties = new System.Windows.Forms.Button();
            this.laObjectCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvObjects
            // 
            this.lvObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIdentifier,
            this.chType});
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.HideSelection = false;
            this.lvObjects.Location = new System.Drawing.Point(3, 63);
            this.lvObjects.MultiSelect = false;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.Size = new System.Drawing.Size(306, 174);
            this.lvObjects.TabIndex = 2;
            this.lvObjects.UseCompatibleStateImageBehavior = false;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            this.lvObjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvObjects_ColumnClick);
            this.lvObjects.SelectedIndexChanged += new System.EventHandler(this.lvObjects_SelectedIndexChanged);
            this.lvObjects.DoubleClick += new System.EventHandler(this.lvObjects_DoubleClick);
            // 
            // chIdentifier
            // 
            this.chIdentifier.Text = "Identifier";
            this.chIdentifier.Width = 120;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 120;
            // 
            // lktxType
            // 
            this.lktxType.Location = new System.Drawing.Point(44, 35);
            this.lktxType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lktxType.Name = "lktxType";
            this.lktxType.Size = new System.Drawing.Size(285, 20);
            this.lktxType.TabIndex = 1;
            this.lktxType.TabStop = false;
            this.lktxType.LinkClick += new System.EventHandler(this.lktxType_LinkClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type:";
            // 
            // buAddNewObject
            // 
            this.buAddNewObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buAddNewObject.Location = new System.Drawing.Point(315, 63);
            this.buAddNewObject.Name = "buAddNewObject";
            this.buAddNewObject.Size = new System.Drawing.Size(75, 23);
            this.buAddNewObject.TabIndex = 3;
            this.buAddNewObject.Text = "Add New...";
            this.buAddNewObject.UseVisualStyleBackColor = true;
            this.buAddNewObject.Click += new System.EventHandler(this.buAddNewObject_Click);
            // 
            // buDuplicateObject
            // 
            this.buDuplicateObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buDuplicateObject.Location = new System.Drawing.Point(315, 92);
            this.buDuplicateObject.Name = "buDuplicateObject";
            this.buDuplicateObject.Size = new System.Drawing.Size(75, 23);
            this.buDuplicateObject.TabIndex = 4;
            this.buDuplicateObject.Text = "Duplicate...";
            this.buDuplicateObject.UseVisualStyleBackColor = true;
            this.buDuplicateObject.Click += new System.EventHandler(this.buDuplicateObject_Click);
            // 
            // buDeleteObject
            // 
            this.buDeleteObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buDeleteObject.Location = new System.Drawing.Point(315, 121);
            this.buDeleteObject.Name = "buDeleteObject";
            this.buDeleteObject.Size = new System.Drawing.Size(75, 23);
            this.buDeleteObject.TabIndex = 5;
            this.buDeleteObject.Text = "Delete";
            this.buDeleteObject.UseVisualStyleBackColor = true;
            this.buDeleteObject.Click += new System.EventHandler(this.buDeleteObject_Click);
            // 
            // buObjectProperties
            // 
            this.buObjectProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buObjectProperties.Location = new System.Drawing.Point(315, 150);
            this.buObjectProperties.Name = "buObjectProperties";
            this.buObjectProperties.Size = new System.Drawing.Size(75, 23);
            this.buObjectProperties.TabIndex = 6;
            this.buObjectProperties.Text = "Properties";
            this.buObjectProperties.UseVisualStyleBackColor = true;
            this.buObjectProperties.Click += new System.EventHandler(this.buObjectProperties_Click);
            // 
            // laObjectCount
            // 
            this.laObjectCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.laObjectCount.AutoSize = true;
            this.laObjectCount.Location = new System.Drawing.Point(312, 224);
            this.laObjectCount.Name = "laObjectCount";
            this.laObjectCount.Size = new System.Drawing.Size(80, 13);
            this.laObjectCount.TabIndex = 8;
            this.laObjectCount.Text = "(laObjectCount)";
            // 
            // UctlObjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.laObjectCount);
            this.Controls.Add(this.buObjectProperties);
            this.Controls.Add(this.buDeleteObject);
            this.Controls.Add(this.buDuplicateObject);
            this.Controls.Add(this.buAddNewObject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lktxType);
            this.Controls.Add(this.lvObjects);
            this.Name = "UctlObjectList";
            this.Size = new System.Drawing.Size(393, 264);
            this.Controls.SetChildIndex(this.lvObjects, 0);
            this.Controls.SetChildIndex(this.lktxType, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buAddNewObject, 0);
            this.Controls.SetChildIndex(this.buDuplicateObject, 0);
            this.Controls.SetChildIndex(this.buDeleteObject, 0);
            this.Controls.SetChildIndex(this.buObjectProperties, 0);
            this.Controls.SetChildIndex(this.laObjectCount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvObjects;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chIdentifier;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buAddNewObject;
        private System.Windows.Forms.Button buDuplicateObject;
        private System.Windows.Forms.Button buDeleteObject;
        private System.Windows.Forms.Button buObjectProperties;
        private System.Windows.Forms.Label laObjectCount;
    }
}
