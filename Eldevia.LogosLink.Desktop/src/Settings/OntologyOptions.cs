/*
 * Holds the ontology view settings: how it is organised, what it is viewed by, and which parts are
 * shown. ShowBookmarks and ShowComments come from DatasetOptions. Enums are stored by name.
 * SetDefaultIfNeeded resets zero-valued enums, and Copy builds an independent instance.
 */
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal record OntologyOptions : DatasetOptions
  {
    public OntologyOptions()
    {
      OrganiseMode = OntologyOrganiseMode.AsList;
      ViewBy = OntologyViewBy.Key;
      ShowIdentifiers = false;
      ShowInherited = true;
      ShowContent = true;
      ShowTypeDiagram = true;
      ShowInstanceDiagram = true;
    }

    /// <summary>
    /// JsonStringEnumConverter writes the member name instead of its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public OntologyOrganiseMode OrganiseMode { get; set; }
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public OntologyViewBy ViewBy { get; set; }
    public bool ShowIdentifiers { get; set; }
    public bool ShowInherited { get; set; }
    public bool ShowContent { get; set; }
    public bool ShowTypeDiagram { get; set; }
    public bool ShowInstanceDiagram { get; set; }

    /// <summary>
    /// Any enum left at its zero value is replaced by the constructor's default.
    /// </summary>
    internal void SetDefaultIfNeeded()
    {
      if (OrganiseMode == default(OntologyOrganiseMode))
      {
        OrganiseMode = OntologyOrganiseMode.AsList;
      }
      if (ViewBy == default(OntologyViewBy))
      {
        ViewBy = OntologyViewBy.Key;
      }
    }

    /// <summary>
    /// The constructor runs first, then the initializer overwrites every listed property, including
    /// the two from DatasetOptions.
    /// </summary>
    internal OntologyOptions Copy()
    {
      return new OntologyOptions
      {
        OrganiseMode = OrganiseMode,
        ViewBy = ViewBy,
        ShowIdentifiers = ShowIdentifiers,
        ShowInherited = ShowInherited,
        ShowContent = ShowContent,
        ShowTypeDiagram = ShowTypeDiagram,
        ShowInstanceDiagram = ShowInstanceDiagram,
        ShowBookmarks = ShowBookmarks,
        ShowComments = ShowComments
      };
    }
  }
}
