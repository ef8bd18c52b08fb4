/*
 * Corpus view and file-naming settings, with enums stored in JSON as names, built on the shared
 * bookmark and comment flags. The constructor gives new objects their defaults, SetDefaultIfNeeded
 * replaces enums left at zero by loaded data, and Copy builds a new instance carrying every
 * property, the inherited ones included.
 */
using Eldevia.LogosLink.CorpusEngine;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings;

internal record CorpusOptions : DatasetOptions
{
   public CorpusOptions()
   {
      AccessMode = AccessMode.ReadWrite;
      OrganiseMode = CorpusOrganiseMode.AsList;
      ViewBy = CorpusViewBy.Key;
      ShowSourceIds = true;
      HighlightGroups = true;
      ShowEmptyGroups = true;
      Anonymise = false;
      ShowFilter = true;
   }

   [JsonConverter(typeof(JsonStringEnumConverter))]
   public AccessMode AccessMode { get; set; }

   [JsonConverter(typeof(JsonStringEnumConverter))]
   public NameFilesAfterProperty NameFilesAfterProperty { get; set; }

   [JsonConverter(typeof(JsonStringEnumConverter))]
   public CorpusOrganiseMode OrganiseMode { get; set; }

   [JsonConverter(typeof(JsonStringEnumConverter))]
   public CorpusViewBy ViewBy { get; set; }

   public bool ShowSourceIds { get; set; }

   public bool HighlightGroups { get; set; }

   public bool ShowEmptyGroups { get; set; }

   public bool Anonymise { get; set; }

   public bool ShowFilter { get; set; }

   internal void SetDefaultIfNeeded()
   {
      if(AccessMode == default) // unset
         AccessMode = AccessMode.ReadWrite;

      // The constructor does not set this property, so it is zero on a new object until this call
      // makes it Key.
      if (NameFilesAfterProperty == default) // unset
         NameFilesAfterProperty = NameFilesAfterProperty.Key;

      if (OrganiseMode == default) // unset
         OrganiseMode = CorpusOrganiseMode.AsList;

      if (ViewBy == default) // unset
         ViewBy = CorpusViewBy.Key;
   }

   /// <summary>
   /// Each property is listed by hand, so one added here or in DatasetOptions but left out of this
   /// list falls back to its constructor default in the copy.
   /// </summary>
   internal CorpusOptions Copy() => new CorpusOptions()
   {
      AccessMode = AccessMode,
      NameFilesAfterProperty = NameFilesAfterProperty,
      OrganiseMode = OrganiseMode,
      ViewBy = ViewBy,
      ShowSourceIds = ShowSourceIds,
      HighlightGroups = HighlightGroups,
      ShowEmptyGroups = ShowEmptyGroups,
      Anonymise = Anonymise,
      ShowBookmarks = ShowBookmarks,
      ShowComments = ShowComments,
      ShowFilter = ShowFilter
   };
}
