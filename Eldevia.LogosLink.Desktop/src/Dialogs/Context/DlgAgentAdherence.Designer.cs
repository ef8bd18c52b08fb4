namespace Eldevia.LogosLink.Desktop.Dialogs.Context;

partial class DlgAgentAdherence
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
        buCancel = new System.Windows.Forms.Button();
        buOk = new System.Windows.Forms.Button();
        label1 = new System.Windows.Forms.Label();
        itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
        label2 = new System.Windows.Forms.Label();
        itpkPosition = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
        label3 = new System.Windows.Forms.Label();
        adseAdherenceDegree = new Eldevia.LogosLink.Desktop.Controls.AdherenceDegreeSelector();
        ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itpkPosition.Properties).BeginInit();
        SuspendLayout();
        // 
        // buCancel
        // 
        buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buCancel.Location = new System.Drawing.Point(404, 101);
        buCancel.Name = "buCancel";
        buCancel.Size = new System.Drawing.Size(75, 23);
        buCancel.TabIndex = 1014;
        buCancel.Text = "Cancel";
        buCancel.UseVisualStyleBackColor = true;
        // 
        // buOk
        // 
        buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        buOk.Location = new System.Drawing.Point(323, 101);
        buOk.Name = "buOk";
        buOk.Size = new System.Drawing.Size(75, 23);
        buOk.TabIndex = 1013;
        buOk.Text = "OK";
        buOk.UseVisualStyleBackColor = true;
        buOk.Click += new System.EventHandler(buOk_Click);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 15);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(42, 15);
        label1.TabIndex = 0;
        label1.Text = "&Agent:";
        // 
        // itpkAgent
        // 
        itpkAgent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        itpkAgent.Location = new System.Drawing.Point(100, 12);
        itpkAgent.Name = "itpkAgent";
        itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        itpkAgent.Properties.NullText = "(none)";
        itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
        itpkAgent.Size = new System.Drawing.Size(379, 20);
        itpkAgent.TabIndex = 1;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 41);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(53, 15);
        label2.TabIndex = 2;
        label2.Text = "&Position:";
        // 
        // itpkPosition
        // 
        itpkPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        itpkPosition.Location = new System.Drawing.Point(100, 38);
        itpkPosition.Name = "itpkPosition";
        itpkPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        itpkPosition.Properties.NullText = "(none)";
        itpkPosition.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
        itpkPosition.Size = new System.Drawing.Size(379, 20);
        itpkPosition.TabIndex = 3;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 67);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(47, 15);
        label3.TabIndex = 4;
        label3.Text = "&Degree:";
        // 
        // adseAdherenceDegree
        // 
        adseAdherenceDegree.Location = new System.Drawing.Point(100, 64);
        adseAdherenceDegree.Name = "adseAdherenceDegree";
        adseAdherenceDegree.Size = new System.Drawing.Size(200, 44);
        adseAdherenceDegree.TabIndex = 5;
        adseAdherenceDegree.Value = Eldevia.LogosLink.ContextEngine.AdherenceDegree.ModerateSupport;
        // 
        // DlgAgentAdherence
        // 
        AcceptButton = buOk;
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = buCancel;
        ClientSize = new System.Drawing.Size(491, 136);
        Controls.Add(adseAdherenceDegree);
        Controls.Add(itpkPosition);
        Controls.Add(label3);
        Controls.Add(label2);
        Controls.Add(itpkAgent);
        Controls.Add(label1);
        Controls.Add(buCancel);
        Controls.Add(buOk);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DlgAgentAdherence";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "(DlgAdherence)";
        ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)itpkPosition.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    protected System.Windows.Forms.Button buCancel;
    protected System.Windows.Forms.Button buOk;
    private System.Windows.Forms.Label label1;
    private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
    private System.Windows.Forms.Label label2;
    private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkPosition;
    private System.Windows.Forms.Label label3;
    private Eldevia.LogosLink.Desktop.Controls.AdherenceDegreeSelector adseAdherenceDegree;
}
