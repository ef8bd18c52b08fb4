/*
 * Internal labels for parsed tokens: start time, end time, speaker and content.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing;

enum TokenType
{
    Unknown,
    StartTime,
    EndTime,
    Speaker,
    Content
}
