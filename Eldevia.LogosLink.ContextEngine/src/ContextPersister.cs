using System.IO;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.ContextEngine;

/// <summary>
/// Provides services to save and load the contents of a <see cref="Context"/> instance.
/// </summary>
public class ContextPersister : DatasetPersister
{
  #region Public constants

  /// <summary>
  /// Gets the extension to use with the names of files that contain a context.
  /// </summary>
  public const string ContextFileExtension = "llx";

  #endregion

  #region Private constants

  /// <summary>
  /// Revision 1 files lack Mode, Prevalence and Acceptability and name the domineering flag
  /// IsDominant; revision 2 is what SaveDataset writes.
  /// </summary>
  private const int km_iDatasetFormatRevisionCurrent_1 = 1;
  private const int km_iDatasetFormatRevisionCurrent_2 = 2;

  #endregion

  #region Public constructors

  /// <summary>
  /// Prepares a new instance.
  /// </summary>
  /// <param name="strUserName"> The user responsible for loading and saving contexts. </param>
  public ContextPersister(string strUserName) : base(strUserName)
  {
  }

  #endregion

  #region Public properties

  /// <inheritdoc/>
  public override DatasetKind DatasetKind => DatasetKind.Context;

  /// <inheritdoc/>
  public override int DatasetFormatRevisionCurrent => km_iDatasetFormatRevisionCurrent_2;

  /// <inheritdoc/>
  public override IEnumerable<int> DatasetFormatRevisionSupported => new int[] { km_iDatasetFormatRevisionCurrent_1 };

  #endregion

  #region Public methods

  /// <summary>
  /// Loads a context from the specified file.
  /// </summary>
  /// <param name="strFilename"> The fully qualified path of the file that contains the context to load. </param>
  /// <param name="edsoi">
  /// A reference to the instance of <see cref="EmbeddedDatasetOwnerInfo"/> that contains information about the owner of the context file
  /// (if the context is embedded in another dataset). If <paramref name="edsoi"/> is not null, the final context is an embedded dataset.
  /// </param>
  /// <returns>
  /// A <see cref="DatasetWithInfo{T}"/> that contains the loaded context and information about where the context was saved, 
  /// as well as a flag indicating whether the context would benefit from an update.
  /// </returns>
  /// <exception cref="PersistenceException"> An issue was encountered while loading the context. </exception>
  public DatasetWithInfo<Context> LoadContext(string strFilename, EmbeddedDatasetOwnerInfo? edsoi = null)
  {
    (Dataset ds, DatasetProviderInfo dspi, bool bUpdateIsRecommended) = base.LoadStandAlone(strFilename, true, edsoi);

    // A null dataset from the base loader is turned into a PersistenceException naming the file.
    if (ds == null) { throw new PersistenceException($"Could not load the context from '{strFilename}'."); }

    return new DatasetWithInfo<Context>((Context)ds, dspi, bUpdateIsRecommended);
  }

  /// <summary>
  /// Loads a context from the specified instance of <see cref="JsonTextReader"/>.
  /// </summary>
  /// <param name="jtr"> The reader from which to read JSON text. </param>
  /// <param name="edsoi">
  /// A reference to the instance of <see cref="EmbeddedDatasetOwnerInfo"/> that contains information about the owner of the context file
  /// (if the context is embedded in another dataset). If <paramref name="edsoi"/> is not null, the final context is an embedded dataset.
  /// </param>
  /// <returns>
  /// The <see cref="Context"/> that was loaded.
  /// </returns>
  /// <exception cref="PersistenceException"> An issue was encountered while loading the <see cref="Context"/>. </exception>
  public Context LoadContext(JsonTextReader jtr, EmbeddedDatasetOwnerInfo? edsoi)
  {
    return (Context)base.LoadEmbedded(jtr, edsoi);
  }

