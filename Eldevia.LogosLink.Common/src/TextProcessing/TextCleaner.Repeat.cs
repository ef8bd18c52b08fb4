/*
 * Normalises text line by line and returns it rejoined with carriage returns. CleanUp splits the
 * text, trims line ends, then applies the steps enabled in a TextCleaningOptions, repeating whole
 * passes over the lines until a pass changes nothing. Within a pass a line gets at most one
 * change, so the fixed order of the steps decides which applies first. Lines merged away or
 * dropped are marked null during a pass and removed when it ends.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Eldevia.LogosLink.Common.TextProcessing;

public class TextCleaner
{
	private const char km_chLineSeparator = '\r';
	private const char km_chMinus = '-';
	private const char km_chHyphen = '‐';
	private const char km_chEnDash = '–';
	private const char km_chEmDash = '—';
	private const char km_chFullStop = '.';
	private const char km_chColon = ':';
	private const char km_chSemicolon = ';';
	private const char km_chComma = ',';
	private const char km_chExclamationMark = '!';
	private const char km_chQuestionMark = '?';
	private const char km_chSpace = ' ';
	private const char km_chNoBreakSpace = '\u00a0';
	private const char km_chNarrowNoBreakSpace = '\u202f';
	private const char km_chEnSpace = '\u2002';
	private const char km_chEmSpace = '\u2003';
	private const char km_chZeroWidthSpace = '\u200b';
	private const char km_chOpenParenthesis = '(';
	private const char km_chCloseParenthesis = ')';
	private const char km_chOpenBracket = '[';
	private const char km_chCloseBracket = ']';
	
	private readonly string m_strText;
	private readonly TextCleaningOptions m_txcop;
	
	/// <summary>
	/// The language comes from the content, so the number group separator follows its culture.
	/// </summary>
	public TextCleaner(TextContent txcon) : this(txcon.Text, new TextCleaningOptions(txcon.Language)) {}
	public TextCleaner(string strText, Language lang) : this(strText, new TextCleaningOptions(lang)) {}

	public TextCleaner(string strText, TextCleaningOptions? txcop = null)
	{
		m_strText = strText;
		// Without options every cleaning step is on and the language is Unknown.
		m_txcop = txcop ?? new TextCleaningOptions();
	}
	
	public string CleanUp()
	{
		// Drop all trailing spaces
		
		var astr = (from str in m_strText.Split(km_chLineSeparator) select str.TrimEnd()).ToArray();
		
		// Splitting and the final join both use carriage return alone.
		var strNumberGroupSeparator = LanguageUtils.GetCultureFromLanguage(m_txcop.Language).NumberFormat.NumberGroupSeparator;

		// Character classes shared by the regexes below; the whitespace set covers no-break,
		// narrow no-break, en, em and zero-width spaces but not tabs.
		var c_strWhiteSpace = $"[{km_chSpace}{km_chNoBreakSpace}{km_chNarrowNoBreakSpace}{km_chEnSpace}{km_chEmSpace}{km_chZeroWidthSpace}]";
		var c_strPunctuation = $"[{km_chColon}{km_chSemicolon}{km_chFullStop}{km_chComma}]";
		
		// Passes repeat until none changes a line; a step that changes a line moves on to the next
		// line, so later steps see it only on a following pass.
		var fSomthingChanged = true;
		while (fSomthingChanged)
		{
			fSomthingChanged = false;
			for (var iIndex = 0; iIndex < astr.Length; iIndex++)
			{
				var strLine = astr[iIndex];
				// Empty entries include lines nulled earlier in this pass by a join, and these are
				// skipped.
				if (string.IsNullOrEmpty(strLine))
				{
					if (m_txcop.RemoveMultipleBlankLines)
					{
						// Only a blank line directly after another blank one is dropped, so a run
						// of blank lines shrinks to one.
						if (iIndex > 0 &&astr[iIndex - 1] == string.Empty)
						{
							// Lines after the first blank line are being dropped
							astr[iIndex] = null;
							fSomthingChanged = true;
						}
					}
					
					continue;
				}

				if (m_txcop.RemoveSpacesBeforePunctuation)
				{
					// Remove spaces, which may also be non-spacing whitespace characters, in front of punctuation marks
					var rxPunctuation = new Regex(c_strWhiteSpace + "+(?<punctuator>" + c_strPunctuation + ")");
					// For example "end  ." becomes "end."; only colon, semicolon, full stop and
					// comma are covered.
					strLine = rxPunctuation.Replace(strLine, "${punctuator}");
					if (astr[iIndex] != strLine)
					{
						astr[iIndex] = strLine;
						fSomthingChanged = true;
						continue;
					}
				}

				if (m_txcop.InsertSpacesAroundParentheses)
				{
					// Add spaces around parentheses
					var rxParentheses1 = new Regex($@"(?<notspace>\S)(?<paren>[\{km_chOpenParenthesis}\{km_chOpenBracket}])");
					// "a(b)c" becomes "a (b) c"; a closing mark followed by whitespace or
					// punctuation, as in "(b).", is left as it is.
					strLine = rxParentheses1.Replace(strLine, "${notspace} ${paren}");
					var rxParentheses2 = new Regex($@"(?<paren>[\{km_chCloseParenthesis}\{km_chCloseBracket}])(?<notspace>[^\s\p{{P}}])");
					strLine = rxParentheses2.Replace(strLine, "${paren} ${notspace}");

					if (astr[iIndex] != strLine)
					{
						astr[iIndex] = strLine;
						fSomthingChanged = true;
						continue;
					}
				}

				if (m_txcop.NormaliseQuotationMarks)
				{
					// Normalise double quotation marks
					strLine = strLine.Replace("''", "\"");
					// Pairs are replaced before single marks, otherwise each half of a pair would
					// become an apostrophe instead of one double quote.
					strLine = strLine.Replace("``", "\"");
					strLine = strLine.Replace("´´", "\"");

					// Normalise single quotation marks
					strLine = strLine.Replace('`', '\'');
					strLine = strLine.Replace('´', '\'');

					if (astr[iIndex] != strLine)
					{
						astr[iIndex] = strLine;
						fSomthingChanged = true;
						continue;
					}
				}

				if (m_txcop.NormaliseNumbers)
				{
					// Normalise percentage values - remove spaces before the percent symbol
					var rxNumbers1 = new Regex("(?<digit>\\d)" + c_strWhiteSpace + "%");
					// Only a single whitespace character between a digit and the percent sign is
					// removed, as in "50 %" to "50%".
					strLine = rxNumbers1.Replace(strLine, "${digit}%");

					// Normalise thousands - turn the blank into the abstract number group separator
					var rxnumbers2 = new Regex("(?<digit>\\d)" + c_strWhiteSpace + "000");
					// A blank between a digit and "000" becomes the culture's group separator, for
					// example "5 000" becomes "5,000" when the separator is a comma. A whitespace
					// separator is skipped when multiple-space removal would turn it back.
					if (!(m_txcop.RemoveMultipleEmbeddedSpaces && Regex.IsMatch(strNumberGroupSeparator, "^" + c_strWhiteSpace + "+$")))
					{
						// Without the guard, a whitespace separator such as a no-break space would
						// be written here and turned into a plain space by the embedded-space step
						// on every pass, and the loop would not end.
						strLine = rxnumbers2.Replace(strLine, "${digit}" + strNumberGroupSeparator + "000");
					}
					if (astr[iIndex] != strLine)
					{
						astr[iIndex] = strLine;
						fSomthingChanged = true;
						continue;
					}
				}

				if (m_txcop.RemoveLineInitialSpaces)
				{
					// Remove blank spaces from the start of the line

					var rx = new Regex("^" + c_strWhiteSpace + "+");
					strLine = rx.Replace(strLine, string.Empty);
					if (astr[iIndex] != strLine)
					{
						astr[iIndex] = strLine;
						fSomthingChanged = true;
						continue;
					}
				}

				if (m_txcop.RemoveMultipleEmbeddedSpaces)
				{
					// Remove multiple blank spaces

					var rxBlankSpaces = new Regex(c_strWhiteSpace + "+");
					// Any run, even a single no-break or zero-width space, becomes one ordinary
					// space, so such characters do not survive this step.
					astr[iIndex] = rxBlankSpaces.Replace(strLine, km_chSpace.ToString());
					if (astr[iIndex] != strLine)
					{
						fSomthingChanged = true;
						continue;
					}
				}

				// Joining needs a following line, so the last line is never merged into anything.
				if (iIndex < astr.Length - 1)
				{
					if (m_txcop.DeHyphenate)
					{
						// De-hyphenate words
						if (strLine.Length >= 2)
						{
							// The last two characters must be a letter and then one of the four
							// dash characters, as in "inter-".
							var ch = strLine[^2..];
							if (char.IsLetter(ch[0]))
							{
								if (ch[1] is km_chMinus or km_chHyphen or km_chEnDash or km_chEmDash)
								{
									// Last char of strLine is possibly a hyphen

									var str = astr[iIndex + 1].TrimStart();
									if (char.IsLower(str.FirstOrDefault()))
									{
										// Hyphenated word
										astr[iIndex] = strLine[..^1] + str;
										astr[iIndex + 1] = null;

										fSomthingChanged = true;
										continue;
									}
								}
							}
						}
					}

					if (m_txcop.FixBrokenLines)
					{
						// Fix broken lines
						
						var ch = strLine[^1];
						if (ch != km_chFullStop && ch != km_chExclamationMark && ch != km_chQuestionMark && ch != km_chColon)
						{
							var str = astr[iIndex + 1];
							// The next line is not trimmed here, so it joins only when its very
							// first character is lower case: "The cat" and "sat." become "The cat
							// sat.".
							if (char.IsLower(str.FirstOrDefault()))
							{
								astr[iIndex] = strLine + km_chSpace + astr[iIndex + 1];
								astr[iIndex + 1] = null;

								fSomthingChanged = true;
								continue;
							}
						}
					}
				}

				if (m_txcop.RemoveNonLetterAndNonDigitLines)
				{
					// A line such as "* * *" or "---" is dropped; empty lines never reach this
					// check because they continue earlier.
					if (strLine.All(ch => !char.IsLetterOrDigit(ch)))
					{
						// Line does not have any letters or digits
						astr[iIndex] = null;
						fSomthingChanged = true;
						continue;
					}
				}
				
				if (m_txcop.RemoveDigitOnlyLines)
				{
					// A line such as "42" is dropped; this is the last step, so no continue is
					// needed.
					if (strLine.All(char.IsDigit))
					{
						// Line only consists of digits
						astr[iIndex] = null;
						fSomthingChanged = true;
					}
				}
			}
			// Compacting after each pass lets the next pass compare blank lines and joins against
			// their real neighbours.
			astr = (from str in astr where str != null select str).ToArray();
		}

		return string.Join(km_chLineSeparator, astr);
	}
}
