using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// A bookmark for a model element
    /// </summary>
    internal class Bookmark
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="me">The model element this bookmark refers to</param>
        public Bookmark(ModelElement me) => ModelElement = me;

        /// <summary>
        /// Gets the text for this bookmark
        /// </summary>
        public string Text => UIHelpers.GetModelElementAsFullText(ModelElement);

        /// <summary>
        /// Holds the bookmarked model element
        /// </summary>
        public ModelElement ModelElement { get; }
    }
}
