/*
 * Contract for objects that expose a TextContent and raise change events for it.
 */
using System;

namespace Eldevia.LogosLink.Common;

public interface IContainsText
{
    event EventHandler TextContentChanged;
    event EventHandler TextReadOnlyChanged;
    event EventHandler TextChanged;
    event EventHandler LanguageChanged;

    TextContent TextContent { get; }
}
