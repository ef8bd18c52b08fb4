using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// The scanner reads a stream (file, text or memory) and returns tokens.
	/// </summary>
	internal class Scanner : IDisposable
	{
		/// <summary>
		/// Characters considered as delimiters.
		/// </summary>
		const string km_strCharsDelimiter = "[](){}";

		/// <summary>
		/// Characters considered as punctuators.
		/// </summary>
		const string km_strCharsPunctuator = ".,:@$%#+-*/=!&|<>";

		/// <summary>
		/// Characters considered as marks.
		/// </summary>
		const string km_strCharsMark = "^;";

		/// <summary>
		/// Characters considered as quotatoin marks.
		/// </summary>
		const string km_strCharsQuotation = "'\"";

		/// <summary>
		/// The Escape character. Only the quotation mark itself, the escape character and letters n,r, and t are allowed after it.
		/// </summary>
		const char km_chCharEscape = '\\';

		/// <summary>
		/// Text indicating the start of a comment.
		/// </summary>
		const string km_strTextCommmentStart = "//";



		/// <summary>
		/// The stream reader on the input stream.
		/// </summary>
		StreamReader m_srInput;

		/// <summary>
		/// Indicates if we must close the stream at the end.
		/// </summary>
		bool m_bMustCloseStream;

		/// <summary>
		/// A string builder containing the current text of the token being scanned.
		/// </summary>
		StringBuilder m_sbText;

		/// <summary>
		/// A buffer for inserting pushed back characters.
		/// </summary>
		StringBuilder m_sbBuffer;

		/// <summary>
		/// The quotation mark used at the beginning of the current quotation.
		/// </summary>
		char m_chQuotationMark;

		/// <summary>
		/// Indicates that we have scanned a quoted string.
		/// </summary>
		bool m_bQuotedScanned;

		/// <summary>
		/// The peekedahead token.
		/// </summary>
		Token m_tokPeek;



		/// <summary>
		/// Creates and returns a scanner over a stream.
		/// </summary>
		/// <param name="sInput">The input stream.</param>
		/// <returns>The scanner.</returns>
		internal static Scanner FromStream(Stream sInput)
		{
			// The reader is not owned here: passing false means Dispose leaves the caller's stream
			// open.
			StreamReader srInput = new StreamReader(sInput);
			return new Scanner(srInput, false);
		}


		/// <summary>
		/// Creates and returns a scanner over a file.
		/// </summary>
		/// <param name="strFilenameInput">The input file name.</param>
		/// <returns>The scanner.</returns>
		internal static Scanner FromFile(string strFilenameInput)
		{
			StreamReader srInput = null;
			try
			{
				// FileShare.Read lets other readers open the script while it is scanned, but
				// blocks writers.
				FileStream fs = new FileStream(strFilenameInput, FileMode.Open, FileAccess.Read, FileShare.Read);
				srInput = new StreamReader(fs);
			}
			catch (Exception exc)
			{
				// Any failure to open, such as a missing file or denied access, surfaces as
				// InputStreamException with the original as inner exception.
				throw new InputStreamException("The file '" + strFilenameInput + "' could not be opened.", exc);
			}
			// The scanner owns this file stream, so Dispose closes it.
			return new Scanner(srInput, true);
		}


		/// <summary>
		/// Creates and returns a scanner over a text.
		/// </summary>
		/// <param name="strInput">The text to scan.</param>
		/// <returns>The scanner.</returns>
		internal static Scanner FromText(string strInput)
		{
			// Copy the text into a memory stream.
			StreamReader srInput = null;
			try
			{
				// The text is written through a StreamWriter so that it can be read back through
				// the same StreamReader path as files and streams.
				MemoryStream ms = new MemoryStream();
				StreamWriter sw = new StreamWriter(ms);
				sw.Write(strInput);
				// Without Flush the writer's buffer may not have reached the memory stream, and
				// the reader would see nothing.
				sw.Flush();

				// We must rewind the memory stream back.
				ms.Position = 0;

				// Create the reader.
				srInput = new StreamReader(ms);
			}
			catch (Exception exc)
			{
				throw new InputStreamException("The provided text could not be read.", exc);
			}
			// The scanner owns this memory stream, so Dispose closes it.
			return new Scanner(srInput, true);
		}

		/// <summary>
		/// Private constructor. Initializes a <see cref="Scanner"/> object.
		/// </summary>
		/// <param name="srInput">The <see cref="StreamReader"/> on the input stream.</param>
		/// <param name="bMustCloseStream">Indicates if we must close the stream at the end.</param>
		private Scanner(StreamReader srInput, bool bMustCloseStream)
		{
			m_sbText = new StringBuilder();
			m_sbBuffer = new StringBuilder();
			m_srInput = srInput;
			m_bMustCloseStream = bMustCloseStream;
			m_chQuotationMark = '\0';
			m_bQuotedScanned = false;
			m_tokPeek = null;
			this.Position = StreamPosition.Initial;
		}

		/// <summary>
		/// The current position in the stream.
		/// </summary>
		internal StreamPosition Position { get; private set; }

		/// <summary>
		/// Indicates that the end of file has been reached.
		/// </summary>
		internal bool IsEOF { get { return m_srInput.EndOfStream; } }

		/// <summary>
		/// Peeks next token. If there is already a token being peeked, it is returned without scanning for another one.
		/// </summary>
		/// <returns>The next token.</returns>
		internal Token PeekNextToken()
		{
			// Only one token of lookahead is kept; a second peek returns the same token and does
			// not advance.
			if (m_tokPeek == null)
				// Scan the next token (which will also change current position).
				m_tokPeek = GetNextToken();

			// Return token.
			return m_tokPeek;
		}

		/// <summary>
		/// Returns the next token in the input stream or peeked.
		/// Returns <c>null</c> at end of file.
		/// </summary>
		/// <returns>The next element of the input stream.</returns>
		internal Token GetNextToken()
		{
			// If token was peeked, return that one and do a new scan in next call.
			if (m_tokPeek != null)
			{
				// A peeked token already advanced Position when it was scanned, so returning it
				// does not move the position again.
				Token tokToReturn = m_tokPeek;
				m_tokPeek = null;
				return tokToReturn;
			}

			// If there is a quotation mark, text until next quotation mark is returned, unless the quotation mark has just been scanned.
			StreamPosition streamPosition;
			TokenType tty;
			string strText;

			while (true)
			{
				// After an opening quotation mark, the text up to the closing mark is returned as
				// a single Quoted token. The flag stops that text being scanned twice before the
				// closing mark is read.
				if (m_chQuotationMark != '\0' && !m_bQuotedScanned)
				{
					streamPosition = this.Position;
					tty = TokenType.Quoted;
					strText = ScanQuoted();
					m_bQuotedScanned = true;
					break;
				}

				// Skip any white space at the beginning.
				this.DiscardWhiteSpace();

				// If we are at the end of the file, stop scanning, this token will be marked as the end of file token.
				if (this.IsEOF)
					return null;

				// Get the position at the beginning of the token. This is what we will use for error checking.
				streamPosition = this.Position;


				// Peek next character.
				char chNext = this.PeekNextChar();


				// A symbol must begin with a letter or underscore; digits are allowed only after
				// the first character, so "1a" starts a number instead.
				if (this.IsCharOfType(chNext, TokenType.Symbol) && (char.IsLetter(chNext) || chNext == '_'))
				{
					// Scan and return a symbol.
					tty = TokenType.Symbol;
					strText = this.ScanWhileType(tty);
				}
				else if (this.IsCharOfType(chNext, TokenType.Number) && char.IsDigit(chNext))
				{
					// Scan and return a number.
					tty = TokenType.Number;
					// A number starts with a digit, so ".5" is scanned as a punctuator followed by
					// a number.
					strText = this.ScanNumber();
				}
				else if (this.IsCharOfType(chNext, TokenType.Delimiter))
				{
					// Scan and return a delimiter.
					tty = TokenType.Delimiter;
					strText = this.GetNextChar().ToString();
				}
				else if (this.IsCharOfType(chNext, TokenType.Punctuator))
				{
					// Scan and return a punctuator for a maximum of 2 characters.
					tty = TokenType.Punctuator;
					// Punctuators are read greedily up to two characters, so "//" forms a single
					// token and can be recognised as a comment start. As a result, "+-" is one
					// token and not two.
					strText = this.ScanWhileType(tty, 2);
				}
				else if (this.IsCharOfType(chNext, TokenType.Mark))
				{
					// Scan and return a mark.
					tty = TokenType.Mark;
					strText = this.GetNextChar().ToString();
				}
				else if (this.IsCharOfType(chNext, TokenType.Quotation))
				{
					// Scan and return a quotation mark.
					tty = TokenType.Quotation;
					// Quotation marks toggle quoted mode. The opening mark is kept, so ScanQuoted
					// stops only at the same kind of mark: "it's" stays inside double quotes.
					strText = this.GetNextChar().ToString();

					// Check the current quote mark.
					if (m_chQuotationMark == '\0')
						// This is the beginning of a quoted string. Save the quote mark.
						m_chQuotationMark = chNext;
					else
						// This is the end of a quoted string. Remove the quote mark.
						m_chQuotationMark = '\0';
					// Clearing the flag lets the next call scan the quoted text, or resume normal
					// scanning after the closing mark.
					m_bQuotedScanned = false;
				}
				else
					// Throw an exception, as no token could be scanned.
					throw new SyntaxErrorException("Unknown character in input stream.", new StreamRange(this.Position, 1));

				// Check that we are not before a comment indicator "//".
				if (strText != km_strTextCommmentStart)
					// We did find a valid token.
					break;

				// We must skip to end of line.
				DiscardToEndOfLine();
			}
			// The position is the one taken before scanning started, so it marks the token's first
			// character.
			Token tok = new Token(tty, strText, streamPosition);

			// Return the token.
			return tok;
		}

		/// <summary>
		/// Discards all the white space characters in the input steam.
		/// </summary>
		private void DiscardWhiteSpace()
		{
			// PeekNextChar returns '\0' at end of file, and '\0' is not white space, so this loop
			// ends at end of input.
			while (char.IsWhiteSpace(PeekNextChar()))
				GetNextChar();
		}

		/// <summary>
		/// Discards everything to the end of line.
		/// </summary>
		private void DiscardToEndOfLine()
		{
			// The IsEOF test stops the loop on a final comment line with no newline.
			while (PeekNextChar() != '\n' && !this.IsEOF)
				GetNextChar();
			// This consumes the newline so that Position moves to the next line. At end of file it
			// just returns '\0'.
			GetNextChar();
		}

		/// <summary>
		/// Returns the next character in input without removing it from the stream.
		/// </summary>
		/// <returns>The next character in input. Returns <c>\0</c> if end of file.</returns>
		private char PeekNextChar()
		{
			char ch;
			// Pushed-back characters come before the stream, and they are read from the front in
			// order.
			if (m_sbBuffer.Length > 0)
				ch = m_sbBuffer[0];
			else
			{
				int iNext = 0;
				try
				{
					iNext = m_srInput.Peek();
				}
				catch (Exception exc)
				{
					throw new InputStreamException("The input stream could not be read.",
						new StreamRange(this.Position, 1), exc);
				}
				// Peek returns -1 at end of stream, and that is mapped to '\0'. A literal '\0' in
				// the input therefore looks like end of file to the callers.
				if (iNext == -1)
					return '\0';
				else
					ch = (char)iNext;
			}
			return ch;
		}

		/// <summary>
		/// Returns the next character in input, removing it from the stream.
		/// Updates position information in stream.
		/// </summary>
		/// <returns>The next character in input. Returns <c>\0</c> if end of file.</returns>
		private char GetNextChar()
		{
			char ch;
			if (m_sbBuffer.Length > 0)
			{
				// There is a pushed back character, remove it and return it.
				ch = m_sbBuffer[0];
				m_sbBuffer.Remove(0, 1);
			}
			else
			{
				// Read a character from the stream.
				int iNext = 0;
				try
				{
					iNext = m_srInput.Read();
				}
				catch (Exception exc)
				{
					throw new InputStreamException("The input stream could not be read.",
						new StreamRange(this.Position, 1), exc);
				}

				// Check End of File.
				if (iNext == -1)
					return '\0';
				else
					ch = (char)iNext;
			}

			// A newline moves Position to a new line; every other character, including '\r',
			// advances the column by one.
			switch (ch)
			{
				case '\n':
					this.Position = this.Position.NewLine();
					break;
				default:
					this.Position = this.Position.Advance();
					break;
			}
			return ch;
		}

		/// <summary>
		/// Scans a text while it fulfills criteria.
		/// </summary>
		/// <param name="tty">The type of character required to continue scanning.</param>
		/// <param name="iMaxLength">The maximum length allowed.</param>
		/// <returns>The scanned text.</returns>
		private string ScanWhileType(TokenType tty, int iMaxLength=0)
		{
			// The shared text builder is reused, so the result must be copied with ToString before
			// the next scan.
			m_sbText.Clear();
			while (true)
			{
				// Peek next character.
				char chNext = this.PeekNextChar();

				// Check if it is a character to be scanned.
				if (!this.IsCharOfType(chNext, tty))
					break;

				// Append character.
				m_sbText.Append(this.GetNextChar());

				// Check if a maximum length is specified.
				if (iMaxLength > 0 && m_sbText.Length == iMaxLength)
					break;
			}

			// Return the text.
			return m_sbText.ToString();
		}

		/// <summary>
		/// Scans a number.
		/// </summary>
		/// <returns>The scanned number.</returns>
		private string ScanNumber()
		{
			// The number text shares the builder with the other scans, so it is cleared first.
			m_sbText.Clear();
			while (true)
			{
				// Peek next character.
				char chNext = this.PeekNextChar();

				// Check if it is a character to be scanned.
				if (!this.IsCharOfType(chNext, TokenType.Number))
					break;

				// Check that we are not trying to add a second decimal part.
				if (!this.IsNumber(m_sbText.ToString()) && !this.IsNumber(m_sbText.ToString()+chNext.ToString()))
				{
					// We do not have a valid number and adding the character does not make one.
					// We must put back the last character to the stream.
					char chToPutBack = m_sbText[m_sbText.Length - 1];
					// One character is pushed back. With "1.." the second '.' fails, the first '.'
					// is returned to the buffer and "1" is the token. Position goes back one
					// column, which assumes that character was not a newline.
					m_sbText.Remove(m_sbText.Length-1, 1);
					m_sbBuffer.Append(chToPutBack);
					this.Position = this.Position.GoBack();
					break;
				}

				// Append character.
				m_sbText.Append(this.GetNextChar());
			}

			// Return the number.
			return m_sbText.ToString();
		}

		/// <summary>
		/// Indicates if a text is a decimal number.
		/// </summary>
		/// <param name="strText">The text to check.</param>
		/// <returns><c>true</c> if the text is a decimal number, <c>false</c> otherwise.</returns>
		private bool IsNumber(string strText)
		{
			// In the pattern the '.' is not escaped, so it matches any character. Only digits and
			// '.' ever reach it from ScanNumber.
			Regex regex = new Regex("^\\d+(.\\d+)?$");
			return regex.IsMatch(strText);
		}

		/// <summary>
		/// Scans a quoted string.
		/// </summary>
		/// <returns>The scanned text.</returns>
		private string ScanQuoted()
		{
			m_sbText.Clear();

			// An unterminated quote stops at end of input ('\0'), and the text read so far is
			// returned.
			while (true)
			{
				// Peek next character.
				char chNext = this.PeekNextChar();

				// Check if it is the end of the quoted string.
				if (chNext == m_chQuotationMark || chNext == '\0')
					break;

				// Check for escape character.
				if (chNext == km_chCharEscape)
				{
					// Skip over escape character.
					GetNextChar();

					// Check character after.
					chNext = PeekNextChar();
					switch (chNext)
					{
						// An escaped quote, backslash or apostrophe is added as itself, so \' is
						// allowed even inside double quotes.
						case '\"':
						case '\'':
						case '\\':
							// Append second character.
							m_sbText.Append(this.GetNextChar());
							break;
						case 'n':
							// Newline.
							m_sbText.Append('\n');
							GetNextChar();
							break;
						case 'r':
							// Carriage return.
							m_sbText.Append('\r');
							GetNextChar();
							break;
						case 't':
							// Tab.
							m_sbText.Append('\t');
							GetNextChar();
							break;
						default:
							// Any other escaped character, including end of input right after a
							// backslash, throws. Position is then already past the backslash.
							throw new InputStreamException("Unrecognized escape character: " + chNext + ".", 
								new StreamRange(this.Position, 1));
					}
				}
				else
					m_sbText.Append(this.GetNextChar());
			}


			// Return the text.
			return m_sbText.ToString();
		}

		/// <summary>
		/// Indicates if a character is of a certain <see cref="TokenType"/>.
		/// </summary>
		/// <param name="ch">The character to test.</param>
		/// <param name="tty">The token type to test.</param>
		/// <returns><c>true</c> if the <paramref name="ch"/> character is of type <paramref name="tty"/>, <c>false</c> otherwise.</returns>
		private bool IsCharOfType(char ch, TokenType tty)
		{
			switch (tty)
			{
				case TokenType.Symbol:
					// Symbol characters include digits, but GetNextToken only starts a symbol on a
					// letter or underscore.
					return char.IsLetterOrDigit(ch) || ch == '_';
				case TokenType.Number:
					// Only '.' and digits count as number characters; signs and exponents are not
					// part of a number.
					return char.IsDigit(ch) || ch == '.';
				case TokenType.Delimiter:
					return km_strCharsDelimiter.Contains(ch);
				case TokenType.Punctuator:
					return km_strCharsPunctuator.Contains(ch);
				case TokenType.Mark:
					return km_strCharsMark.Contains(ch);
				case TokenType.Quotation:
					return km_strCharsQuotation.Contains(ch);
				default:
					// Only the six character classes have tables; any other TokenType value, such
					// as Quoted, throws.
					throw new ArgumentOutOfRangeException(nameof(tty));
			}
		}

		#region IDisposable interface.
		/// <summary>
		/// Disposes the resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the resources.
		/// </summary>
		/// <param name="bDisposing"><c>true</c> if called from <see cref="Dispose()"/>, <c>false</c> if called from finalizer.</param>
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// Only readers created by FromFile and FromText are closed; a stream given to
				// FromStream stays open.
				if (m_bMustCloseStream)
					m_srInput.Close();
			}
		}
		#endregion
	}
}
