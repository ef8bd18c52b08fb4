namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Eldevia.Selsaria.ModellingEngine;

	/// <summary>
	/// UI for a more generous pop-up text edit area.
	/// </summary>
	internal partial class PopUpMultilingualText : Form
	{
		/// <summary>
		/// Its Languages decide which rows the dialog shows.
		/// </summary>
		Model m_mo;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mo">Model object.</param>
		/// <param name="strTitle">Title for form.</param>
		/// <param name="mlstr">Text if any.</param>
		/// <param name="ptScreenLocation">Screen location to overlay.</param>
		/// <param name="sz">Original text box size.</param>
		public PopUpMultilingualText(Model mo, string strTitle, MultilingualString mlstr,
			Point ptScreenLocation, Size sz)
		{
			InitializeComponent();
			m_mo = mo;

			// Setup data
			TextML = MultilingualString.FromEmpty(mo);
			// Edits go into this fresh copy. The caller copies TextML back only after OK.
			TextML.AssignFrom(mlstr);
			this.Text = strTitle;
			// Setup UI
			SetUpUI(ptScreenLocation, sz);
		}

		/// <summary>
		/// Gets the String as edited.
		/// </summary>
		public MultilingualString TextML
		{
			get;
			private set;
		}

		#region Set up UI appearance

		/// <summary>
		/// Set up the UI appearance and populate with current model and value.
		/// </summary>
		/// <param name="ptScreenLocation">Upper-left location in which to expand pop-up.</param>
		/// <param name="sz">Minimum size for text box.</param>
		private void SetUpUI(Point ptScreenLocation, Size sz)
		{
			// Set up size
			int iTop = 0;
			// One row per model language, stacked with 4 px gaps. Example: two 20 px rows give
			// iTop 48 and a form height of 148.
			foreach (var lang in m_mo.Languages)
			{
				var pa = GenerateLanguagePanel(lang, TextML[lang].Value, sz.Height);
				paContainer.Controls.Add(pa);
				pa.Left = 0;
				pa.Top = iTop;
				pa.Width = paContainer.Width;
				pa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				iTop += pa.Height + 4;
			}
			// Example: a 250 px box gives a 390 px form.
			this.Width = sz.Width + 140;
			this.Height = iTop + 100;
			// Fixes the minimum at the starting size, so the user can only enlarge the form.
			this.MinimumSize = Size;

			// Set new location.
			this.Left = ptScreenLocation.X + (sz.Width / 2) - (this.Width / 2);
			// Centred horizontally on the original box. Example: X 130, width 250, form 390 gives
			// Left 60. The top sits 5 px below the box.
			this.Top = ptScreenLocation.Y + sz.Height + 5;
		}

		/// <summary>
		/// Generate a panel for a language.
		/// </summary>
		/// <param name="lang"><see cref="Language"/> object to show.</param>
		/// <param name="strText">Initial text.</param>
		/// <param name="iTextBoxHeight">Pre-filled height.</param>
		/// <returns><see cref="Panel"/> object to populate.</returns>
		private Panel GenerateLanguagePanel(Language lang, string strText, int iTextBoxHeight)
		{
			var paLang = new Panel();

			var lbLanguage = new Label();
			lbLanguage.AutoSize = true;
			lbLanguage.Text = lang.AsText;
			if (lang.IsDefault)
				lbLanguage.Font = new Font(lbLanguage.Font, FontStyle.Bold);
			paLang.Controls.Add(lbLanguage);
			lbLanguage.Location = new Point(0, 4);

			var txTextBox = new TextBox();
			// The shared TextChanged handler reads the language back from Tag.
			txTextBox.Tag = lang; // Store original instance for when stuff changes
			txTextBox.Text = strText;
			paLang.Controls.Add(txTextBox);
			txTextBox.Location = new Point(120, 0);
			// Uses the panel's default width. The Right anchor, set before the caller widens the
			// panel, then stretches the box.
			txTextBox.Width = paLang.Width - txTextBox.Left;
			// A box taller than one line becomes a scrolling multi-line box of that height.
			if (iTextBoxHeight > 20)
			{
				txTextBox.Multiline = true;
				txTextBox.ScrollBars = ScrollBars.Vertical;
				txTextBox.Height = iTextBoxHeight;
			}
			txTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txTextBox.TextChanged += new EventHandler(TxTextBox_TextChanged);

			// The label is not counted in the panel's height.
			paLang.Height = txTextBox.Height; // Since labels are a peer we have to match up manually here
			return paLang;
		}

		#endregion

		#region UI Events

		private void TxTextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox txtb = sender as TextBox;
			Language lang = txtb.Tag as Language;

			TextML[lang].Value = txtb.Text;
		}

		private void buOK_Click(object sender, EventArgs e)
		{
			// Closes the modal dialog. buOK sets no DialogResult in the designer, so this is the
			// only way to return OK.
			this.DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
