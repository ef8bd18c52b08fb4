namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Container for information messages
    /// </summary>
    public class InfoMessage
    {
        internal InfoMessage(ModelElement me, string strText) 
        {
            RelatedModelElement = me;
            Text = strText;
        }

        /// <summary> The information message in text </summary>
        public string Text { get; private set; }

        /// <summary> The model element that the message is related to. Null if the message is not directly related to any model element.</summary>
        public ModelElement RelatedModelElement { get; private set; }

        /// <returns>The text of the informatino message followed into parentheses by the text of the related model element </summary>
        public override string ToString()
        {
            // A null related element prints as "n/a", so the output is always "text (element)" or
            // "text (n/a)".
            string strText = Text + " (";

            if (RelatedModelElement != null)
                strText += RelatedModelElement.ToString();
            else
                strText += "n/a";

            strText += ")";

            return strText;
        }
    }

    /// <summary> Container for info message collections </summary> 
    public class InfoMessageCollection : ListCollectionBase<InfoMessage>
    { 
        /// <summary> Constructs an InfoMessageCollection </summary> 
        public InfoMessageCollection() { }
    }
}
