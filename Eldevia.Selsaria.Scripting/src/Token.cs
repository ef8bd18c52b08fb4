using System;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Represents a token scanned by the scanner.
	/// </summary>
	internal class Token
	{
		/// <summary>
		/// The type of token.
		/// </summary>
		internal TokenType TokenType { get; }

		/// <summary>
		/// The text of the token.
		/// </summary>
		internal string Text { get; }

		/// <summary>
		/// The starting position of the token.
		/// </summary>
		internal StreamPosition StartPosition { get; }


		/// <summary>
		/// The length of the token.
		/// </summary>
		internal int Length { get { return this.Text.Length; } }

		/// <summary>
		/// The end position of the token.
		/// </summary>
		internal StreamPosition EndPosition { get { return this.StartPosition.Advance(this.Length); } }

		/// <summary>
		/// The stream range of the token.
		/// </summary>
		internal StreamRange Range { get { return new StreamRange(this.StartPosition, this.EndPosition); } }


		/// <summary>
		/// Initializes a new instance of the <see cref="Token"/> class.
		/// </summary>
		/// <param name="tty">The type of token.</param>
		/// <param name="strText">The text of the token.</param>
		/// <param name="pos">The starting position of the token in the stream.</param>
		internal Token(TokenType tty, string strText, StreamPosition pos)
		{
			// The text is stored as given; EndPosition treats it as lying on one line from
			// StartPosition.
			this.TokenType = tty;
			this.Text = strText;
			this.StartPosition = pos;
		}

		public override string ToString()
		{
			// The output has the form "<position> Symbol 'abc'" and is meant for diagnostics.
			return this.StartPosition + " " + this.TokenType + " '" + this.Text + "'";
		}
	}
}
