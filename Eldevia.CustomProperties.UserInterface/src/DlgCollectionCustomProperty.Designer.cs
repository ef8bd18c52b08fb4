using System.Windows.Forms;

namespace Eldevia.CustomProperties.UserInterface;

partial class DlgCollectionCustomProperty
    {
    /// <summary>
    ///    Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///    Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">
    ///    True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.
    /// </param>
    protected override void Dispose (bool disposing)
        {
        if (disposing && (this.components != null))
            this.components.Dispose ();
        base.Dispose (disposing);
        }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    ///    Erforderliche Methode für die Designerunterstützung.
    ///    Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent ()
        {
        this.label6 = new System.Windows.Forms.Label ();
        this.nudMinimumCount = new System.Windows.Forms.NumericUpDown ();
        this.label7 = new System.Windows.Forms.Label ();
        this.nudMaximumCount = new System.Windows.Forms.NumericUpDown ();
        this.label8 = new System.Windows.Forms.Label ();
        this.txItemName = new System.Windows.Forms.TextBox ();
        ((System.ComponentModel.ISupportInitialize) (this.nudMaxTextLength)).BeginInit ();
        ((System.ComponentModel.ISupportInitialize) (this.nudMinimumCount)).BeginInit ();
        ((System.ComponentModel.ISupportInitialize) (this.nudMaximumCount)).BeginInit ();
        this.SuspendLayout ();
        //
        // nudMaxTextLength
        //
        this.nudMaxTextLength.Location = new System.Drawing.Point (100, 128);
        this.nudMaxTextLength.TabIndex = 9;
        //
        // ecbValueType
        //
        this.ecbValueType.Location = new System.Drawing.Point (100, 99);
        this.ecbValueType.TabIndex = 7;
        //
        // txDescription
        //
        this.txDescription.Location = new System.Drawing.Point (100, 157);
        this.txDescription.TabIndex = 15;
        //
        // label3
        //
        this.label3.Location = new System.Drawing.Point (12, 102);
        this.label3.TabIndex = 6;
        //
        // label4
        //
        this.label4.Location = new System.Drawing.Point (12, 130);
        this.label4.TabIndex = 8;
        //
        // label5
        //
        this.label5.Location = new System.Drawing.Point (12, 160);
        this.label5.TabIndex = 14;
        //
        // buCancel
        //
        this.buCancel.Location = new System.Drawing.Point (419, 233);
        //
        // buOk
        //
        this.buOk.Location = new System.Drawing.Point (338, 233);
        //
        // label6
        //
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point (234, 130);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size (63, 15);
        this.label6.TabIndex = 10;
        this.label6.Text = "Mi&nimum:";
        //
        // nudMinimumCount
        //
        this.nudMinimumCount.Location = new System.Drawing.Point (303, 128);
        this.nudMinimumCount.Maximum = new decimal (new int[] { 32767, 0, 0, 0 });
        this.nudMinimumCount.Name = "nudMinimumCount";
        this.nudMinimumCount.Size = new System.Drawing.Size (53, 23);
        this.nudMinimumCount.TabIndex = 11;
        this.nudMinimumCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.nudMinimumCount.ValueChanged += new System.EventHandler (this.nudMinimumCount_ValueChanged);
        //
        // label7
        //
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point (372, 130);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size (65, 15);
        this.label7.TabIndex = 12;
        this.label7.Text = "Maxim&um:";
        //
        // nudMaximumCount
        //
        this.nudMaximumCount.Location = new System.Drawing.Point (441, 128);
        this.nudMaximumCount.Maximum = new decimal (new int[] { 32767, 0, 0, 0 });
        this.nudMaximumCount.Name = "nudMaximumCount";
        this.nudMaximumCount.Size = new System.Drawing.Size (53, 23);
        this.nudMaximumCount.TabIndex = 13;
        this.nudMaximumCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.nudMaximumCount.Value = new decimal (new int[] { 32767, 0, 0, 0 });
        this.nudMaximumCount.ValueChanged += new System.EventHandler (this.nudMaximumCount_ValueChanged);
        //
        // label8
        //
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point (12, 73);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size (67, 15);
        this.label8.TabIndex = 4;
        this.label8.Text = "&Item name:";
        //
        // txItemName
        //
        this.txItemName.Location = new System.Drawing.Point (100, 70);
        this.txItemName.Name = "txItemName";
        this.txItemName.Size = new System.Drawing.Size (200, 23);
        this.txItemName.TabIndex = 5;
        //
        // DlgCollectionCustomProperty
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size (506, 268);

        //
        // Top-level controls
        //
        this.Controls.Add (this.txItemName);
        this.Controls.Add (this.label8);
        this.Controls.Add (this.nudMaximumCount);
        this.Controls.Add (this.nudMinimumCount);
        this.Controls.Add (this.label7);
        this.Controls.Add (this.label6);
        this.Name = "DlgCollectionCustomProperty";
        this.Text = "(DlgCollectionCustomProperty)";
        //
        // Controls
        //
        this.Controls.SetChildIndex (this.buOk, 0);
        this.Controls.SetChildIndex (this.buCancel, 0);
        this.Controls.SetChildIndex (this.label6, 0);
        this.Controls.SetChildIndex (this.label1, 0);
        this.Controls.SetChildIndex (this.label7, 0);
        this.Controls.SetChildIndex (this.label2, 0);
        this.Controls.SetChildIndex (this.label4, 0);
        this.Controls.SetChildIndex (this.label3, 0);
        this.Controls.SetChildIndex (this.label5, 0);
        this.Controls.SetChildIndex (this.txOwnerType, 0);
        this.Controls.SetChildIndex (this.txName, 0);
        this.Controls.SetChildIndex (this.txDescription, 0);
        this.Controls.SetChildIndex (this.ecbValueType, 0);
        this.Controls.SetChildIndex (this.nudMaxTextLength, 0);
        this.Controls.SetChildIndex (this.nudMinimumCount, 0);
        this.Controls.SetChildIndex (this.nudMaximumCount, 0);
        this.Controls.SetChildIndex (this.label8, 0);
        this.Controls.SetChildIndex (this.txItemName, 0);
        ((System.ComponentModel.ISupportInitialize) (this.nudMaxTextLength)).EndInit ();
        ((System.ComponentModel.ISupportInitialize) (this.nudMinimumCount)).EndInit ();
        ((System.ComponentModel.ISupportInitialize) (this.nudMaximumCount)).EndInit ();
        this.ResumeLayout (false);
        this.PerformLayout ();

        }

    #endregion

    private Label label6;
    private System.Windows.Forms.NumericUpDown nudMinimumCount;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.NumericUpDown nudMaximumCount;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox txItemName;
    }
