namespace Eldevia.CustomProperties.UserInterface
{
    partial class DlgOptionListCustomProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless non-control components are added. The base class
            // disposes the inherited and added controls.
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
            label6 = new System.Windows.Forms.Label();
            lbOptions = new System.Windows.Forms.ListBox();
            chkIsSorted = new System.Windows.Forms.CheckBox();
            buAddOption = new System.Windows.Forms.Button();
            buEditOption = new System.Windows.Forms.Button();
            buMoveOptionUp = new System.Windows.Forms.Button();
            buMoveOptionDown = new System.Windows.Forms.Button();
            buDeleteOption = new System.Windows.Forms.Button();
            buClearOptions = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)nudMaxTextLength).BeginInit();
            SuspendLayout();
            //
            // ecbValueType
            //
            ecbValueType.Visible = false;
            //
            // label3
            //
            label3.Visible = false;
            //
            // nudMaxTextLength
            //
            nudMaxTextLength.Visible = false;
            //
            // label4
            //
            label4.Visible = false;
            //
            // txDescription
            //
            txDescription.Location = new System.Drawing.Point(100, 267);
            txDescription.TabIndex = 14;
            //
            // label5
            //
            label5.Location = new System.Drawing.Point(12, 270);
            label5.TabIndex = 13;
            //
            // buCancel
            //
            buCancel.Location = new System.Drawing.Point(419, 343);
            //
            // buOk
            //
            buOk.Location = new System.Drawing.Point(338, 343);
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 73);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(52, 15);
            label6.TabIndex = 4;
            label6.Text = "&Options:";
            //
            // lbOptions
            //
            lbOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbOptions.FormattingEnabled = true;
            lbOptions.IntegralHeight = false;
            lbOptions.ItemHeight = 15;
            lbOptions.Location = new System.Drawing.Point(100, 70);
            lbOptions.Name = "lbOptions";
            lbOptions.Size = new System.Drawing.Size(303, 166);
            lbOptions.TabIndex = 5;
            lbOptions.SelectedIndexChanged += lbOptions_SelectedIndexChanged;
            lbOptions.DoubleClick += lbOptions_DoubleClick;
            //
            // chkIsSorted
            //
            chkIsSorted.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkIsSorted.AutoSize = true;
            chkIsSorted.Location = new System.Drawing.Point(100, 242);
            chkIsSorted.Name = "chkIsSorted";
            chkIsSorted.Size = new System.Drawing.Size(70, 19);
            chkIsSorted.TabIndex = 12;
            chkIsSorted.Text = "Is &sorted";
            chkIsSorted.UseVisualStyleBackColor = true;
            chkIsSorted.CheckedChanged += chkIsSorted_CheckedChanged;
            //
            // buAddOption
            //
            buAddOption.Location = new System.Drawing.Point(409, 69);
            buAddOption.Name = "buAddOption";
            buAddOption.Size = new System.Drawing.Size(85, 23);
            buAddOption.TabIndex = 6;
            buAddOption.Text = "&Add...";
            buAddOption.UseVisualStyleBackColor = true;
            buAddOption.Click += buAddOption_Click;
            //
            // buEditOption
            //
            buEditOption.Location = new System.Drawing.Point(409, 98);
            buEditOption.Name = "buEditOption";
            buEditOption.Size = new System.Drawing.Size(85, 23);
            buEditOption.TabIndex = 7;
            buEditOption.Text = "&Edit";
            buEditOption.UseVisualStyleBackColor = true;
            buEditOption.Click += buEditOption_Click;
            //
            // buMoveOptionUp
            //
            buMoveOptionUp.Location = new System.Drawing.Point(409, 127);
            buMoveOptionUp.Name = "buMoveOptionUp";
            buMoveOptionUp.Size = new System.Drawing.Size(85, 23);
            buMoveOptionUp.TabIndex = 8;
            buMoveOptionUp.Text = "Move &Up";
            buMoveOptionUp.UseVisualStyleBackColor = true;
            buMoveOptionUp.Click += buMoveOptionUp_Click;
            //
            // buMoveOptionDown
            //
            buMoveOptionDown.Location = new System.Drawing.Point(409, 156);
            buMoveOptionDown.Name = "buMoveOptionDown";
            buMoveOptionDown.Size = new System.Drawing.Size(85, 23);
            buMoveOptionDown.TabIndex = 9;
            buMoveOptionDown.Text = "Move Do&wn";
            buMoveOptionDown.UseVisualStyleBackColor = true;
            buMoveOptionDown.Click += buMoveOptionDown_Click;
            //
            // buDeleteOption
            //
            buDeleteOption.Location = new System.Drawing.Point(409, 185);
            buDeleteOption.Name = "buDeleteOption";
            buDeleteOption.Size = new System.Drawing.Size(85, 23);
            buDeleteOption.TabIndex = 10;
            buDeleteOption.Text = "De&lete";
            buDeleteOption.UseVisualStyleBackColor = true;
            buDeleteOption.Click += buDeleteOption_Click;
            //
            // buClearOptions
            //
            buClearOptions.Location = new System.Drawing.Point(409, 214);
            buClearOptions.Name = "buClearOptions";
            buClearOptions.Size = new System.Drawing.Size(85, 23);
            buClearOptions.TabIndex = 11;
            buClearOptions.Text = "Delete &All";
            buClearOptions.UseVisualStyleBackColor = true;
            buClearOptions.Click += buClearOptions_Click;
            //
            // DlgOptionListCustomProperty
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(506, 378);
            Controls.Add(buClearOptions);
            Controls.Add(buDeleteOption);
            Controls.Add(buMoveOptionDown);
            Controls.Add(buMoveOptionUp);
            Controls.Add(buEditOption);
            Controls.Add(buAddOption);
            Controls.Add(chkIsSorted);
            Controls.Add(lbOptions);
            Controls.Add(label6);
            Name = "DlgOptionListCustomProperty";
            Text = "DlgOptionListCustomProperty";
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(txOwnerType, 0);
            Controls.SetChildIndex(txName, 0);
            Controls.SetChildIndex(txDescription, 0);
            Controls.SetChildIndex(ecbValueType, 0);
            Controls.SetChildIndex(nudMaxTextLength, 0);
            Controls.SetChildIndex(buOk, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(lbOptions, 0);
            Controls.SetChildIndex(chkIsSorted, 0);
            Controls.SetChildIndex(buAddOption, 0);
            Controls.SetChildIndex(buEditOption, 0);
            Controls.SetChildIndex(buMoveOptionUp, 0);
            Controls.SetChildIndex(buMoveOptionDown, 0);
            Controls.SetChildIndex(buDeleteOption, 0);
            Controls.SetChildIndex(buClearOptions, 0);
            ((System.ComponentModel.ISupportInitialize)nudMaxTextLength).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Keeps single selection, which the edit, move and delete handlers rely on through
        /// SelectedIndex and SelectedItem.
        /// </summary>
        private System.Windows.Forms.ListBox lbOptions;
        private System.Windows.Forms.CheckBox chkIsSorted;
        private System.Windows.Forms.Button buAddOption;
        private System.Windows.Forms.Button buEditOption;
        private System.Windows.Forms.Button buMoveOptionUp;
        private System.Windows.Forms.Button buMoveOptionDown;
        private System.Windows.Forms.Button buDeleteOption;
        private System.Windows.Forms.Button buClearOptions;
    }
}
