/*
 * Keeps binary data as a Base64 string in m_strData and lets the user edit it in a text box as
 * either Base64 or uppercase hexadecimal, depending on Mode. ShowData writes m_strData into the
 * box in the current mode's format, and UpdateData parses the box back into m_strData. Every
 * getter and every mode change calls UpdateData first, so text the user has just typed is
 * captured. Each text change refreshes an OK/Error label and disables the mode buttons while the
 * text does not parse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Linq;
using Eldevia.Selsaria.DataTypes;

namespace Eldevia.Selsaria.ModelDesigner.Controls {
	[Designer(typeof(Base64TextBoxDesigner))]
	internal partial class Base64TextBox : UserControl {
		#region Private fields
		/// <summary>
		/// The current edit mode, which tells UpdateData and ShowData which format the text box
		/// holds.
		/// </summary>
		private Mode m_btxm;
		/// <summary>
		/// The data as Base64; it matches the text box only right after ShowData or UpdateData.
		/// </summary>
		private string m_strData;
		#endregion

		#region Constructors & initializers
		public Base64TextBox() {
			InitializeComponent();
			m_btxm = Mode.Base64;
			m_strData = string.Empty;
			ShowStatusOk();
		}
		#endregion

		#region Public properties
		[Description("Gets or sets the Base64-encoded value in the control.")]
		[DefaultValue("")]
		public string Base64 {
			get {
				UpdateData();
				return m_strData;
			}
			set {
				m_strData = value;
				ShowData();
			}
		}
		[Description("Gets or sets the raw bytes in the control.")]
		[DefaultValue("")]
		public ByteList Bytes {
			get {
				UpdateData();
				return Base64ToBytesRaw(m_strData);
			}
			set {
				m_strData = BytesToBase64Raw(value);
				ShowData();
			}
		}
		[Description("Gets or sets the edit mode of the control.")]
		[DefaultValue(Mode.Base64)]
		public Mode Mode {
			get { return m_btxm; }
			// The text is parsed in the old mode before the mode changes; otherwise it would be
			// read in the wrong format.
			set {
				UpdateData();
				m_btxm = value;
				ShowData();
			}
		}
		[Description("Gets whether the control input is validly formatted.")]
		public bool IsValid {
			get {
				// Any parse failure, whether from Base64 decoding or from hex parsing inside
				// UpdateData, counts as invalid.
				try {
					UpdateData();
					Base64ToBytesRaw(m_strData);
				} catch {
					return false;
				}
				return true;
			}
		}
		public void Clear() {
			m_strData = BytesToBase64Raw(ByteList.Empty());
			ShowData();
		}
		#endregion

		#region Private functions
		private void ShowStatus() {
			bool b = IsValid;
			// Disabling both mode buttons stops the user from switching formats while the text
			// cannot be converted.
			tsbuBase64.Enabled = b;
			tsbuHexadecimal.Enabled = b;
			if (IsValid) {
				ShowStatusOk();
			} else {
				ShowStatusError();
			}
		}
		private void ShowStatusOk() {
			tslaMessage.Text = "OK";
			tslaMessage.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
		}
		private void ShowStatusError() {
			tslaMessage.Text = "Error";
			tslaMessage.ForeColor = System.Drawing.Color.DarkRed;
		}
		private void ShowData() {
			switch (m_btxm) {
				case Mode.Base64:
					txTextBox.Text = m_strData;
					break;
				case Mode.Bytes:
					txTextBox.Text = Base64ToBytes(m_strData);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(m_btxm));
			}

			ShowStatus();
		}
		private void UpdateData() {
			switch (m_btxm) {
				case Mode.Base64:
					m_strData = txTextBox.Text;
					break;
				case Mode.Bytes:
					m_strData = BytesToBase64(txTextBox.Text);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(m_btxm));
			}
		}
		private ByteList Base64ToBytesRaw(string str) {
			return ByteList.FromBase64(str);
		}
		private string Base64ToBytes(string str) {
			// Each byte becomes two uppercase hex digits, so bytes 10 and 255 give "0AFF".
			return string.Join("", from b in Base64ToBytesRaw(str) select b.ToString("X2"));
		}
		private string BytesToBase64Raw(ByteList byl) {
			return byl.AsBase64;
		}
		private string BytesToBase64(string str) {
			List<byte> lby = new List<byte>(str.Length / 2);
			// Pairs are read left to right and an odd last digit is left out, so "0AF" gives the
			// single byte 0x0A; a non-hex pair makes byte.Parse throw.
			for (int i = 0; i < str.Length - 1; i += 2) {
				lby.Add(byte.Parse(str.Substring(i, 2), NumberStyles.HexNumber));
			}
			return BytesToBase64Raw(ByteList.FromBytes(lby));
		}
		#endregion

		#region Event handlers
		private void tsbuBase64_Click(object sender, EventArgs e) {
			tsbuHexadecimal.Checked = false;
			// Same order as the Mode setter: read the text in its current format, then switch and
			// redisplay.
			UpdateData();
			m_btxm = Mode.Base64;
			ShowData();
		}
		private void tsbuBytes_Click(object sender, EventArgs e) {
			tsbuBase64.Checked = false;
			UpdateData();
			m_btxm = Mode.Bytes;
			ShowData();
		}
		private void txTextBox_TextChanged(object sender, EventArgs e) {
			ShowStatus();
		}
		#endregion
	}

	/// <summary>
	/// Custom designer class for base64 text box control instances.
	/// </summary>
	class Base64TextBoxDesigner : ControlDesigner {
		#region Public properties
		public override IList SnapLines {
			get {
				IList snapLines = base.SnapLines;
				// Adds a baseline snap line at offset 15 to the lines the base designer supplies,
				// for aligning the control in the form designer.
				snapLines.Add(new SnapLine(SnapLineType.Baseline, 15));
				return snapLines;
			}
		}
		#endregion
	}
}
