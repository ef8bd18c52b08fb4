namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    partial class PageAgencyModelProperties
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
            this.dsctxvMain = new Eldevia.LogosLink.Desktop.Controls.DatasetContextViewer();
            this.SuspendLayout();
            // 
            // dsctxvMain
            // 
            this.dsctxvMain.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dsctxvMain.LabelWidth = 107;
            this.dsctxvMain.Location = new System.Drawing.Point( 33, 241 );
            this.dsctxvMain.Name = "dsctxvMain";
            this.dsctxvMain.Size = new System.Drawing.Size( 508, 53 );
            this.dsctxvMain.TabIndex = 15;
            // 
            // PageAgencyModelProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.dsctxvMain );
            this.Name = "PageAgencyModelProperties";
            this.Controls.SetChildIndex( this.dsctxvMain, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();
            }

        private Eldevia.LogosLink.Desktop.Controls.DatasetContextViewer dsctxvMain;
        }
    }