  /// <summary>
  /// Saves a context into the specified file.
  /// </summary>
  /// <param name="cx"> The context to save. </param>
  /// <param name="dsp">
  /// An <see cref="IDatasetProvider"/> that gets the object context from which the final context will write to a file.
  /// </param>
  /// <param name="strFilename"> The fully qualified path of the file into which to save the context. </param>
  /// <exception cref="PersistenceException"> An issue was encountered while saving the context. </exception>
  public void SaveContext(Context cx, IDatasetProvider? dsp, string strFilename)
  {
    base.SaveStandAlone(cx, dsp, strFilename, true);

    // Saved is raised only after the base save returns without throwing.
    cx.RaiseSaved();
  }

  /// <summary>
  /// Saves a context into the specified instance of <see cref="JsonTextWriter"/>.
  /// </summary>
  /// <param name="cx"> The context to save. </param>
  /// <param name="jtw"> The writer into which to write JSON text. </param>
  /// <exception cref="PersistenceException"> An issue was encountered while saving the context. </exception>
  public void SaveContext(Context cx, JsonTextWriter jtw)
  {
    base.SaveEmbedded(cx, jtw);

    cx?.RaiseSaved();
  }

  #endregion

  #region Internal methods

  internal Context LoadContextDirect(StringReader strr, EmbeddedDatasetOwnerInfo? edsoi)
  {
    return (Context)base.LoadDirect(strr, edsoi);
  }

  internal void SaveContextDirect(Context cx, StringWriter strw)
  {
    base.SaveDirect(cx, strw);
  }

  #endregion

  #region Protected methods

