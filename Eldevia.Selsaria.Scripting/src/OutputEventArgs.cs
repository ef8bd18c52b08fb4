using System;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Event diagnostics when reporting script output.
	/// </summary>
	public class OutputEventArgs : EventArgs
	{
		internal OutputEventArgs(string strText)
		{
			this.Text = strText;
		}
		
		/// <summary>
		/// The text of the output, without the indentation.
		/// </summary>
		public string Text { get; }
	}
}
