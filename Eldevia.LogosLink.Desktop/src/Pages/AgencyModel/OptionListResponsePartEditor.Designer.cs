namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    partial class OptionListResponsePartEditor
       {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
           {
            if ( disposing && components != null )
               {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        private void InitializeComponent()
           {
            this.tsItems = new System.Windows.Forms.ToolStrip();
            this.tsbuAddItem = new System.Windows.Forms.ToolStripButton();
            this.tsbuRemoveItems = new System.Windows.Forms.ToolStripButton();
            this.lvResponseItems = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chResponseItem = new System.Windows.Forms.ColumnHeader();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.splMain ) ).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.SuspendLayout();
            this.tsItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add( this.lvResponseItems );
            this.splMain.Panel1.Controls.Add( this.tsItems );
            // 
            // tsItems
            // 
            this.tsItems.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsItems.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsItems.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddItem,
            this.tsbuRemoveItems} );
            this.tsItems.Location = new System.Drawing.Point( 201, 0 );
            this.tsItems.Name = "tsItems";
            this.tsItems.Size = new System.Drawing.Size( 24, 250 );
            this.tsItems.TabIndex = 1;
            // 
            // tsbuAddItem
            // 
            this.tsbuAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuAddItem.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Add;
            this.tsbuAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuAddItem.Name = "tsbuAddItem";
            this.tsbuAddItem.Size = new System.Drawing.Size( 29, 20 );
            this.tsbuAddItem.ToolTipText = "Add a response item";
            this.tsbuAddItem.Click += new System.EventHandler( this.tsbuAddItem_Click );
            // 
            // tsbuRemoveItems
            // 
            this.tsbuRemoveItems.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuRemoveItems.Image = Eldevia.LogosLink.Desktop.Properties.Resources.Remove;
            this.tsbuRemoveItems.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuRemoveItems.Name = "tsbuRemoveItems";
            this.tsbuRemoveItems.Size = new System.Drawing.Size( 29, 20 );
            this.tsbuRemoveItems.ToolTipText = "Remove the selected response items";
            this.tsbuRemoveItems.Click += new System.EventHandler( this.tsbuRemoveItems_Click );
            // 
            // lvResponseItems
            // 
            this.lvResponseItems.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.chResponseItem} );
            this.lvResponseItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResponseItems.FullRowSelect = true;
            this.lvResponseItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvResponseItems.Location = new System.Drawing.Point( 0, 0 );
            this.lvResponseItems.Name = "lvResponseItems";
            this.lvResponseItems.Size = new System.Drawing.Size( 201, 250 );
            this.lvResponseItems.TabIndex = 0;
            this.lvResponseItems.UseCompatibleStateImageBehavior = false;
            this.lvResponseItems.View = System.Windows.Forms.View.Details;
            this.lvResponseItems.SelectedIndexChanged += new System.EventHandler( this.lvResponseItems_SelectedIndexChanged );
            // 
            // chResponseItem
            // 
            this.chResponseItem.Text = "Item";
            // 
            // OptionListResponsePartEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OptionListResponsePartEditor";
            this.splMain.Panel1.ResumeLayout( false );
            this.splMain.Panel1.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.splMain ) ).EndInit();
            this.splMain.ResumeLayout( false );
            this.tsItems.ResumeLayout( false );
            this.tsItems.PerformLayout();
            this.ResumeLayout( false );
            }

        private System.Windows.Forms.ToolStrip tsItems;
        private System.Windows.Forms.ToolStripButton tsbuAddItem;
        private System.Windows.Forms.ToolStripButton tsbuRemoveItems;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvResponseItems;
        private System.Windows.Forms.ColumnHeader chResponseItem;
        }
    }
