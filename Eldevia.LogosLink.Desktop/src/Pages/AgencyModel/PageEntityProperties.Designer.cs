namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    partial class PageEntityProperties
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
            this.label2 = new System.Windows.Forms.Label();
            this.dnOwnerEntityList = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.txDescription = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 60 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 45, 15 );
            this.label2.TabIndex = 4;
            this.label2.Text = "&Owner:";
            // 
            // dnOwnerEntityList
            // 
            this.dnOwnerEntityList.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dnOwnerEntityList.Location = new System.Drawing.Point( 100, 57 );
            this.dnOwnerEntityList.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            this.dnOwnerEntityList.Name = "dnOwnerEntityList";
            this.dnOwnerEntityList.Size = new System.Drawing.Size( 920, 23 );
            this.dnOwnerEntityList.TabIndex = 5;
            // 
            // txDescription
            // 
            this.txDescription.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txDescription.Location = new System.Drawing.Point( 100, 115 );
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txDescription.Size = new System.Drawing.Size( 921, 69 );
            this.txDescription.TabIndex = 9;
            this.txDescription.Validating += new System.ComponentModel.CancelEventHandler( this.txDescription_Validating );
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 3, 118 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 70, 15 );
            this.label7.TabIndex = 8;
            this.label7.Text = "&Description:";
            // 
            // txName
            // 
            this.txName.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txName.Location = new System.Drawing.Point( 100, 86 );
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size( 921, 23 );
            this.txName.TabIndex = 7;
            this.txName.Validating += new System.ComponentModel.CancelEventHandler( this.txName_Validating );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 3, 89 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 42, 15 );
            this.label3.TabIndex = 6;
            this.label3.Text = "&Name:";
            // 
            // PageEntityProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.txDescription );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.txName );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.dnOwnerEntityList );
            this.Controls.Add( this.label2 );
            this.Name = "PageEntityProperties";
            this.Controls.SetChildIndex( this.txKey, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.dnOwnerEntityList, 0 );
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.txName, 0 );
            this.Controls.SetChildIndex( this.label7, 0 );
            this.Controls.SetChildIndex( this.txDescription, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();
            }

        private System.Windows.Forms.Label label2;
        private Eldevia.Basics.WinForms.Controls.DisplayNav dnOwnerEntityList;
        protected System.Windows.Forms.TextBox txDescription;
        protected System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.Label label3;
        }
    }
