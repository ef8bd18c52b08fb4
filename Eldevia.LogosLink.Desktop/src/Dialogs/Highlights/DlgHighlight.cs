/*
 * Edits one highlight whose element kind is of enum type T: SetUp fills the kind list from the
 * given enum type and, for an existing highlight, loads its kind, texts and colours. Each colour
 * button shows its colour as its own BackColor, which PickColour changes through a colour dialog
 * and the Data_ colour properties read back. OK closes the dialog with OK only when the element
 * kind and texts pass ValidateData; the Data_ properties then give the values.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs.Highlights
{
	/// <summary>
	/// Adds or edits one highlight: the element kind, the texts to highlight, one per line, and the
	/// text and background colours.
	/// </summary>
	internal class DlgHighlight<T> : Form where T : Enum
	{
		private Label label1;
		private EnumComboBox ecbElementKind;
		private Label label2;
		private TextBox txTexts;
		private Label label3;
		private Button buTextColour;
		private Label label4;
		private Button buBackgroundColour;
		private Button buOk;
		private Button buCancel;

		public DlgHighlight()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A new highlight starts with black text on yellow.
		/// </summary>
		internal void SetUp(DialogMode dmo, BetterEnumType<T> bet, Highlight<T>? hi)
		{
			this.Text = dmo == DialogMode.AddNew ? "Add New Highlight" : "Edit Highlight";
			this.ecbElementKind.SetUp<T>(bet);
			if (hi != null)
			{
				this.ecbElementKind.SelectedEnumItem = hi.ElementKind;
				// Texts are shown one per line, the form Data_Texts splits back; texts "alpha" and
				// "beta" become two lines.
				this.txTexts.Text = string.Join(Environment.NewLine, hi.Texts);
				this.buTextColour.BackColor = hi.TextColour;
				this.buBackgroundColour.BackColor = hi.BackgroundColour;
			}
			else
			{
				this.buTextColour.BackColor = Color.Black;
				this.buBackgroundColour.BackColor = Color.Yellow;
			}
		}

		internal T Data_ElementKind => (T)this.ecbElementKind.SelectedEnumItem;

		/// <summary>
		/// Lines are trimmed, blank ones dropped and exact duplicates merged.
		/// </summary>
		internal IEnumerable<string> Data_Texts => this.txTexts.Text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0).Distinct().ToList();

		internal Color Data_TextColour => this.buTextColour.BackColor;

		internal Color Data_BackgroundColour => this.buBackgroundColour.BackColor;

		/// <summary>
		/// Data_Texts, read after this passes, turns the lines " a ", "a" and a blank one into the
		/// single text "a".
		/// </summary>
		private bool ValidateData()
		{
			if (!this.ecbElementKind.ValidateEnumComboBox("Element Kind", false))
			{
				return false;
			}
			if (!this.txTexts.ValidateTextBoxLines("Texts", false, 1, 256, 1, int.MaxValue))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The colour dialog opens at the button's current colour; on Cancel the button keeps it.
		/// </summary>
		private static void PickColour(Button bu)
		{
			using var cd = new ColorDialog { Color = bu.BackColor, FullOpen = true };
			if (cd.ShowDialog() == DialogResult.OK)
			{
				bu.BackColor = cd.Color;
			}
		}

		private void buTextColour_Click(object sender, EventArgs e) => PickColour(this.buTextColour);

		private void buBackgroundColour_Click(object sender, EventArgs e) => PickColour(this.buBackgroundColour);

		private void buOk_Click(object sender, EventArgs e)
		{
			if (!this.ValidateData())
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.ecbElementKind = new EnumComboBox();
			this.label2 = new Label();
			this.txTexts = new TextBox();
			this.label3 = new Label();
			this.buTextColour = new Button();
			this.label4 = new Label();
			this.buBackgroundColour = new Button();
			this.buOk = new Button();
			this.buCancel = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Element kind:";
			// 
			// ecbElementKind
			// 
			this.ecbElementKind.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ecbElementKind.Location = new Point(120, 12);
			this.ecbElementKind.Name = "ecbElementKind";
			this.ecbElementKind.Size = new Size(250, 23);
			this.ecbElementKind.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 44);
			this.label2.Name = "label2";
			this.label2.Size = new Size(105, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "&Texts, one per line:";
			// 
			// txTexts
			// 
			this.txTexts.AcceptsReturn = true;
			this.txTexts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txTexts.Location = new Point(120, 41);
			this.txTexts.Multiline = true;
			this.txTexts.Name = "txTexts";
			this.txTexts.ScrollBars = ScrollBars.Vertical;
			this.txTexts.Size = new Size(300, 120);
			this.txTexts.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 174);
			this.label3.Name = "label3";
			this.label3.Size = new Size(66, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Te&xt colour:";
			// 
			// buTextColour
			// 
			this.buTextColour.Location = new Point(120, 170);
			this.buTextColour.Name = "buTextColour";
			this.buTextColour.Size = new Size(75, 23);
			this.buTextColour.TabIndex = 5;
			this.buTextColour.UseVisualStyleBackColor = false;
			this.buTextColour.Click += new EventHandler(this.buTextColour_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 203);
			this.label4.Name = "label4";
			this.label4.Size = new Size(104, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "&Background colour:";
			// 
			// buBackgroundColour
			// 
			this.buBackgroundColour.Location = new Point(120, 199);
			this.buBackgroundColour.Name = "buBackgroundColour";
			this.buBackgroundColour.Size = new Size(75, 23);
			this.buBackgroundColour.TabIndex = 7;
			this.buBackgroundColour.UseVisualStyleBackColor = false;
			this.buBackgroundColour.Click += new EventHandler(this.buBackgroundColour_Click);
			// 
			// buOk
			// 
			this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buOk.Location = new Point(264, 240);
			this.buOk.Name = "buOk";
			this.buOk.Size = new Size(75, 23);
			this.buOk.TabIndex = 1001;
			this.buOk.Text = "OK";
			this.buOk.UseVisualStyleBackColor = true;
			this.buOk.Click += new EventHandler(this.buOk_Click);
			// 
			// buCancel
			// 
			this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(345, 240);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(75, 23);
			this.buCancel.TabIndex = 1002;
			this.buCancel.Text = "Cancel";
			this.buCancel.UseVisualStyleBackColor = true;
			// 
			// DlgHighlight
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new Size(432, 275);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ecbElementKind);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txTexts);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buTextColour);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.buBackgroundColour);
			this.Controls.Add(this.buOk);
			this.Controls.Add(this.buCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgHighlight";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "(DlgHighlight)";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
