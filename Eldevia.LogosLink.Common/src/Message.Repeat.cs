using System;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for processing result messages relating to an item in a dataset.
	/// </summary>
	public record Message
	{
		/// <summary>
		/// Initialises an instance.
		/// </summary>
		/// <param name="ds">The dataset the message relates to.</param>
		/// <param name="it">The item the message relates to.</param>
		/// <param name="strText">The message text.</param>
		/// <param name="ex">An optional exception accompanying the message.</param>
		public Message(Dataset ds, Item it, string strText, Exception ex)
		{
			Dataset = ds;
			Item = it;
			Text = strText;
			Exception = ex;
		}

		public Dataset Dataset { get; }

		public Item Item { get; }

		public string Text { get; }

		public Exception Exception { get; }

		/// <summary>
		/// The exception message, if any, is appended after " -- ", e.g. "Load failed -- File not
		/// found".
		/// </summary>
		public string FullText
		{
			get
			{
				var str = Text;
				if(Exception != null)
				{
					str += " -- " + Exception.Message;
				}
				return str;
			}
		}
	}
}
