using System;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A diagnostic message describing a problem with a script.
	/// </summary>
	public class Message
	{
		internal Message(StreamRange ran, string strText)
		{
			this.Range = ran;
			this.Text = strText;
		}

		/// <summary>
		/// Returns this message as text.
		/// </summary>
		public override string ToString()
		{
			// Formats as the range followed by a space and the text, using the range's own
			// ToString.
			return $"{this.Range} {this.Text}";
		}

		/// <summary>
		/// The descriptive text for this message.
		/// </summary>
		public string Text { get; }

		/// <summary>
		/// The position in the script where the problem occurred.
		/// </summary>
		public StreamRange Range { get; }
	}
}
