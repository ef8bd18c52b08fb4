/*
 * Builds random strings of a set length from a fixed 30-character alphabet, drawing each index
 * from the cryptographic random number generator. The StringLength setter checks the range 1 to
 * 1024 and replaces the reused builder, which GetNewString clears and refills on each call.
 */
using System.Security.Cryptography;
using System.Text;

namespace Eldevia.Basics.DataProcessing;

public class RandomStringGenerator
{
	public RandomStringGenerator(int iStringLength)
	{
		this.m_sb = new StringBuilder();
		StringLength = iStringLength;
	}

	public int StringLength
	{
		get => this.m_iStringLength;
		set
		{
			PropertyValidator.ValidatePropertyInt32(nameof(StringLength), value, 1, 1024);
			this.m_iStringLength = value;
			this.m_sb = new StringBuilder(this.StringLength);
		}
	}

	public string GetNewString()
	{
		this.m_sb.Clear();

		for (int i = 0; i < this.StringLength; ++i)
		{
			// Avoids the extra characters 1, i, l, o, 0 that can misrecognized by OCR.
			int iIndex = RandomNumberGenerator.GetInt32(0, RandomStringGenerator.km_strCharacters.Length);
			// GetInt32 excludes its upper bound, so indices run from 0 to 29.
			_ = this.m_sb.Append(RandomStringGenerator.km_strCharacters[iIndex]);
		}

		return this.m_sb.ToString();
	}

	private int m_iStringLength;
	private const string km_strCharacters = "abcdefghkmnpqrstuvwxyz23456789";
	private StringBuilder m_sb;
}
