namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlFindRoutesResults
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxTargetModelElement;
        private Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox lktxSourceModelElement;
        private System.Windows.Forms.ListView lvRoutes;
        private System.Windows.Forms.ColumnHeader chStartModelElement;
        private System.Windows.Forms.ColumnHeader chHops;
        private System.Windows.Forms.Label laRouteCount;
        private System.Windows.Forms.Label laSearchInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label laMaxHops;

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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lktxTargetModelElement = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.lktxSourceModelElement = new Eldevia.Selsaria.ModelDesigner.Controls.LinkTextBox();
            this.lvRoutes = new System.Windows.Forms.ListView();
            this.chStartModelElement = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chHops = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.laRouteCount = new System.Windows.Forms.Label();
            this.laSearchInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.laMaxHops = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Target:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Source:";
            // 
            // lktxTargetModelElement
            // 
            this.lktxTargetModelElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lktxTargetModelElement.Location = new System.Drawing.Point(95, 58);
            this.lktxTargetModelElement.Name = "lktxTargetModelElement";
            this.lktxTargetModelElement.Size = new System.Drawing.Size(402, 20);
            this.lktxTargetModelElement.TabIndex = 8;
            this.lktxTargetModelElement.LinkClick += new System.EventHandler(this.lktxTargetModelElement_LinkClick);
            // 
            // lktxSourceModelElement
            // 
            this.lktxSourceModelElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lktxSourceModelElement.Location = new System.Drawing.Point(95, 32);
            this.lktxSourceModelElement.Name = "lktxSourceModelElement";
            this.lktxSourceModelElement.Size = new System.Drawing.Size(402, 20);
            this.lktxSourceModelElement.TabIndex = 6;
            this.lktxSourceModelElement.LinkClick += new System.EventHandler(this.lktxSourceModelElement_LinkClick);
            // 
            // lvRoutes
            // 
            this.lvRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRoutes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStartModelElement,
            this.chHops});
            this.lvRoutes.FullRowSelect = true;
            this.lvRoutes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRoutes.HideSelection = false;
            this.lvRoutes.Location = new System.Drawing.Point(6, 134);
            this.lvRoutes.Name = "lvRoutes";
            this.lvRoutes.Size = new System.Drawing.Size(491, 118);
            this.lvRoutes.TabIndex = 9;
            this.lvRoutes.UseCompatibleStateImageBehavior = false;
            this.lvRoutes.View = System.Windows.Forms.View.Details;
            // 
            // chStartModelElement
            // 
            this.chStartModelElement.Text = "Start model element";
            this.chStartModelElement.Width = 240;
            // 
            // chHops
            // 
            this.chHops.Text = "Hops";
            this.chHops.Width = 360;
            // 
            // laRouteCount
            // 
            this.laRouteCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laRouteCount.Location = new System.Drawing.Point(397, 118);
            this.laRouteCount.Name = "laRouteCount";
            this.laRouteCount.Size = new System.Drawing.Size(100, 13);
            this.laRouteCount.TabIndex = 11;
            this.laRouteCount.Text = "(laRouteCount)";
            this.laRouteCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.laRouteCount.UseMnemonic = false;
            // 
            // laSearchInfo
            // 
            this.laSearchInfo.AutoSize = true;
            this.laSearchInfo.Location = new System.Drawing.Point(3, 118);
            this.laSearchInfo.Name = "laSearchInfo";
            this.laSearchInfo.Size = new System.Drawing.Size(73, 13);
            this.laSearchInfo.TabIndex = 10;
            this.laSearchInfo.Text = "(laSearchInfo)";
            this.laSearchInfo.UseMnemonic = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Max hops:";
            // 
            // laMaxHops
            // 
            this.laMaxHops.AutoSize = true;
            this.laMaxHops.Location = new System.Drawing.Point(92, 87);
            this.laMaxHops.Name = "laMaxHops";
            this.laMaxHops.Size = new System.Drawing.Size(66, 13);
            this.laMaxHops.TabIndex = 12;
            this.laMaxHops.Text = "(laMaxHops)";
            // 
            // UctlFindRoutesResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laMaxHops);
            this.Controls.Add(this.lvRoutes);
            this.Controls.Add(this.laRouteCount);
            this.Controls.Add(this.laSearchInfo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lktxTargetModelElement);
            this.Controls.Add(this.lktxSourceModelElement);
            this.Name = "UctlFindRoutesResults";
            this.Size = new System.Drawing.Size(500, 276);
            this.Controls.SetChildIndex(this.lktxSourceModelElement, 0);
            this.Controls.SetChildIndex(this.lktxTargetModelElement, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.laSearchInfo, 0);
            this.Controls.SetChildIndex(this.laRouteCount, 0);
            this.Controls.SetChildIndex(this.lvRoutes, 0);
            this.Controls.SetChildIndex(this.laMaxHops, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
