/*
 * Collects text messages from a lexical comparison of two models. AddCompareMessage formats a
 * message, pairs it with the two compared parts and appends it to CompareMessages, which
 * ResultsEntries exposes to the base results type.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
	public class LexicalCompareMessage : CompareResultsEntry
	{
		#region "Private methods"

		internal LexicalCompareMessage(ModelPart mp1, ModelPart mp2, string strText)
			: base(mp1, mp2)
		{
			Text = strText;
		}
		#endregion

		#region "Public properties"

		/// <summary>
		/// Set once in the constructor and holds the already formatted message.
		/// </summary>
		public override string Text { get; }

		#endregion

		#region "Private properties"
		#endregion
	}

	public class LexicalCompareMessageCollection : ListCollectionBase<LexicalCompareMessage>
	{
	}

	public class LexicalCompareResults : CompareResults
	{

		#region "Private methods"

		internal LexicalCompareResults(Model mo1, Model mo2)
			: base(mo1, mo2)
		{
			CompareMessages = new LexicalCompareMessageCollection();
		}
		#endregion

		#region "Public methods"
		#endregion

		#region "Public properties"

		public LexicalCompareMessageCollection CompareMessages { get; }

		public override IEnumerable<CompareResultsEntry> ResultsEntries
		{
			get
			{
				return CompareMessages;
			}
		}
		#endregion

		#region "Private properties"
		#endregion

		#region "Private methods"
		#endregion

		#region "Internal methods"
		#endregion

		#region "Private methods"
		internal LexicalCompareMessage AddCompareMessage(ModelPart mp1, ModelPart mp2, string strText, params string[] astrParams)
		{
			// string.Format fills the {0}, {1} placeholders with the parameters in order, so "Name
			// {0} differs" with "A" gives "Name A differs"; a placeholder with no matching
			// parameter throws FormatException.
			LexicalCompareMessage lcmsg = new LexicalCompareMessage(mp1, mp2, string.Format(strText, astrParams));
			CompareMessages.Add(lcmsg);
			return lcmsg;
		}

		#endregion

		#region "Events"
		#endregion
	}
}
