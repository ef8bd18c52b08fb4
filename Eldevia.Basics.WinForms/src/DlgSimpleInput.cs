/*
 * A modal form that asks for one text value and checks its length on OK; the two subclasses only
 * choose whether the box is multi-line. The constructor stores the value name and length bounds,
 * and buOK_Click later passes them to ValidateTextBox. Cancel and Escape close the form directly
 * through CancelButton.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


/// <summary>
/// Asks for one text value; OK closes the dialog only when the length, counted without
/// surrounding whitespace, lies within the given bounds.
/// </summary>
internal abstract class DlgSimpleInput : Form
{
	private protected DlgSimpleInput(string strTitle, string strValueName, int iMinLen, int iMaxLen, bool bMultiLine) {
		m_strValueName = strValueName;
		m_iMinLen = iMinLen;
		m_iMaxLen = iMaxLen;

		this.InitializeComponent(bMultiLine);

		this.Text = strTitle;
		laValue.Text = strValueName + ":";
	}


	public string Data_Value {
		get {
			return txValue.Text;
		}
		set {
			txValue.Text = value;
		}
	}


	private bool ValidateData() {
		return txValue.ValidateTextBox(m_strValueName, m_iMinLen, m_iMaxLen);
	}

	/// <summary>
	/// OK has no DialogResult of its own, so the dialog stays open until ValidateData passes.
	/// </summary>
	private void buOK_Click(object sender, EventArgs e) {
		if(!this.ValidateData()) {
			return;
		}

		this.DialogResult = DialogResult.OK;
	}


	/// <summary>
	/// The layout follows iTextHeight: the buttons sit 44 pixels below the text box's height, so a
	/// single-line box of 23 puts them at y 67 in a client area 106 high.
	/// </summary>
	private void InitializeComponent(bool bMultiLine) {
		laValue = new Label();
		txValue = new TextBox();
		buOK = new Button();
		buCancel = new Button();
		this.SuspendLayout();

		int iTextHeight = bMultiLine ? 160 : 23;

		laValue.AutoSize = true;
		laValue.Location = new Point(12, 12);
		laValue.Name = "laValue";
		laValue.TabIndex = 0;

		txValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		txValue.Location = new Point(12, 32);
		txValue.Multiline = bMultiLine;
		txValue.ScrollBars = bMultiLine ? ScrollBars.Vertical : ScrollBars.None;
		txValue.AcceptsReturn = bMultiLine;
		txValue.Name = "txValue";
		txValue.Size = new Size(400, iTextHeight);
		txValue.TabIndex = 1;

		buOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buOK.Location = new Point(230, 44 + iTextHeight);
		buOK.Name = "buOK";
		buOK.Size = new Size(88, 27);
		buOK.TabIndex = 2;
		buOK.Text = "OK";
		buOK.UseVisualStyleBackColor = true;
		buOK.Click += buOK_Click;

		buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		buCancel.DialogResult = DialogResult.Cancel;
		buCancel.Location = new Point(324, 44 + iTextHeight);
		buCancel.Name = "buCancel";
		buCancel.Size = new Size(88, 27);
		buCancel.TabIndex = 3;
		buCancel.Text = "Cancel";
		buCancel.UseVisualStyleBackColor = true;

		// Enter inserts a line break in the multi-line box, so only the single-line one accepts on
		// Enter.
		this.AcceptButton = bMultiLine ? null : buOK;
		this.AutoScaleDimensions = new SizeF(7F, 15F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = buCancel;
		this.ClientSize = new Size(424, 83 + iTextHeight);
		this.Controls.Add(laValue);
		this.Controls.Add(txValue);
		this.Controls.Add(buOK);
		this.Controls.Add(buCancel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DlgSimpleInput";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.ResumeLayout(false);
		this.PerformLayout();
	}


	private readonly string m_strValueName;
	private readonly int m_iMinLen;
	private readonly int m_iMaxLen;

	private Label laValue = null!;
	private TextBox txValue = null!;
	private Button buOK = null!;
	private Button buCancel = null!;
}
