namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using Eldevia.Selsaria.ModellingEngine;

	#region Control to edit a <see cref="MultilingualTextBox"/> object

	/// <summary>
	/// Control to edit a <see cref="MultilingualString"/> object.
	/// </summary>
	/// <remarks>
	/// Usage: Call <see cref="SetUp"/> to connect to the model before first use.</remarks>
	[Designer(typeof(MultilingualTextBoxDesigner))]
	internal partial class MultilingualTextBox : UserControl
	{
		/// <summary>
		/// Stays null until SetUp or TextML is set. Every text change calls UpdateStored, which
		/// writes into this object when it is not null.
		/// </summary>
		MultilingualString m_mlstrText;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public MultilingualTextBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set up to the model.
		/// </summary>
		/// <param name="mo"><see cref="Model"/> object.</param>
		/// <param name="mlstrText"><see cref="MultilingualString"/> object to load, if any.</param>
		public void SetUp(Model mo, MultilingualString mlstrText = null)
		{
			this.Model = mo;
			// A new string is always created here, so this control never holds the caller's
			// mlstrText object; edits reach the caller only through TextML.
			m_mlstrText = MultilingualString.FromEmpty(this.Model);
			if (mlstrText != null)
			{
				m_mlstrText.AssignFrom(mlstrText);
				// Setting the box fires TextChanged, which writes the same value back into the
				// default language. With a null mlstrText the box keeps whatever text it had.
				txTextBox.Text = m_mlstrText.DefaultLocalizedString.Value;
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Get or set the title for the pop-up.
		/// </summary>
		[Description("Get or set the title of the value in the multilingual text box."),
		Category("Appearance"),
		DefaultValue("")]
		public string Title
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the multilingual text object.
		/// </summary>
		[Browsable(false)]
		public MultilingualString TextML
		{
			get
			{
				return m_mlstrText;
			}
			set
			{
				// Unlike SetUp, this keeps the given reference, so edits in the box write straight
				// into the caller's object.
				m_mlstrText = value;
				UpdateUI();
			}
		}

		/// <summary>
		/// Gets or sets the text displayed in the multilingual text box.
		/// </summary>
		[Description("Get or set the text in the multilingual text box."),
		Category("Appearance"),
		DefaultValue("")]
		public override string Text
		{
			get
			{
				return txTextBox.Text;
			}
			set
			{
				txTextBox.Text = value;
				// Also needed when value equals the current text, since TextChanged does not fire
				// then.
				UpdateStored();
			}
		}

		/// <summary>
		/// Gets or sets where text is allowed to be entered.
		/// </summary>
		[Description("Get or set whether the multilingual text box is read-only."),
		Category("Behavior"),
		DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return txTextBox.ReadOnly;
			}
			set
			{
				txTextBox.ReadOnly = value;
				// buPopUp_Click also checks ReadOnly, so the menu stays closed even if the button
				// is enabled elsewhere.
				buPopUp.Enabled = !value;
			}
		}

		/// <summary>
		/// Gets or sets if the text will wrap to the next line if the <see cref="MultilingualTextBox"/> object is resized.
		/// </summary>
		[Description("Get or set whether the multilingual text box is multi-line."),
		Category("Behavior"),
		DefaultValue(false)]
		public bool Multiline
		{
			get
			{
				return txTextBox.Multiline;
			}
			set
			{
				txTextBox.Multiline = value;
				if (value == true)
				{
					txTextBox.ScrollBars = ScrollBars.Vertical;
				}
				else
				{
					// Single-line mode snaps back to 20 px. The designer allows vertical resizing
					// only when Multiline is set.
					txTextBox.Height = 20;
					this.Height = txTextBox.Height;
					txTextBox.ScrollBars = ScrollBars.None;
				}
			}
		}
		#endregion

		#region Public properties not shown in the Form Designer

		/// <summary>
		/// Get the model object that owns this UI.
		/// </summary>
		[Browsable(false)]
		public Model Model
		{
			get;
			private set;
		}

		#endregion

		/// <summary>
		/// Assign the input string into the MultilingualString object.
		/// </summary>
		/// <param name="mlstr">String to copy from.</param>
		public void AssignFrom(MultilingualString mlstr)
		{
			m_mlstrText.AssignFrom(mlstr);
			UpdateUI();
		}

		/// <summary>
		/// Set the multilingual string to empty.
		/// </summary>
		public void SetToEmpty()
		{
			// Needs a non-null m_mlstrText, because the new string comes from its owner model.
			m_mlstrText = m_mlstrText.OwnerModel.NewMultilingualString();
			UpdateUI();
		}

		#region Update UI from data and vice versa

		/// <summary>
		/// Update the <see cref="MultilingualTextBox"/> object from what is in the text box.
		/// </summary>
		private void UpdateStored()
		{
			// Writes only the default language. Needs Model from SetUp.
			if (m_mlstrText == null)
				return;
			m_mlstrText[Model.DefaultLanguage].Value = txTextBox.Text;
		}

		/// <summary>
		/// Update the UI from the multilingual string object.
		/// </summary>
		private void UpdateUI()
		{
			// Update text
			if (m_mlstrText == null)
				txTextBox.Text = string.Empty;
			else
				txTextBox.Text = m_mlstrText[Model.DefaultLanguage].Value;

			// Update visibility
			if (Model != null)
				buPopUp.Visible = Model.Languages.Count > 1 && this.Enabled;


			// Update tool tips
			if (!DesignMode && Model != null)
			{
				// The Ctrl+Click hint matches buPopUp_Click.
				ttMain.SetToolTip(buPopUp, "Localization options; Ctrl+Click to Edit");
			}
		}

		#endregion

		/// <summary>
		/// Show the multilingual text editing pop-up.
		/// </summary>
		private void ShowPopUp()
		{
			// Focus fails on a disabled or hidden control, so no pop-up opens then.
			if (!txTextBox.Focus()) // Probably in a disabled or otherwise invalidated state
				return;

			// This works out to the control's own screen origin. Example: form at (100,50),
			// control origin on screen (130,120); offset (30,70), so loc is (130,120).
			Point loc = this.ParentForm.Location +
				new Size(this.PointToScreen(this.ParentForm.ClientRectangle.Location) - new Size(this.ParentForm.Location));
			Size sz = this.Size;

			// The dialog edits its own copy, so Cancel, Esc or the close box leaves m_mlstrText
			// untouched.
			var dlg = new PopUpMultilingualText(Model, Title, m_mlstrText, loc, sz);
			if (dlg.ShowDialog() == DialogResult.Cancel)
				return;
			m_mlstrText.AssignFrom(dlg.TextML);
			UpdateUI();
		}

		#region Corral UI events to here

		/// <summary>
		/// The pop-up button is shown only when enabled and the model has more than one language.
		/// </summary>
		private void MultilingualTextBox_EnabledChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void MultilingualTextBox_VisibleChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void txTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateStored();
		}

		private void buPopUp_Click(object sender, EventArgs e)
		{
			if (ReadOnly)
				return;
			// Needs Ctrl alone; Ctrl+Shift opens the menu instead.
			if (Control.ModifierKeys == Keys.Control)
			{
				muEdit.PerformClick();
				return;
			}
			cxmuMain.Show(buPopUp, 0, buPopUp.Height);
		}

		#endregion

		#region Context menu events

		private void muEdit_Click(object sender, EventArgs e)
		{
			ShowPopUp();
		}

		private void muCopyToAll_Click(object sender, EventArgs e)
		{
			// Overwrites every other language, even ones that are already filled in. The box shows
			// only the default language, so nothing visible changes.
			foreach (var lang in m_mlstrText.Languages.Where(lang => lang != m_mlstrText.DefaultLocalizedString.Language))
				m_mlstrText[lang].Value = m_mlstrText.DefaultLocalizedString.Value;
		}

		private void muCopyToBlanks_Click(object sender, EventArgs e)
		{
			foreach (var lang in m_mlstrText.Languages.Where(lang => lang != m_mlstrText.DefaultLocalizedString.Language))
			{
				// Only languages whose entry IsEmpty take the default text.
				if (m_mlstrText[lang].IsEmpty)
					m_mlstrText[lang].Value = m_mlstrText.DefaultLocalizedString.Value;
			}
		}

		#endregion
	}

	#endregion
}
