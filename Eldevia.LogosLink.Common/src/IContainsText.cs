/*
 * Contract for an object exposing text content, with separate events for changes to that content,
 * its read-only state, its text and its language.
 */
namespace Eldevia.LogosLink.Common;

using System;
using System.Collections.Generic;

public interface IContainsText
{
    event EventHandler TextContentChanged;

    event EventHandler TextReadOnlyChanged;

    event EventHandler TextChanged;

    event EventHandler LanguageChanged;

    TextContent TextContent {get;}

    IReadOnlyList<StoredTextRangeInfoAbstract> GetOwnerStoredTextRangeInfos();
}
