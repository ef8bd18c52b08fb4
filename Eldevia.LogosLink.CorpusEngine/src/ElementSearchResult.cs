using System;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a search result inside a corpus element property.
/// </summary>
/// <typeparam name="TElement">
/// The type of the corpus element in which the match was found, such as <see cref="Document"/>.
/// </typeparam>
/// <typeparam name="TProperty">
/// An enumeration identifying which property of the element contained the match.
/// </typeparam>
/// <remarks>
/// This record combines the matched text range with information about the property and the element
/// that produced it, making it convenient to navigate directly to the corresponding match.
/// </remarks>
public record ElementSearchResult<TElement, TProperty>
    where TElement : CorpusElement
    where TProperty : Enum
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ElementSearchResult{TElement, TProperty}"/>.
    /// </summary>
    /// <param name="ce">
    /// The corpus element in which the match was found, such as a document.
    /// </param>
    /// <param name="eProperty">
    /// The element property where the match was found, such as title or content.
    /// </param>
    /// <param name="tr">
    /// The matched text range.
    /// </param>
    /// <param name="strExcerpt">
    /// A short excerpt of the surrounding text, suitable for preview display in a search results user interface.
    /// </param>
    internal ElementSearchResult(TElement ce, TProperty eProperty, TextRange tr, string strExcerpt)
    {
        // Only the engine can create results, because the constructor is internal. Callers read
        // them through the get-only properties.
        Element = ce;
        Property = eProperty;
        Range = tr;
        // No argument is checked, so a null element, range or excerpt is stored as given. Record
        // equality compares all four values, so two results at the same range with different
        // excerpts are unequal.
        Excerpt = strExcerpt;
    }
    
    /// <summary>
    /// Gets the element property where the match was found.
    /// </summary>
    /// <remarks>
    /// This value is the 'property' argument that was passed when creating this instance of
    /// <see cref="ElementSearchResult{TElement,TProperty}"/>.
    /// </remarks>
    public TProperty Property { get; }

    /// <summary>
    /// Gets the text range that matched the search expression.
    /// </summary>
    public TextRange Range { get; }

    /// <summary>
    /// Gets a short excerpt of the text surrounding the match.
    /// </summary>
    /// <remarks>
    /// This can be used to display search results in a preview list without returning a complete element.
    /// </remarks>
    public string Excerpt { get; }

    /// <summary>
    /// Gets the corpus element containing the matched text.
    /// </summary>
    /// <remarks>
    /// This value is the element for which the search was performed, i.e., the object instance that
    /// produced the 'range' and the 'excerpt' of this result.
    /// </remarks>
    public TElement Element { get; }
}