  /// <inheritdoc/>
  protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo? edsoi)
  {
    // Properties are read strictly in the order SaveDataset writes them; reordering either side
    // breaks loading.
    TeamPersister tpr = new TeamPersister(this.UserName);

    base.ReadPropertyName("Context");
    base.ReadStartObject();

    Context cxNew = new Context(base.ReadDatasetDetails(), this.UserName, edsoi);

    base.ReadPropertyName("EmbeddedTeam");

    // The team is given owner info pointing at the new context, so it loads as a dataset embedded
    // in it.
    cxNew.EmbeddedTeam = tpr.LoadTeam(base.Reader, new EmbeddedDatasetOwnerInfo(cxNew));

    int iCountIss = base.ReadStartArray("Issues");

    for (int iIndex = 0; iIndex < iCountIss; iIndex++)
    {
      base.ReadStartObject();

      int iId = base.ReadPropertyValue<int>("Id");
      string strIdentifier = base.ReadPropertyValue<string>("Identifier");
      string strQuestion = base.ReadPropertyValue<string>("Question");
      string strDescription = base.ReadPropertyValue<string>("Description");

      Issue isNew = cxNew.LoadIssue(iId, strIdentifier, strQuestion);

      isNew.Description = strDescription;

      base.ReadEndObject();
    }

    base.ReadEndArray();

    // Incompatibilities and adherences refer to positions by number and may point into themes that
    // come later in the file, so they are kept here and resolved after all themes are read.
    Dictionary<Position, IEnumerable<int>> dicIncompatibilityMaps = new Dictionary<Position, IEnumerable<int>>();
    List<(Agent, int, AdherenceDegree)> lstAdherenceMaps = new List<(Agent, int, AdherenceDegree)>();

    int iCountThe = base.ReadStartArray("Themes");

    for (int iThIndex = 0; iThIndex < iCountThe; iThIndex++)
    {
      base.ReadStartObject();

      int iThId = base.ReadPropertyValue<int>("Id");
      // The parent must already be loaded; SaveDataset writes themes in dependency order so a
      // parent precedes its children.
      Theme thParentTheme = base.ReadPropertyValueItem<Theme>("Parent", cxNew.Themes);
      string strThIdentifier = base.ReadPropertyValue<string>("Identifier");
      string strThName = base.ReadPropertyValue<string>("Name");
      string strThDescription = base.ReadPropertyValue<string>("Description");

      Theme thNew = cxNew.LoadTheme(iThId, strThIdentifier, strThName, thParentTheme);

      thNew.Description = strThDescription;

      int iCountPos = base.ReadStartArray("Positions");

      for (int iPosIndex = 0; iPosIndex < iCountPos; iPosIndex++)
      {
        base.ReadStartObject();

        int iPosId = base.ReadPropertyValue<int>("Id");
        string strPosIdentifier = base.ReadPropertyValue<string>("Identifier");
        string strPosStatement = base.ReadPropertyValue<string>("Statement");

        PositionMode poMode = PositionMode.Unknown;
        PositionPrevalence poPrevalence = PositionPrevalence.Unknown;
        PositionAcceptability poAcceptability = PositionAcceptability.Unknown;

        // For revision 1 these three keep the value Unknown.
        if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2)
        {
          poMode = base.ReadPropertyValue<PositionMode>("Mode");
          poPrevalence = base.ReadPropertyValue<PositionPrevalence>("Prevalence");
          poAcceptability = base.ReadPropertyValue<PositionAcceptability>("Acceptability");
        }

        string strPosDescription = base.ReadPropertyValue<string>("Description");
        // The same flag is stored under a different property name before revision 2.
        TriValue tvPosIsDomineering = (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2) ? base.ReadPropertyValueTriValue("IsDomineering") : base.ReadPropertyValueTriValue("IsDominant");
        IReadOnlyList<int> lmsPosIncompatible = base.ReadPropertyValueCollection<int>("Incompatible");

        Position poNew = thNew.LoadPosition(iPosId, strPosIdentifier, strPosStatement);

        poNew.Mode = poMode;
        poNew.Prevalence = poPrevalence;
        poNew.Acceptability = poAcceptability;
        poNew.Description = strPosDescription;
        poNew.IsDomineering = tvPosIsDomineering;
        // Each position is new, so Add never meets a duplicate key here.
        dicIncompatibilityMaps.Add(poNew, lmsPosIncompatible);

        base.ReadEndObject();
      }

      base.ReadEndArray();

      int iCountAgt = base.ReadStartArray("Agents");

      for (int iAgIndex = 0; iAgIndex < iCountAgt; iAgIndex++)
      {
        base.ReadStartObject();

        int iAgId = base.ReadPropertyValue<int>("Id");
        // The parent agent is resolved among the agents already loaded in this theme, which relies
        // on the dependency order used when saving.
        Agent agParentAgent = base.ReadPropertyValueItem<Agent>("Parent", thNew.Agents);
        string strAgIdentifier = base.ReadPropertyValue<string>("Identifier");
        string strAgName = base.ReadPropertyValue<string>("Name");
        string strAgDescription = base.ReadPropertyValue<string>("Description");

        Agent agNew = thNew.LoadAgent(iAgId, strAgIdentifier, strAgName, agParentAgent);

        agNew.Description = strAgDescription;

        int iCountAda = base.ReadStartArray("Adherences");

        for (int iAdaIndex = 0; iAdaIndex < iCountAda; iAdaIndex++)
        {
          base.ReadStartObject();

          int iAdaPosition = base.ReadPropertyValue<int>("Position");
          AdherenceDegree adDegree = base.ReadPropertyValue<AdherenceDegree>("Degree");

          lstAdherenceMaps.Add((agNew, iAdaPosition, adDegree));

          base.ReadEndObject();
        }

        base.ReadEndArray();

        base.ReadEndObject();
      }

      base.ReadEndArray();

      base.ReadEndObject();
    }

    base.ReadEndArray();

    ContextElementCollection<Position> posAll = cxNew.Positions;

    // Now that every theme is read, the stored numbers are resolved against the positions of the
    // whole context.
    dicIncompatibilityMaps.ForEach(kvp => kvp.Value.ForEach(i => kvp.Key.AddIncompatiblePosition(posAll[i])));
    lstAdherenceMaps.ForEach(tu => tu.Item1.AddNewAdherence(posAll[tu.Item2], tu.Item3));

    base.ReadBookmarkSet("Bookmarks", cxNew);
    base.ReadCommentSet("Comments", cxNew);

    base.ReadEndObject();

    return cxNew;
  }

  /// <inheritdoc/>
  protected override void SaveDataset(Dataset ds)
  {
    Context cx = (Context)ds;
    TeamPersister tpr = new TeamPersister(this.UserName);

    base.Writer.WritePropertyName("Context");
    base.Writer.WriteStartObject();

    base.WriteDatasetDetails(cx);

    base.Writer.WritePropertyName("EmbeddedTeam");

    tpr.SaveTeam(cx.EmbeddedTeam, base.Writer);

    base.WriteStartPropertyArray("Issues", cx.Issues.Count);

    foreach (Issue isCurrent in cx.Issues)
    {
      base.Writer.WriteStartObject();

      base.WritePropertyValue("Id", isCurrent.Id);
      base.WritePropertyValue("Identifier", isCurrent.Identifier);
      base.WritePropertyValue("Question", isCurrent.Question);
      base.WritePropertyValue("Description", isCurrent.Description);

      base.Writer.WriteEndObject();
    }

    base.WriteEndPropertyArray();
    base.WriteStartPropertyArray("Themes", cx.Themes.Count);

    // Dependency order is required: loading resolves Parent only against themes already read.
    foreach (Theme thCurrent in cx.Themes.OrderBy(th => th.DependencySortKey))
    {
      base.Writer.WriteStartObject();

      base.WritePropertyValue("Id", thCurrent.Id);
      base.WritePropertyValue("Parent", thCurrent.ParentTheme);
      base.WritePropertyValue("Identifier", thCurrent.Identifier);
      base.WritePropertyValue("Name", thCurrent.Name);
      base.WritePropertyValue("Description", thCurrent.Description);
      base.WriteStartPropertyArray("Positions", thCurrent.Positions.Count);

      foreach (Position poCurrent in thCurrent.Positions)
      {
        base.Writer.WriteStartObject();

        base.WritePropertyValue("Id", poCurrent.Id);
        base.WritePropertyValue("Identifier", poCurrent.Identifier);
        base.WritePropertyValue("Statement", poCurrent.Statement);
        // Written between Statement and Description, matching where revision 2 loading reads them.
        base.WritePropertyValue("Mode", poCurrent.Mode);
        base.WritePropertyValue("Prevalence", poCurrent.Prevalence);
        base.WritePropertyValue("Acceptability", poCurrent.Acceptability);
        base.WritePropertyValue("Description", poCurrent.Description);
        base.WritePropertyValue("IsDomineering", poCurrent.IsDomineering);
        base.WritePropertyValue("Incompatible", poCurrent.IncompatiblePositions);

        base.Writer.WriteEndObject();
      }

      base.WriteEndPropertyArray();
      base.WriteStartPropertyArray("Agents", thCurrent.Agents.Count);

      // Same ordering rule as themes, because loading resolves Parent only among agents already
      // read in this theme.
      foreach (Agent agCurrent in thCurrent.Agents.OrderBy(ag => ag.DependencySortKey))
      {
        base.Writer.WriteStartObject();

        base.WritePropertyValue("Id", agCurrent.Id);
        base.WritePropertyValue("Parent", agCurrent.ParentAgent);
        base.WritePropertyValue("Identifier", agCurrent.Identifier);
        base.WritePropertyValue("Name", agCurrent.Name);
        base.WritePropertyValue("Description", agCurrent.Description);
        base.WriteStartPropertyArray("Adherences", agCurrent.Adherences.Count);

        foreach (AgentAdherence adCurrent in agCurrent.Adherences)
        {
          base.Writer.WriteStartObject();

          // The position is written as a reference and read back as an int resolved after all
          // themes are loaded.
          base.WritePropertyValue("Position", adCurrent.Position);
          base.WritePropertyValue("Degree", adCurrent.Degree);

          base.Writer.WriteEndObject();
        }

        base.WriteEndPropertyArray();

        base.Writer.WriteEndObject();
      }

      base.WriteEndPropertyArray();

      base.Writer.WriteEndObject();
    }

    base.WriteEndPropertyArray();
    base.WriteBookmarkSet("Bookmarks", cx.Bookmarks);
    base.WriteCommentSet("Comments", cx.Comments);

    base.Writer.WriteEndObject();
  }

  /// <inheritdoc/>
  /// <exception cref="NotImplementedException"> Context files are not locatable. </exception>
  protected override string? FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
  {
    throw new NotImplementedException("Context files are not locatable.");
  }

  #endregion
}
