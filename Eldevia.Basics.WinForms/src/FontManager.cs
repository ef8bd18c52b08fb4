using System.Drawing;


namespace Eldevia.Basics.WinForms;


/// <summary>
/// Holds a font family, size and style, and makes the font larger or smaller in steps. The
/// caller assigns Font again after a step for the change to show.
/// </summary>
public class FontManager
{
	public FontManager(Font fnt)
		: this(fnt.FontFamily.Name, fnt.Size, fnt.Style) {
	}

	public FontManager(string strFamilyName, float fEmSize, FontStyle fs = FontStyle.Regular) {
		m_strFamilyName = strFamilyName;
		m_fEmSize = fEmSize;
		m_fs = fs;
	}


	/// <summary>
	/// A new font is made only after the size has changed; the earlier one is not disposed, since
	/// controls may still use it.
	/// </summary>
	public Font Font {
		get {
			return m_fnt ??= new Font(m_strFamilyName, m_fEmSize, m_fs);
		}
	}


	/// <summary>
	/// Each step multiplies the size by 1.2, and MakeSmaller divides by the same factor, so a step
	/// up and back returns to the original size: 10 -> 12 -> 10.
	/// </summary>
	public void MakeLarger() {
		this.SetSize(m_fEmSize * FontManager.ks_fStepFactor);
	}

	public void MakeSmaller() {
		this.SetSize(m_fEmSize / FontManager.ks_fStepFactor);
	}


	private void SetSize(float fEmSize) {
		m_fEmSize = fEmSize;
		m_fnt = null;
	}


	private const float ks_fStepFactor = 1.2f;

	private readonly string m_strFamilyName;
	private readonly FontStyle m_fs;
	private float m_fEmSize;
	private Font? m_fnt;
}
