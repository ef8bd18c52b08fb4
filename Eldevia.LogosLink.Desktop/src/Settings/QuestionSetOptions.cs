/*
 * Holds the question-set view settings: the view order, identifier display, and the bookmark and
 * comment flags from DatasetOptions, all set in the constructor.
 */
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal record QuestionSetOptions : DatasetOptions
  {
    public QuestionSetOptions()
    {
      ViewBy = QuestionSetViewBy.Sequence;
      ShowIdentifiers = false;
      ShowBookmarks = true;
      ShowComments = true;
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public QuestionSetViewBy ViewBy { get; set; }
    public bool ShowIdentifiers { get; set; }

    /// <summary>
    /// A zero-valued ViewBy is reset to Sequence.
    /// </summary>
    internal void SetDefaultIfNeeded()
    {
      if (ViewBy == default(QuestionSetViewBy))
      {
        ViewBy = QuestionSetViewBy.Sequence;
      }
    }

    /// <summary>
    /// Copies each property into a fresh instance, so changing the copy leaves this one as it was.
    /// </summary>
    internal QuestionSetOptions Copy()
    {
      return new QuestionSetOptions
      {
        ViewBy = ViewBy,
        ShowIdentifiers = ShowIdentifiers,
        ShowBookmarks = ShowBookmarks,
        ShowComments = ShowComments
      };
    }
  }
}
