/*
 * Context view settings: a view mode and an identifier toggle added to the shared bookmark and
 * comment flags.
 */
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings;

internal record ContextOptions : DatasetOptions
{
   public ContextOptions()
   {
      ViewBy = ContextViewBy.Key;
      ShowIdentifiers = false;
   }

   [JsonConverter(typeof(JsonStringEnumConverter))]
   public ContextViewBy ViewBy { get; set; }

   public bool ShowIdentifiers { get; set; }

   internal void SetDefaultIfNeeded()
   {
      // The constructor never leaves the mode at zero, so a zero here comes from loaded data and
      // is reset to Key.
      if (ViewBy == default) // none
         ViewBy = ContextViewBy.Key;
   }

   internal ContextOptions Copy() => new ContextOptions() { ViewBy = ViewBy, ShowIdentifiers = ShowIdentifiers, ShowBookmarks = ShowBookmarks, ShowComments = ShowComments };
}
