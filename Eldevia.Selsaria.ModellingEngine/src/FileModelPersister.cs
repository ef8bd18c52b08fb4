/*
 * Reads Selsaria type models and instance models from XML files, and writes them back, inside a
 * SelsariaEnvelope root element that carries a format revision. Loading parses the whole file into
 * an XmlDocument and checks the revision. It then walks the model element in dependency order:
 * languages first, then named elements, then everything that refers to them. References are stored
 * as local ids, which ResolveRef turns into keys qualified by a model Guid. Saving walks the
 * in-memory model with an XmlWriter as the mirror image, and GetRef produces the same reference
 * strings the reader resolves. Two shared fields track the element currently being read or
 * written, so that load failures can say where they happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.IO;

using Eldevia.Basics.DataTypes;
using FuzzyDateTime = Eldevia.Selsaria.DataTypes.FuzzyDateTime;
using ByteList = Eldevia.Selsaria.DataTypes.ByteList;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// Class responsible to automate the loading of Selsaria models from files, and the saving to files of loaded models.
/// </summary>
public class FileModelPersister : ModelPersister {

  #region Basic interface

  /// <summary>
  /// File name extension for type models.
  /// </summary>
  public const string FileExtension_TypeModel = ".selsaria-tm";
  /// <summary>
  /// File name extension for instance models.
  /// </summary>
  public const string FileExtension_InstanceModel = ".selsaria-im";

  /// <summary>
  /// Only files whose Revision attribute lies between the lowest and highest bounds are accepted.
  /// With both bounds at 6, revision 6 is the only readable one. Saving always stamps this highest
  /// value into the envelope.
  /// </summary>
  private const int km_iPersistentFormatRevision_Highest = 6; // definition of highest supported revision
  private const int km_iPersistentFormatRevision_Lowest = 6; // definition of lowest supported revision

  /// <summary>
  /// Holds the revision read from the most recently loaded file. StartLoadingModelFromFile sets it
  /// before any model parsing, and it stays 0 until then. Saving never consults it.
  /// </summary>
  private int m_iPersistentFormatRevision;

  /// <summary>
  /// Prepares a new file model persister.
  /// </summary>
  /// <param name="strFilename">The name of the file to be associated (either for read or for write).</param>
  public FileModelPersister(string strFilename)
    : this(null, strFilename) { }

  /// <summary>
  /// Prepares a new file model persister for a type or instance model.
  /// </summary>
  /// <param name="mo">Model to be handled by this instance.</param>
  /// <param name="strFilename">The name of the file to be associated (either for read or for write).</param>
  public FileModelPersister(Model mo, string strFilename)
    : base(mo, strFilename) {
    m_iPersistentFormatRevision = 0;
  }

  /// <summary>
  /// The name of the associated file (may be absolute or relative to current directory).
  /// </summary>
  public string Filename {
    // Why a property for a field with same name? To help troubleshoot situations where multiple file model persisters are active ---
    // you may add a virtual watch value and look at the file being loaded/written rather than on the other (constant) members.
    get {
      return MediaSpecification;
    }
  }

  /// <summary>
  /// Infers the type (to wit, if it is a type model or an instance model) of the model contained in this persister.
  /// </summary>
  /// <returns>The type of the model in this persister.</returns>
  public ModelType InferModelType() {
    // Parses and revision-checks the whole file just to read one element name. This costs as much
    // as the first step of a full load, and it also updates the stored revision. The model element
    // must be the first child node of the envelope, which is where SaveModelImpl writes it.
    XmlElement xeModel = (XmlElement)StartLoadingModelFromFile(Filename).DocumentElement.FirstChild;

    // These element names are the ones WriteTypeModel and WriteInstanceModel emit, so a file
    // written by this class always lands in one of the two recognized cases.
    switch (xeModel.Name) {
      case "TypeModel":
        return ModelType.TypeModel;
      case "InstanceModel":
        return ModelType.InstanceModel;
      default:
        throw new ModelPersistenceException("The model in file '" + Filename + "' is of an unrecognized kind '" + xeModel.Name + "'.");
    }
  }

  /// <summary>
  /// Obtains the suggested file name extension for a given type of model.
  /// </summary>
  /// <param name="moty">Model type.</param>
  /// <returns>File name extension corresponding to the given model type.</returns>
  public static string GetSuggestedFileExtension(ModelType moty) {
    switch (moty) {
      case ModelType.TypeModel:
        return FileExtension_TypeModel;
      case ModelType.InstanceModel:
        return FileExtension_InstanceModel;
      default:
        throw new ArgumentOutOfRangeException("moty");
    }
  }

  #endregion

  #region Direct load

  /// <summary>
  /// Together with the id below, this holds the name or text of the element currently being read or
  /// written, and its id (0 for model-level elements). Every Read* and Write* method overwrites
  /// both on entry. The load methods quote them when wrapping an unexpected exception, so they show
  /// the innermost element reached before the failure.
  /// </summary>
  private string m_strContextInProgress;
  private int m_iIdInProgress;

  /// <summary>
  /// Performs the loading of a type model from file.
  /// </summary>
  /// <returns>The type model loaded from the associated file.</returns>
  protected override TypeModel LoadTypeModelImpl() {
    // Cleared on every load, so a failure before any element is reached reports an empty context
    // and id 0 rather than leftovers from an earlier load or save on this instance.
    m_strContextInProgress = string.Empty;
    m_iIdInProgress = 0;

    Logger.LogMessage("Loading type model...");
    // load file as XML document
    XmlElement xeModel = (XmlElement)StartLoadingModelFromFile(Filename).DocumentElement.FirstChild;

    // make sure that it is a type model
    if (xeModel.Name != "TypeModel")
      throw new ModelPersistenceException("The model in file '" + Filename + "' is of the wrong kind.");

    // proceed to load normally
    Logger.LogMessage("Beginning to read type model...");
    TypeModel tmoRead;
    try {
      // ReadTypeModel relies on helpers that throw plain framework exceptions, such as
      // FormatException from number parsing, InvalidOperationException from First, or invalid
      // casts. The second catch below turns those into a ModelPersistenceException carrying the
      // file name and the last context and id.
      tmoRead = ReadTypeModel(xeModel);
    }
    catch (ModelPersistenceException) {
      Logger.LogMessage("A persistence exception was thrown.");
      // do not wrap already handled exceptions in this layer
      throw;
    }
    catch (Exception x) {
      Logger.LogMessage("An exception was thrown: " + x.Message);
      // wrap exception with a reasonable XML parsing context
      throw new ModelPersistenceException("An error occurred while processing the contents of the file '" + Filename + "'.\n\nContext " + m_strContextInProgress + ", id " + m_iIdInProgress + ".\n\n" + x.Message, x);
    }

    Logger.LogMessage("Type model loaded.");

    return tmoRead;
  }

  /// <summary>
  /// Performs the loading of an instance model from file.
  /// </summary>
  /// <returns>The instance model loaded from the associated file.</returns>
  protected override InstanceModel LoadInstanceModelImpl() {
    // Same sequence as LoadTypeModelImpl. The embedded conformance type model is read inside
    // ReadInstanceModel, so a failure there also reports the type model context reached.
    m_strContextInProgress = string.Empty;
    m_iIdInProgress = 0;

    Logger.LogMessage("Loading instance model...");
    // load file as XML document
    XmlElement xeModel = (XmlElement)StartLoadingModelFromFile(Filename).DocumentElement.FirstChild;

    // make sure that it is an instance model
    if (xeModel.Name != "InstanceModel")
      throw new ModelPersistenceException("The model in file '" + Filename + "' is of the wrong kind.");

    // proceed to load normally
    Logger.LogMessage("Beginning to read instance model...");
    InstanceModel imoRead;
    try {
      imoRead = ReadInstanceModel(xeModel);
    }
    catch (ModelPersistenceException) {
      Logger.LogMessage("A persistence exception was thrown.");
      // do not wrap already handled exceptions in this layer
      throw;
    }
    catch (Exception x) {
      Logger.LogMessage("An exception was thrown: " + x.Message);
      // wrap exception with a reasonable XML parsing context
      throw new ModelPersistenceException("An error occurred while processing the contents of the file '" + Filename + "'.\n\nContext " + m_strContextInProgress + ", id " + m_iIdInProgress + ".\n\n" + x.Message, x);
    }

    Logger.LogMessage("Instance model loaded.");

    return imoRead;
  }

  /// <summary>
  /// Starts loading a type model or instance model from file.
  /// </summary>
  /// <param name="strFilename">Name of the file whose contents are to be loaded.</param>
  /// <returns>The preliminary read XML document corresponding to the target type model or instance model.</returns>
  private XmlDocument StartLoadingModelFromFile(string strFilename) {
    Logger.LogMessage("Starting to load model file '" + strFilename + "'...");
    // load the file contents into an XML document
    XmlDocument xd = LoadXmlDocument(strFilename);

    // obtain the revision of the persisted model and interpret it
    m_iPersistentFormatRevision = GetPersistentFormatRevision(xd);
    // The stored revision is assigned before the range checks below, so it keeps an unsupported
    // value if one of them throws.
    Logger.LogMessage("Persistent format version is " + m_iPersistentFormatRevision.ToString() + ".");

    // check if the file is in a supported revision
    if (m_iPersistentFormatRevision < km_iPersistentFormatRevision_Lowest)
      throw new ModelPersistenceException("The model in file '" + strFilename + "' was persisted in format revision " + m_iPersistentFormatRevision + ", which is no longer supported.");
    if (m_iPersistentFormatRevision > km_iPersistentFormatRevision_Highest)
      throw new ModelPersistenceException("The model in file '" + strFilename + "' was persisted in format revision " + m_iPersistentFormatRevision + ", which is not supported yet.");

    // Nothing beyond the envelope and its Revision attribute has been interpreted yet. The callers
    // take DocumentElement.FirstChild as the model element.
    return xd;
  }

  #endregion

  #region Direct save

  /// <summary>
  /// Performs the saving of a type model or instance model to file.
  /// </summary>
  protected override void SaveModelImpl() {
    // The context fields are reset as in loading. The wrapped save error below quotes only the
    // file name and the inner message, not these fields.
    m_strContextInProgress = string.Empty;
    m_iIdInProgress = 0;

    // XmlDocument drops this indentation whitespace by default when loading. The readers rely on
    // that, because they cast every child node of a section to XmlElement.
    XmlWriterSettings xws = new XmlWriterSettings() { Indent = true };
    XmlWriter xw;
    try {
      // Creation failures, such as a bad path or denied access, are reported before anything is
      // written. The try/finally below needs an existing writer to close.
      xw = XmlWriter.Create(Filename, xws);
    }
    catch (Exception x) {
      throw new ModelPersistenceException("The file '" + Filename + "' could not be created.", x);
    }

    try {
      xw.WriteStartDocument();
      xw.WriteStartElement("SelsariaEnvelope");
      // Invariant formatting guarantees plain digits, which GetPersistentFormatRevision reads back
      // with Convert.ToInt32.
      xw.WriteAttributeString("Revision", km_iPersistentFormatRevision_Highest.ToString(NumberFormatInfo.InvariantInfo));

      // Dispatches on the runtime type of the base class's Model. A persister created without a
      // model has a null Model, which matches neither pattern. It reaches the default branch,
      // whose exception is then wrapped by the generic catch.
      switch (this.Model) {
        case TypeModel tmoWrite:
          WriteTypeModel(tmoWrite, xw);
          break;
        case InstanceModel imoWrite:
          WriteInstanceModel(imoWrite, xw);
          break;
        default:
          throw new ArgumentOutOfRangeException("Model");
      }

      xw.WriteEndElement();
      xw.WriteEndDocument();
    }
    catch (ModelPersistenceException) {
      // do not wrap already handled exceptions in this layer
      throw;
    }
    catch (Exception x) {
      throw new ModelPersistenceException("An error occurred while saving the model to file '" + Filename + "'.\n\n" + x.Message, x);
    }
    finally {
      // Runs on success and on every failure after the writer was created, so the writer is always
      // closed.
      xw.Close();
    }
  }

  #endregion

  #region Lazy load

  /// <summary>
  /// No-op, since the model is loaded in full.
  /// </summary>
  /// <param name="isIds">Unused.</param>
  /// <returns><c>true</c>.</returns>
  public override bool EnsureLoadObjects(IEnumerable<int> isIds) { return true; }

  #endregion

  #region Common read

  #region XML integrity checks

  /// <summary>
  /// Every failure here becomes a ModelPersistenceException naming the file: a missing file,
  /// malformed XML, or a root other than SelsariaEnvelope. The MakeSure exception is itself
  /// rewrapped, since the catch takes every Exception.
  /// </summary>
  private static XmlDocument LoadXmlDocument(string strFilename) {
    XmlDocument xd = new XmlDocument();

    try {
      xd.Load(strFilename);
      MakeSure(xd.DocumentElement.Name == "SelsariaEnvelope", "Invalid XML structure: missing expected root element.");
    }
    catch (Exception x) {
      throw new ModelPersistenceException("The file '" + strFilename + "' could not be loaded.", x);
    }

    return xd;
  }

  /// <summary>
  /// A missing Revision attribute and a non-numeric one both surface as the same generic
  /// persistence error, with the original exception kept as the inner one.
  /// </summary>
  private static int GetPersistentFormatRevision(XmlDocument xd) {
    int iPersistentFormatRevision;

    try {
      MakeSure(xd.DocumentElement.HasAttribute("Revision"), "Invalid XML structure: no persistent format revision specified.");
      iPersistentFormatRevision = Convert.ToInt32(xd.DocumentElement.GetAttribute("Revision"));
    }
    catch (Exception x) {
      throw new ModelPersistenceException("An error occurred while processing the contents of the file.", x);
    }

    // Only the upper bound is checked here. The lower bound is checked in
    // StartLoadingModelFromFile, whose message includes the file name.
    if (iPersistentFormatRevision > km_iPersistentFormatRevision_Highest)
      throw new ModelPersistenceException("The file is in format revision " + iPersistentFormatRevision + ", which is not supported.");

    return iPersistentFormatRevision;
  }

  #endregion

  #region Common model parts

  /// <summary>
  /// First of the two language passes. It creates each language with only its id and name and no
  /// description, because reading a multilingual description needs every language, and a default
  /// language, to exist first.
  /// </summary>
  private void StartReadLanguage(XmlElement xeLanguage, Model mo) {
    m_strContextInProgress = xeLanguage.Name;
    int iId = ReadXmlInt32(xeLanguage, "Id");
    m_iIdInProgress = iId;
    string strName = ReadXmlString(xeLanguage, "Name");

    Language lang = mo.LoadLanguage(iId, strName, null);
    lang.IsLoading = true;
    // do not cloud the description with ML strings yet
    lang.IsLoading = false;
  }

  /// <summary>
  /// Second language pass, run after the default language is set. The language is found again by
  /// its Name, so language names must be unique within a model. The description gets one entry per
  /// language, read from child elements named after each language.
  /// </summary>
  private static void FinishReadLanguage(XmlElement xeLanguage, Model mo) {
    string strName = ReadXmlString(xeLanguage, "Name");

    MultilingualString mlstrDescription = ReadXmlStringML(xeLanguage, "Description", mo);

    mo.FindLanguage(strName).DescriptionML = mlstrDescription;
  }

  /// <summary>
  /// Tags are read last in both readers because their Elements list may point at any model element.
  /// Each Element child holds a bare id as its text, which ResolveRef prefixes with this model's
  /// Guid before matching element keys.
  /// </summary>
  private void ReadTag(XmlElement xeTag, Model mo) {
    m_strContextInProgress = xeTag.Name;
    int iId = ReadXmlInt32(xeTag, "Id");
    m_iIdInProgress = iId;
    MultilingualString mlstrName = ReadXmlStringML(xeTag, "Name", mo);

    Tag ta = mo.LoadTag(iId, mlstrName);
    ta.IsLoading = true;

    // apply to associated elements
    List<ModelElement> lModelElements = mo.ModelElements.ToList();
    // The ModelElements snapshot is taken once per tag. First throws InvalidOperationException
    // when no element has the resolved key, and the load method wraps it with this tag's context
    // and id.
    foreach (XmlElement xeElementRef in xeTag["Elements"].ChildNodes.Cast<XmlElement>()) {
      string strElementRef = ReadXmlString(xeElementRef, null);
      ModelElement meTagged = lModelElements.First(meFind => meFind.Key == ResolveRef(mo, strElementRef));
      ta.Apply(meTagged);
    }

    ta.IsLoading = false;
  }

  /// <summary>
  /// Writes what both read passes need in one element: Id and Name for StartReadLanguage, and
  /// Description for FinishReadLanguage.
  /// </summary>
  private void WriteLanguage(Language lang, XmlWriter xw) {
    m_strContextInProgress = lang.AsText;
    m_iIdInProgress = lang.Id;

    xw.WriteStartElement("Language");

    WriteXmlInt32(xw, "Id", lang.Id);
    WriteXmlString(xw, "Name", lang.Name);
    WriteXmlStringML(xw, "Description", lang.DescriptionML);

    xw.WriteEndElement();
  }

  /// <summary>
  /// Tagged elements are written as plain integer ids rather than through GetRef. On reading, they
  /// are therefore always resolved against the owning model's Guid.
  /// </summary>
  private void WriteTag(Tag ta, XmlWriter xw) {
    m_strContextInProgress = ta.AsText;
    m_iIdInProgress = ta.Id;

    xw.WriteStartElement("Tag");
    WriteXmlInt32(xw, "Id", ta.Id);
    WriteXmlStringML(xw, "Name", ta.NameML);
    xw.WriteStartElement("Elements");
    foreach (ModelElement me in ta.TaggedElements)
      WriteXmlInt32(xw, "Element", me.Id);
    xw.WriteEndElement();
    xw.WriteEndElement();
  }

  #endregion

  #region Read type model

  /// <summary>
  /// Reads one type model element and, recursively, the base chain held in its Base child. The
  /// sections below are read in dependency order, not file order. Each section is fetched by
  /// element name, which lets the writer emit them in a different order.
  /// </summary>
  private TypeModel ReadTypeModel(XmlElement xeModel) {
    m_strContextInProgress = xeModel.Name;
    m_iIdInProgress = 0;

    Logger.LogMessage("Reading type model data...");
    // get basic model data
    string strGuid = ReadXmlString(xeModel, "Guid");
    int iLastId = ReadXmlInt32(xeModel, "LastId");
    // Whatever text is found is passed straight to VersionInfo, including string.Empty for a
    // missing element.
    VersionInfo vi = ReadXmlVersionInfo(xeModel, "Version");

    // load base type model as is
    Logger.LogMessage("Reading base type model...");
    // The writer always emits Base, possibly empty. An empty Base has a null FirstChild, so there
    // is no base model. A missing Base element makes the indexer return null, and this line
    // throws.
    XmlElement xeBaseModel = (XmlElement)xeModel["Base"].FirstChild;
    TypeModel tmoBase = null;
    if (xeBaseModel != null) {
      tmoBase = ReadTypeModel(xeBaseModel);
      // The recursive call overwrote the shared context fields, so they are restored to this model
      // before continuing.
      m_strContextInProgress = xeModel.Name;
      m_iIdInProgress = 0;
    }

    // create a type model with that data
    Logger.LogMessage("Constructing type model...");
    TypeModel tmoRead = ModelManager.LoadTypeModel(tmoBase, strGuid, iLastId, vi);

    // read language section
    Logger.LogMessage("Reading languages...");
    XmlElement xeLanguages = xeModel["Languages"];
    // start loading the language definitions but do not flourish with ML strings yet
    foreach (XmlElement xeLanguage in xeLanguages.ChildNodes.Cast<XmlElement>())
      StartReadLanguage(xeLanguage, tmoRead);
    // establish the default language but do not flourish with ML strings yet
    string strDefaultLanguageId = ReadXmlString(xeModel, "DefaultLanguage");
    // DefaultLanguage holds a local id, but the indexer needs the qualified key that ResolveRef
    // builds. For example, id 3 in a model whose Guid is G becomes "G:3".
    tmoRead.DefaultLanguage = tmoRead.Languages[ResolveRef(tmoRead, strDefaultLanguageId)];
    // now finish loading the language definitions (since we now have a default language)
    foreach (XmlElement xeLanguage in xeLanguages.ChildNodes.Cast<XmlElement>())
      FinishReadLanguage(xeLanguage, tmoRead);

    // read type model ML strings now, because languages must be loaded before that
    MultilingualString mlstrName = ReadXmlStringML(xeModel, "Name", tmoRead);
    MultilingualString mlstrDescription = ReadXmlStringML(xeModel, "Description", tmoRead);
    // we must create all the language strings first because, later, we'll rely on ML string broadcast
    tmoRead.CreateEmptyMultilingualStrings();
    // now assign to properties
    tmoRead.NameML = mlstrName;
    tmoRead.DescriptionML = mlstrDescription;

    // now that we have an integrity error-free base model and languages, create simple data types
    tmoRead.CreateSimpleDataTypes();

    // read packages
    Logger.LogMessage("Reading packages...");
    // Packages come before enumerated types and classes, because both may be assigned to a
    // package. Within this section, an owner package has to appear before the packages it owns.
    foreach (XmlElement xePackage in xeModel["Packages"].ChildNodes.Cast<XmlElement>())
      ReadPackage(xePackage, tmoRead);

    // read enumerated types
    Logger.LogMessage("Reading enumerated types...");
    // Enumerated types are read after packages and after CreateSimpleDataTypes. A generalized
    // enumerated type must appear earlier in the section than the types that specialize it.
    foreach (XmlElement xeEnumeratedType in xeModel["EnumTypes"].ChildNodes.Cast<XmlElement>())
      ReadEnumeratedType(xeEnumeratedType, tmoRead);

    // obtain XML for classes and related
    Logger.LogMessage("Reading classes...");
    // The Classes element is kept because it is walked twice. The first walk creates every class;
    // the second, in the feature loop, reads features once generalizations exist.
    XmlElement xeClasses = xeModel["Classes"];
    // read classes
    foreach (XmlElement xeClass in xeClasses.ChildNodes.Cast<XmlElement>())
      ReadClass(xeClass, tmoRead);
    // read aspect settings
    Logger.LogMessage("Reading aspect settings...");
    // A missing TemporalAspect element reads as string.Empty and leaves the aspect unset. GetRef
    // writes nothing for a null aspect, so an unset aspect round-trips.
    string strTemporalAspect = ReadXmlString(xeModel, "TemporalAspect");
    if (strTemporalAspect != string.Empty)
      tmoRead.TemporalAspect = tmoRead.Classes[ResolveRef(tmoRead, strTemporalAspect)];
    string strSubjectiveAspect = ReadXmlString(xeModel, "SubjectiveAspect");
    if (strSubjectiveAspect != string.Empty)
      tmoRead.SubjectiveAspect = tmoRead.Classes[ResolveRef(tmoRead, strSubjectiveAspect)];

    // obtain XML for generalizations and related
    Logger.LogMessage("Reading generalizations...");
    // Generalizations need every class to exist, since both the generalized class and the
    // specialized classes are resolved by reference.
    foreach (XmlElement xeGeneralization in xeModel["Generalizations"].ChildNodes.Cast<XmlElement>())
      ReadGeneralization(xeGeneralization, tmoRead);

    // read features (repeatedly until the counts settle, ensuring all references solve out)
    int iPropertyCount = 0, iAttributeCount = 0, iSemiAssociationCount = 0, iPropertyCountTry, iAttributeCountTry, iSemiAssociationCountTry;
    Logger.LogMessage("Reading features...");
    // Fixed-point loop. Each pass re-reads every class's features, skipping those already owned
    // and those whose redefined original is not loaded yet. It stops when the three totals equal
    // those of the previous pass. Example: pass one loads 10 properties, pass two adds 2
    // redefinitions whose originals came in pass one (12), and pass three adds none (12 again), so
    // the loop ends. A model without features stops after one pass, since 0 equals the initial 0.
    // Features whose original never becomes available stay unloaded when the counts settle.
    while (true) {
      foreach (XmlElement xeClass in xeClasses.ChildNodes.Cast<XmlElement>())
        ReadClassFeatures(xeClass, tmoRead);
      iPropertyCountTry = tmoRead.Classes.Sum(cl => cl.OwnedProperties.Count);
      iAttributeCountTry = tmoRead.Classes.Sum(cl => cl.OwnedAttributes.Count);
      iSemiAssociationCountTry = tmoRead.Classes.Sum(cl => cl.OwnedSemiAssociations.Count);
      if (iPropertyCountTry == iPropertyCount && iAttributeCountTry == iAttributeCount && iSemiAssociationCountTry == iSemiAssociationCount)
        break;
      iPropertyCount = iPropertyCountTry;
      iAttributeCount = iAttributeCountTry;
      iSemiAssociationCount = iSemiAssociationCountTry;
    }

    // read associations
    Logger.LogMessage("Reading associations...");
    // Associations come after the feature loop because they look up semi-associations in the
    // OwnedSemiAssociations of their classes.
    foreach (XmlElement xeAssociation in xeModel["Associations"].ChildNodes.Cast<XmlElement>())
      ReadAssociation(xeAssociation, tmoRead);

    // read tags
    Logger.LogMessage("Reading tags...");
    foreach (XmlElement xeTag in xeModel["Tags"].ChildNodes.Cast<XmlElement>())
      ReadTag(xeTag, tmoRead);

    // if model is sealed, verify seal manifest and set it
    SealManifest sm = ReadXmlSealManifest(xeModel, "SealManifest");
    // A missing SealManifest element yields null, and the model stays unsealed. Verify runs only
    // after every element, tag and association is in place. The manifest is attached only if it
    // verifies; otherwise the exception means tmoRead is never returned.
    if (sm != null) {
      Logger.LogMessage("The type model is sealded; verifying...");
      sm.Model = tmoRead;
      if (!sm.Verify()) {
        Logger.LogMessage("Seal manifest verification failed.");
        throw new ModelPersistenceException("The read seal manifest does not verify for the model.");
      }
      tmoRead.SealManifest = sm;
    }

    return tmoRead;
  }

  /// <summary>
  /// The type model element readers share one pattern. They gather every field first and resolve
  /// references. They create the element through a Load* call with the core values, then set the
  /// rest between IsLoading true and false. A missing BaseModel child means the element belongs to
  /// tmo itself.
  /// </summary>
  private void ReadPackage(XmlElement xePackage, TypeModel tmo) {
    m_strContextInProgress = xePackage.Name;
    string strBaseModel = ReadXmlBaseModel(xePackage, tmo);
    int iId = ReadXmlInt32(xePackage, "Id");
    m_iIdInProgress = iId;
    string strOwner = ReadXmlString(xePackage, "Owner");
    MultilingualString mlstrName = ReadXmlStringML(xePackage, "Name", tmo);
    MultilingualString mlstrDescription = ReadXmlStringML(xePackage, "Description", tmo);
    MultilingualString mlstrComments = ReadXmlStringML(xePackage, "Comments", tmo);

    Package pkg;
    // An empty Owner means a top-level package. Otherwise, the owner must already have been loaded
    // by an earlier Package element.
    Package pkgOwner = (strOwner == string.Empty) ? null : tmo.Packages[ResolveRef(tmo, strOwner)];
    pkg = tmo.LoadPackage(strBaseModel, iId, pkgOwner, mlstrName, mlstrDescription);
    pkg.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    pkg.CommentsML = mlstrComments;
    pkg.IsLoading = false;
  }

  private void ReadEnumeratedType(XmlElement xeEnumeratedType, TypeModel tmo) {
    m_strContextInProgress = xeEnumeratedType.Name;
    string strBaseModel = ReadXmlBaseModel(xeEnumeratedType, tmo);
    int iId = ReadXmlInt32(xeEnumeratedType, "Id");
    m_iIdInProgress = iId;
    string strGeneralized = ReadXmlString(xeEnumeratedType, "Generalized");
    string strPackage = ReadXmlString(xeEnumeratedType, "Package");
    MultilingualString mlstrName = ReadXmlStringML(xeEnumeratedType, "Name", tmo);
    MultilingualString mlstrDefinition = ReadXmlStringML(xeEnumeratedType, "Definition", tmo);
    MultilingualString mlstrComments = ReadXmlStringML(xeEnumeratedType, "Comments", tmo);

    // The generalized type and the package are both optional; empty text means none.
    EnumeratedType etyGeneralized = strGeneralized == string.Empty ? null : tmo.EnumeratedTypes[ResolveRef(tmo, strGeneralized)];
    Package pkg = strPackage == string.Empty ? null : tmo.Packages[ResolveRef(tmo, strPackage)];
    EnumeratedType ety = tmo.LoadEnumeratedType(strBaseModel, iId, etyGeneralized, mlstrName, mlstrDefinition);
    ety.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    ety.CommentsML = mlstrComments;
    // The package assignment happens inside the IsLoading window, and only when a package was
    // given.
    pkg?.Assign(ety);

    // now read the enumerated items, which may use the attributes
    foreach (XmlElement xeEnumeratedItem in xeEnumeratedType["EnumItems"].ChildNodes.Cast<XmlElement>())
      ReadEnumeratedItem(xeEnumeratedItem, ety);

    // done
    ety.IsLoading = false;
  }

  /// <summary>
  /// Enumerated items use the owning type's model both for their ML strings and for the default
  /// BaseModel.
  /// </summary>
  private void ReadEnumeratedItem(XmlElement xeEnumeratedItem, EnumeratedType ety) {
    m_strContextInProgress = xeEnumeratedItem.Name;
    string strBaseModel = ReadXmlBaseModel(xeEnumeratedItem, ety.OwnerModel);
    int iId = ReadXmlInt32(xeEnumeratedItem, "Id");
    m_iIdInProgress = iId;
    string strSuperItem = ReadXmlString(xeEnumeratedItem, "SuperItem");
    MultilingualString mlstrName = ReadXmlStringML(xeEnumeratedItem, "Name", ety.OwnerModel);
    MultilingualString mlstrDefinition = ReadXmlStringML(xeEnumeratedItem, "Definition", ety.OwnerModel);
    MultilingualString mlstrComments = ReadXmlStringML(xeEnumeratedItem, "Comments", ety.OwnerModel);

    // The super item is looked up in ety.AllItems, so it must be loaded before any item that
    // refers to it as its super item.
    EnumeratedItem eitSuper = strSuperItem == string.Empty ? null : ety.AllItems[ResolveRef(ety.OwnerModel, strSuperItem)];
    EnumeratedItem eit = ety.LoadEnumeratedItem(strBaseModel, iId, eitSuper, mlstrName, mlstrDefinition);
    eit.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    eit.CommentsML = mlstrComments;
    eit.IsLoading = false;
  }

  /// <summary>
  /// Creates only the class itself. Properties, attributes and semi-associations are read later by
  /// ReadClassFeatures, because they may reference other classes, data types and redefined
  /// features.
  /// </summary>
  private void ReadClass(XmlElement xeClass, TypeModel tmo) {
    m_strContextInProgress = xeClass.Name;
    string strBaseModel = ReadXmlBaseModel(xeClass, tmo);
    int iId = ReadXmlInt32(xeClass, "Id");
    m_iIdInProgress = iId;
    string strPackage = ReadXmlString(xeClass, "Package");
    MultilingualString mlstrName = ReadXmlStringML(xeClass, "Name", tmo);
    // IsAbstract uses the strict overload. The writer always emits it, and a missing element would
    // make Boolean.Parse fail on the empty string.
    bool bIsAbstract = ReadXmlBoolean(xeClass, "IsAbstract");
    MultilingualString mlstrDefinition = ReadXmlStringML(xeClass, "Definition", tmo);
    MultilingualString mlstrComments = ReadXmlStringML(xeClass, "Comments", tmo);

    Package pkg = strPackage == string.Empty ? null : tmo.Packages[ResolveRef(tmo, strPackage)];
    Class cl = tmo.LoadClass(strBaseModel, iId, mlstrName, bIsAbstract, mlstrDefinition);
    cl.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    cl.CommentsML = mlstrComments;
    pkg?.Assign(cl);
    cl.IsLoading = false;
  }

  /// <summary>
  /// Called once per class in every pass of the feature loop, so it must be repeatable; the
  /// per-feature readers skip whatever is already loaded. The class is found by the same BaseModel
  /// and Id pair that ReadClass used to create it.
  /// </summary>
  private void ReadClassFeatures(XmlElement xeClass, TypeModel tmo) {
    string strBaseModel = ReadXmlBaseModel(xeClass, tmo);
    int iId = ReadXmlInt32(xeClass, "Id");
    Class cl = tmo.Classes.Find(tmo.Guid, strBaseModel, iId);
    cl.IsLoading = true;

    // read properties
    foreach (XmlElement xeProperty in xeClass["Properties"].ChildNodes.Cast<XmlElement>())
      ReadProperty(xeProperty, cl);

    // read attributes
    foreach (XmlElement xeAttribute in xeClass["Attributes"].ChildNodes.Cast<XmlElement>())
      ReadAttribute(xeAttribute, cl);

    // read semi-associations
    foreach (XmlElement xeSemiAssociation in xeClass["SemiAssociations"].ChildNodes.Cast<XmlElement>())
      ReadSemiAssociation(xeSemiAssociation, cl);

    cl.IsLoading = false;
  }

  /// <summary>
  /// Returns without loading in two cases, both retried on a later pass of the feature loop. Either
  /// the property is already owned, or its redefined original is not yet visible through
  /// AllProperties.
  /// </summary>
  private void ReadProperty(XmlElement xeProperty, Class cl) {
    m_strContextInProgress = xeProperty.Name;
    string strBaseModel = ReadXmlBaseModel(xeProperty, cl.OwnerModel);
    int iId = ReadXmlInt32(xeProperty, "Id");
    m_iIdInProgress = iId;

    // in the case of base types, it may occur that the property was already loaded via generalization links
    if (cl.OwnedProperties.Contains(TypeModelElement.MakeKey(strBaseModel, iId)))
      return;

    string strRedefinedOriginal = ReadXmlString(xeProperty, "RedefinedOriginal");
    Property pOriginal;
    if (strRedefinedOriginal == string.Empty) {
      pOriginal = null;
    }
    else {
      string strRedefinedOriginalResolved = ResolveRef(cl.OwnerModel, strRedefinedOriginal);
      if (cl.AllProperties.Contains(strRedefinedOriginalResolved)) {
        pOriginal = cl.AllProperties[strRedefinedOriginalResolved];
      }
      else {
        // referenced proprety has not been loaded; try again in a wider one
        return;
      }
    }
    MultilingualString mlstrName = ReadXmlStringML(xeProperty, "Name", cl.OwnerModel);
    // MinCard and MaxCard are required integers. A missing element reaches Int32.Parse as an empty
    // string and throws FormatException.
    int iMinCard = ReadXmlInt32(xeProperty, "MinCard");
    int iMaxCard = ReadXmlInt32(xeProperty, "MaxCard");
    // The optional flags default to false, matching the writer, which omits them when false.
    bool bIsSorted = ReadXmlBoolean(xeProperty, "IsSorted", false);
    bool bIsConstant = ReadXmlBoolean(xeProperty, "IsConstant", false);
    bool bIsTemporal = ReadXmlBoolean(xeProperty, "IsTemporal", false);
    bool bIsSubjective = ReadXmlBoolean(xeProperty, "IsSubjective", false);
    MultilingualString mlstrDefinition = ReadXmlStringML(xeProperty, "Definition", cl.OwnerModel);
    MultilingualString mlstrComments = ReadXmlStringML(xeProperty, "Comments", cl.OwnerModel);

    Property p = cl.LoadProperty(strBaseModel, iId, pOriginal, mlstrName, Cardinality.FromRange(iMinCard, iMaxCard), bIsSorted, mlstrDefinition);
    p.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    p.IsConstant = bIsConstant;
    p.IsTemporal = bIsTemporal;
    p.IsSubjective = bIsSubjective;
    p.CommentsML = mlstrComments;
    p.IsLoading = false;
  }

  /// <summary>
  /// Mirrors ReadProperty, adding the data type reference and the multilingual flag.
  /// </summary>
  private void ReadAttribute(XmlElement xeAttribute, Class cl) {
    m_strContextInProgress = xeAttribute.Name;
    string strBaseModel = ReadXmlBaseModel(xeAttribute, cl.OwnerModel);
    int iId = ReadXmlInt32(xeAttribute, "Id");
    m_iIdInProgress = iId;

    // in the case of base types, it may occur that the attribute was already loaded via generalization links
    if (cl.OwnedAttributes.Contains(TypeModelElement.MakeKey(strBaseModel, iId)))
      return;

    string strRedefinedOriginal = ReadXmlString(xeAttribute, "RedefinedOriginal");
    Attribute aOriginal;
    if (strRedefinedOriginal == string.Empty) {
      aOriginal = null;
    }
    else {
      string strRedefinedOriginalResolved = ResolveRef(cl.OwnerModel, strRedefinedOriginal);
      if (cl.AllAttributes.Contains(strRedefinedOriginalResolved)) {
        aOriginal = cl.AllAttributes[strRedefinedOriginalResolved];
      }
      else {
        // referenced proprety has not been loaded; try again in a wider one
        return;
      }
    }
    MultilingualString mlstrName = ReadXmlStringML(xeAttribute, "Name", cl.OwnerModel);
    int iMinCard = ReadXmlInt32(xeAttribute, "MinCard");
    int iMaxCard = ReadXmlInt32(xeAttribute, "MaxCard");
    bool bIsSorted = ReadXmlBoolean(xeAttribute, "IsSorted", false);
    string strType = ReadXmlString(xeAttribute, "Type");
    bool bIsConstant = ReadXmlBoolean(xeAttribute, "IsConstant", false);
    bool bIsTemporal = ReadXmlBoolean(xeAttribute, "IsTemporal", false);
    bool bIsSubjective = ReadXmlBoolean(xeAttribute, "IsSubjective", false);
    bool bIsMultilingual = ReadXmlBoolean(xeAttribute, "IsMultilingual", false);
    MultilingualString mlstrDefinition = ReadXmlStringML(xeAttribute, "Definition", cl.OwnerModel);
    MultilingualString mlstrComments = ReadXmlStringML(xeAttribute, "Comments", cl.OwnerModel);

    // The attribute's type is looked up in DataTypes after resolution. GetRef writes simple data
    // types by their Key rather than an id, and CreateSimpleDataTypes ran before any feature was
    // read.
    DataType daty = cl.OwnerModel.DataTypes[ResolveRef(cl.OwnerModel, strType)];

    Attribute a = cl.LoadAttribute(strBaseModel, iId, aOriginal, mlstrName, Cardinality.FromRange(iMinCard, iMaxCard), bIsSorted, daty, mlstrDefinition);
    a.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    a.IsConstant = bIsConstant;
    a.IsTemporal = bIsTemporal;
    a.IsSubjective = bIsSubjective;
    a.IsMultilingual = bIsMultilingual;
    a.CommentsML = mlstrComments;
    a.IsLoading = false;
  }

  /// <summary>
  /// Mirrors ReadProperty. The opposite class is resolved among all classes, which already exist
  /// when the feature loop runs.
  /// </summary>
  private void ReadSemiAssociation(XmlElement xeSemiAssociation, Class cl) {
    m_strContextInProgress = xeSemiAssociation.Name;
    string strBaseModel = ReadXmlBaseModel(xeSemiAssociation, cl.OwnerModel);
    int iId = ReadXmlInt32(xeSemiAssociation, "Id");
    m_iIdInProgress = iId;

    // in the case of base types, it may occur that the semi-association was already loaded via generalization links
    if (cl.OwnedSemiAssociations.Contains(TypeModelElement.MakeKey(strBaseModel, iId)))
      return;

    string strRedefinedOriginal = ReadXmlString(xeSemiAssociation, "RedefinedOriginal");
    SemiAssociation saOriginal;
    if (strRedefinedOriginal == string.Empty) {
      saOriginal = null;
    }
    else {
      string strRedefinedOriginalResolved = ResolveRef(cl.OwnerModel, strRedefinedOriginal);
      if (cl.AllSemiAssociations.Contains(strRedefinedOriginalResolved)) {
        saOriginal = cl.AllSemiAssociations[strRedefinedOriginalResolved];
      }
      else {
        // referenced proprety has not been loaded; try again in a wider one
        return;
      }
    }
    MultilingualString mlstrName = ReadXmlStringML(xeSemiAssociation, "Name", cl.OwnerModel);
    int iMinCard = ReadXmlInt32(xeSemiAssociation, "MinCard");
    int iMaxCard = ReadXmlInt32(xeSemiAssociation, "MaxCard");
    bool bIsSorted = ReadXmlBoolean(xeSemiAssociation, "IsSorted", false);
    MultilingualString mlstrRole = ReadXmlStringML(xeSemiAssociation, "Role", cl.OwnerModel);
    string strOpposite = ReadXmlString(xeSemiAssociation, "Opposite");
    bool bIsStrong = ReadXmlBoolean(xeSemiAssociation, "IsStrong", false);
    bool bIsWhole = ReadXmlBoolean(xeSemiAssociation, "IsWhole", false);
    bool bIsConstant = ReadXmlBoolean(xeSemiAssociation, "IsConstant", false);
    bool bIsTemporal = ReadXmlBoolean(xeSemiAssociation, "IsTemporal", false);
    bool bIsSubjective = ReadXmlBoolean(xeSemiAssociation, "IsSubjective", false);
    MultilingualString mlstrDefinition = ReadXmlStringML(xeSemiAssociation, "Definition", cl.OwnerModel);
    MultilingualString mlstrComments = ReadXmlStringML(xeSemiAssociation, "Comments", cl.OwnerModel);

    Class clOpposite = cl.OwnerModel.Classes[ResolveRef(cl.OwnerModel, strOpposite)];

    SemiAssociation saso = cl.LoadSemiAssociation(strBaseModel, iId, saOriginal, mlstrName, Cardinality.FromRange(iMinCard, iMaxCard), bIsSorted, mlstrRole, clOpposite, bIsStrong, bIsWhole, mlstrDefinition);
    saso.IsLoading = true;
    // do not pack too many things in the constructor call above, since even comments might raise exceptions
    saso.IsConstant = bIsConstant;
    saso.IsTemporal = bIsTemporal;
    saso.IsSubjective = bIsSubjective;
    saso.CommentsML = mlstrComments;
    saso.IsLoading = false;
  }

  /// <summary>
  /// Each generalization is created from its generalized class. Each specialized class is then
  /// attached with its IsDominant flag, which defaults to true because the writer omits the flag
  /// when it is true.
  /// </summary>
  private void ReadGeneralization(XmlElement xeGeneralization, TypeModel tmo) {
    m_strContextInProgress = xeGeneralization.Name;
    string strBaseModel = ReadXmlBaseModel(xeGeneralization, tmo);
    int iId = ReadXmlInt32(xeGeneralization, "Id");
    m_iIdInProgress = iId;
    string strGeneralizedClass = ReadXmlString(xeGeneralization, "GeneralizedClass");
    MultilingualString mlstrDiscriminant = ReadXmlStringML(xeGeneralization, "Discriminant", tmo);
    MultilingualString mlstrComments = ReadXmlStringML(xeGeneralization, "Comments", tmo);

    Generalization gen = tmo.Classes[ResolveRef(tmo, strGeneralizedClass)].LoadSpecialization(strBaseModel, iId, mlstrDiscriminant);
    gen.IsLoading = true;
    // do not pack too many things in the direct call above, since even comments might raise exceptions
    gen.CommentsML = mlstrComments;
    // now that we have a complete generalization, assign the specialized classes
    foreach (XmlElement xeSpecializedClass in xeGeneralization["SpecializedClasses"].ChildNodes.Cast<XmlElement>()) {
      string strSpecializedClass = ReadXmlString(xeSpecializedClass, "Ref");
      bool bIsDominant = ReadXmlBoolean(xeSpecializedClass, "IsDominant", true);
      Class cl = tmo.Classes[ResolveRef(tmo, strSpecializedClass)];
      cl.IsLoading = true;
      gen.LoadSpecializedClass(cl, bIsDominant);
      cl.IsLoading = false;
    }
    gen.IsLoading = false;
  }

  /// <summary>
  /// Both ends are found among the semi-associations owned by the named classes. An association
  /// must therefore name the class that owns each end.
  /// </summary>
  private void ReadAssociation(XmlElement xeAssociation, TypeModel tmo) {
    m_strContextInProgress = xeAssociation.Name;
    string strBaseModel = ReadXmlBaseModel(xeAssociation, tmo);
    int iId = ReadXmlInt32(xeAssociation, "Id");
    m_iIdInProgress = iId;
    string strPrimaryClass = ReadXmlString(xeAssociation, "PrimaryClass");
    string strPrimarySemiAssociation = ReadXmlString(xeAssociation, "PrimarySemiAssociation");
    string strSecondaryClass = ReadXmlString(xeAssociation, "SecondaryClass");
    string strSecondarySemiAssociation = ReadXmlString(xeAssociation, "SecondarySemiAssociation");
    MultilingualString mlstrComments = ReadXmlStringML(xeAssociation, "Comments", tmo);

    SemiAssociation saso1 = tmo.Classes[ResolveRef(tmo, strPrimaryClass)].OwnedSemiAssociations[ResolveRef(tmo, strPrimarySemiAssociation)];
    SemiAssociation saso2 = tmo.Classes[ResolveRef(tmo, strSecondaryClass)].OwnedSemiAssociations[ResolveRef(tmo, strSecondarySemiAssociation)];
    Association aso = tmo.LoadAssociation(strBaseModel, iId, saso1, saso2);
    aso.IsLoading = true;
    aso.CommentsML = mlstrComments;
    aso.IsLoading = false;
  }

  #endregion

  #region Write type model

  /// <summary>
  /// Writes sections in a fixed order that differs from the read order: tags and the seal manifest
  /// come early here but are read late. This works because the reader looks each section up by
  /// name. Base nests a full type model recursively and is always written, empty when there is no
  /// base.
  /// </summary>
  private void WriteTypeModel(TypeModel tmo, XmlWriter xw) {
    m_strContextInProgress = tmo.AsText;
    m_iIdInProgress = 0;

    xw.WriteStartElement("TypeModel");
    WriteXmlString(xw, "Guid", tmo.Guid);
    WriteXmlInt32(xw, "LastId", tmo.LastId);
    WriteXmlString(xw, "Version", tmo.Version.AsText);

    xw.WriteStartElement("Base");
    if (tmo.IsExtended)
      WriteTypeModel(tmo.BaseTypeModel, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Languages");
    foreach (Language lang in tmo.Languages)
      WriteLanguage(lang, xw);
    xw.WriteEndElement();
    WriteXmlString(xw, "DefaultLanguage", GetRef(tmo.DefaultLanguage));

    WriteXmlStringML(xw, "Name", tmo.NameML);
    WriteXmlStringML(xw, "Description", tmo.DescriptionML);

    // WriteXmlSealManifest emits nothing for a null manifest, so unsealed models have no
    // SealManifest element.
    WriteXmlSealManifest(xw, "SealManifest", tmo.SealManifest);

    WriteXmlString(xw, "TemporalAspect", GetRef(tmo.TemporalAspect));
    WriteXmlString(xw, "SubjectiveAspect", GetRef(tmo.SubjectiveAspect));

    xw.WriteStartElement("Tags");
    foreach (Tag ta in tmo.Tags)
      WriteTag(ta, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Packages");
    foreach (Package pkg in tmo.Packages)
      WritePackage(pkg, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("EnumTypes");
    foreach (EnumeratedType ety in tmo.EnumeratedTypes)
      WriteEnumeratedType(ety, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Classes");
    foreach (Class cl in tmo.Classes)
      WriteClass(cl, xw);
    xw.WriteEndElement();

    // Only classes with a non-null Specialization produce an element, so each generalization is
    // written once, from its generalized class.
    xw.WriteStartElement("Generalizations");
    foreach (Class cl in tmo.Classes)
      if (cl.Specialization != null)
        WriteGeneralization(cl.Specialization, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Associations");
    foreach (Association aso in tmo.Associations)
      WriteAssociation(aso, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  /// <summary>
  /// Each Write* method mirrors its Read* counterpart: the same element names, references through
  /// GetRef, and omission of default booleans and empty strings.
  /// </summary>
  private void WritePackage(Package pkg, XmlWriter xw) {
    m_strContextInProgress = pkg.AsText;
    m_iIdInProgress = pkg.Id;

    xw.WriteStartElement("Package");
    // BaseModel is written only for elements reused from a base model. When it is absent,
    // ReadXmlBaseModel substitutes the reading model's own Guid.
    WriteXmlBaseModel(xw, pkg);
    WriteXmlInt32(xw, "Id", pkg.Id);
    WriteXmlString(xw, "Owner", GetRef(pkg.Owner));
    WriteXmlStringML(xw, "Name", pkg.NameML);
    WriteXmlStringML(xw, "Description", pkg.DescriptionML);
    WriteXmlStringML(xw, "Comments", pkg.CommentsML);

    xw.WriteEndElement();
  }

  private void WriteEnumeratedType(EnumeratedType ety, XmlWriter xw) {
    m_strContextInProgress = ety.AsText;
    m_iIdInProgress = ety.Id;

    xw.WriteStartElement("EnumType");
    WriteXmlBaseModel(xw, ety);
    WriteXmlInt32(xw, "Id", ety.Id);
    WriteXmlString(xw, "Generalized", GetRef(ety.GeneralizedEnumeratedType));
    WriteXmlString(xw, "Package", GetRef(ety.Package));
    WriteXmlStringML(xw, "Name", ety.NameML);
    WriteXmlStringML(xw, "Definition", ety.DefinitionML);
    WriteXmlStringML(xw, "Comments", ety.CommentsML);

    xw.WriteStartElement("EnumItems");
    foreach (EnumeratedItem eit in ety.OwnedItems)
      WriteEnumeratedItem(eit, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteEnumeratedItem(EnumeratedItem eit, XmlWriter xw) {
    m_strContextInProgress = eit.AsText;
    m_iIdInProgress = eit.Id;

    xw.WriteStartElement("EnumItem");
    WriteXmlBaseModel(xw, eit);
    WriteXmlInt32(xw, "Id", eit.Id);
    WriteXmlString(xw, "SuperItem", GetRef(eit.SuperItem));
    WriteXmlStringML(xw, "Name", eit.NameML);
    WriteXmlStringML(xw, "Definition", eit.DefinitionML);
    WriteXmlStringML(xw, "Comments", eit.CommentsML);

    xw.WriteEndElement();
  }

  /// <summary>
  /// Class elements carry their features nested inside. ReadClass ignores them, and
  /// ReadClassFeatures reads them in its own passes.
  /// </summary>
  private void WriteClass(Class cl, XmlWriter xw) {
    m_strContextInProgress = cl.AsText;
    m_iIdInProgress = cl.Id;

    xw.WriteStartElement("Class");
    WriteXmlBaseModel(xw, cl);
    WriteXmlInt32(xw, "Id", cl.Id);
    WriteXmlString(xw, "Package", GetRef(cl.Package));
    WriteXmlStringML(xw, "Name", cl.NameML);
    // Uses the overload without a default, so IsAbstract is always written, as the strict reader
    // requires.
    WriteXmlBoolean(xw, "IsAbstract", cl.IsAbstract);
    WriteXmlStringML(xw, "Definition", cl.DefinitionML);
    WriteXmlStringML(xw, "Comments", cl.CommentsML);

    xw.WriteStartElement("Properties");
    foreach (Property prop in cl.OwnedProperties)
      WriteProperty(prop, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Attributes");
    foreach (Attribute att in cl.OwnedAttributes)
      WriteAttribute(att, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("SemiAssociations");
    foreach (SemiAssociation saso in cl.OwnedSemiAssociations)
      WriteSemiAssociation(saso, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteProperty(Property prop, XmlWriter xw) {
    m_strContextInProgress = prop.AsText;
    m_iIdInProgress = prop.Id;

    xw.WriteStartElement("Property");
    WriteXmlBaseModel(xw, prop);
    WriteXmlInt32(xw, "Id", prop.Id);
    // GetRef returns string.Empty for a property that redefines nothing, and WriteXmlString then
    // omits the element.
    WriteXmlString(xw, "RedefinedOriginal", GetRef(prop.RedefinedOriginal));
    WriteXmlStringML(xw, "Name", prop.NameML);
    WriteXmlInt32(xw, "MinCard", prop.Cardinality.Minimum);
    WriteXmlInt32(xw, "MaxCard", prop.Cardinality.Maximum);
    WriteXmlBoolean(xw, "IsSorted", prop.IsSorted, false);
    WriteXmlBoolean(xw, "IsConstant", prop.IsConstant, false);
    WriteXmlBoolean(xw, "IsTemporal", prop.IsTemporal, false);
    WriteXmlBoolean(xw, "IsSubjective", prop.IsSubjective, false);
    WriteXmlStringML(xw, "Definition", prop.DefinitionML);
    WriteXmlStringML(xw, "Comments", prop.CommentsML);

    xw.WriteEndElement();
  }

  private void WriteAttribute(Attribute att, XmlWriter xw) {
    m_strContextInProgress = att.AsText;
    m_iIdInProgress = att.Id;

    xw.WriteStartElement("Attribute");
    WriteXmlBaseModel(xw, att);
    WriteXmlInt32(xw, "Id", att.Id);
    WriteXmlString(xw, "RedefinedOriginal", GetRef(att.RedefinedOriginal));
    WriteXmlStringML(xw, "Name", att.NameML);
    WriteXmlInt32(xw, "MinCard", att.Cardinality.Minimum);
    WriteXmlInt32(xw, "MaxCard", att.Cardinality.Maximum);
    WriteXmlBoolean(xw, "IsSorted", att.IsSorted, false);
    WriteXmlString(xw, "Type", GetRef(att.Type));
    WriteXmlBoolean(xw, "IsConstant", att.IsConstant, false);
    WriteXmlBoolean(xw, "IsTemporal", att.IsTemporal, false);
    WriteXmlBoolean(xw, "IsSubjective", att.IsSubjective, false);
    WriteXmlBoolean(xw, "IsMultilingual", att.IsMultilingual, false);
    WriteXmlStringML(xw, "Definition", att.DefinitionML);
    WriteXmlStringML(xw, "Comments", att.CommentsML);

    xw.WriteEndElement();
  }

  private void WriteSemiAssociation(SemiAssociation saso, XmlWriter xw) {
    m_strContextInProgress = saso.AsText;
    m_iIdInProgress = saso.Id;

    xw.WriteStartElement("SemiAssociation");
    WriteXmlBaseModel(xw, saso);
    WriteXmlInt32(xw, "Id", saso.Id);
    WriteXmlString(xw, "RedefinedOriginal", GetRef(saso.RedefinedOriginal));
    WriteXmlStringML(xw, "Name", saso.NameML);
    WriteXmlInt32(xw, "MinCard", saso.Cardinality.Minimum);
    WriteXmlInt32(xw, "MaxCard", saso.Cardinality.Maximum);
    WriteXmlBoolean(xw, "IsSorted", saso.IsSorted, false);
    WriteXmlStringML(xw, "Role", saso.RoleML);
    WriteXmlString(xw, "Opposite", GetRef(saso.OppositeClass));
    WriteXmlBoolean(xw, "IsStrong", saso.IsStrong, false);
    WriteXmlBoolean(xw, "IsWhole", saso.IsWhole, false);
    WriteXmlBoolean(xw, "IsConstant", saso.IsConstant, false);
    WriteXmlBoolean(xw, "IsTemporal", saso.IsTemporal, false);
    WriteXmlBoolean(xw, "IsSubjective", saso.IsSubjective, false);
    WriteXmlStringML(xw, "Definition", saso.DefinitionML);
    WriteXmlStringML(xw, "Comments", saso.CommentsML);

    xw.WriteEndElement();
  }

  private void WriteGeneralization(Generalization gen, XmlWriter xw) {
    m_strContextInProgress = gen.AsText;
    m_iIdInProgress = gen.Id;

    xw.WriteStartElement("Generalization");
    WriteXmlBaseModel(xw, gen);
    WriteXmlInt32(xw, "Id", gen.Id);
    WriteXmlString(xw, "GeneralizedClass", GetRef(gen.GeneralizedClass));
    WriteXmlStringML(xw, "Discriminant", gen.DiscriminantML);
    WriteXmlStringML(xw, "Comments", gen.CommentsML);

    xw.WriteStartElement("SpecializedClasses");
    foreach (Class cl in gen.SpecializedClasses) {
      xw.WriteStartElement("SpecializedClass");
      WriteXmlString(xw, "Ref", GetRef(cl));
      // True when the specialized class's dominant generalization is this one. It is omitted in
      // that case and read back with true as the default.
      WriteXmlBoolean(xw, "IsDominant", cl.DominantGeneralization == gen, true);
      xw.WriteEndElement();
    }
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteAssociation(Association aso, XmlWriter xw) {
    m_strContextInProgress = aso.AsText;
    m_iIdInProgress = aso.Id;

    xw.WriteStartElement("Association");
    WriteXmlBaseModel(xw, aso);
    WriteXmlInt32(xw, "Id", aso.Id);
    // The owning class of each end is written separately from the end itself, because
    // ReadAssociation needs the class to reach its OwnedSemiAssociations.
    WriteXmlString(xw, "PrimaryClass", GetRef(aso.Primary.Owner));
    WriteXmlString(xw, "PrimarySemiAssociation", GetRef(aso.Primary));
    WriteXmlString(xw, "SecondaryClass", GetRef(aso.Secondary.Owner));
    WriteXmlString(xw, "SecondarySemiAssociation", GetRef(aso.Secondary));
    WriteXmlStringML(xw, "Comments", aso.CommentsML);

    xw.WriteEndElement();
  }

  #endregion

  #region Read instance model

  /// <summary>
  /// Reads an instance model whose conformance type model is embedded in full inside ConformsTo.
  /// That type model is loaded first through ReadTypeModel, including its own base chain and seal
  /// check. Objects are then read in three passes over the same Objects element, so any object may
  /// reference any other regardless of file order.
  /// </summary>
  private InstanceModel ReadInstanceModel(XmlElement xeModel) {
    m_strContextInProgress = xeModel.Name;
    m_iIdInProgress = 0;

    Logger.LogMessage("Reading instance model data...");
    // get basic model data
    string strGuid = ReadXmlString(xeModel, "Guid");
    int iLastId = ReadXmlInt32(xeModel, "LastId");
    VersionInfo vi = ReadXmlVersionInfo(xeModel, "Version");

    // load the conformance type model
    Logger.LogMessage("Reading conformance type model...");
    // ConformsTo must hold the type model as its first child node. WriteInstanceModel always
    // writes one there.
    XmlElement xeTypeModel = (XmlElement)xeModel["ConformsTo"].FirstChild;
    TypeModel tmo = ReadTypeModel(xeTypeModel);
    m_strContextInProgress = xeModel.Name;
    m_iIdInProgress = 0;

    // create an instance model with that data
    Logger.LogMessage("Constructing instance model...");
    InstanceModel imo = ModelManager.LoadInstanceModel(tmo, strGuid, iLastId, vi);

    // read language section
    Logger.LogMessage("Reading languages...");
    XmlElement xeLanguages = xeModel["Languages"];
    // start loading the language definitions but do not flourish with ML strings yet
    foreach (XmlElement xeLanguage in xeLanguages.ChildNodes.Cast<XmlElement>())
      StartReadLanguage(xeLanguage, imo);
    // establish the default language but do not flourish with ML strings yet
    string strDefaultLanguageId = ReadXmlString(xeModel, "DefaultLanguage");
    imo.DefaultLanguage = imo.Languages[ResolveRef(imo, strDefaultLanguageId)];
    // now finish loading the language definitions (since we now have a default language)
    foreach (XmlElement xeLanguage in xeLanguages.ChildNodes.Cast<XmlElement>())
      FinishReadLanguage(xeLanguage, imo);

    // read instance model ML strings now, because languages must be loaded before that
    MultilingualString mlstrName = ReadXmlStringML(xeModel, "Name", imo);
    MultilingualString mlstrDescription = ReadXmlStringML(xeModel, "Description", imo);
    // we must create all the language strings first because, later, we'll rely on ML string broadcast
    imo.CreateEmptyMultilingualStrings();
    // now assign to properties
    imo.NameML = mlstrName;
    imo.DescriptionML = mlstrDescription;

    // obtain XML for objects
    Logger.LogMessage("Reading objects...");
    XmlElement xeObjects = xeModel["Objects"];
    // read objects (directly, we don't depend on physical containment for shaping the model, thus on object order load)
    foreach (XmlElement xeObject in xeObjects.ChildNodes.Cast<XmlElement>())
      ReadObject(xeObject, imo);
    // read object existential qualifiers
    Logger.LogMessage("Reading object existential qualifiers...");
    // Qualifiers point at other objects, so this pass needs every object from the first pass to
    // exist.
    foreach (XmlElement xeObject in xeObjects.ChildNodes.Cast<XmlElement>())
      ReadObjectExistentialQualifiers(xeObject, imo);
    // read object value and reference sets
    Logger.LogMessage("Reading facet sets...");
    // Facet sets are read last among the object passes, because values, references and their phase
    // and perspective qualifiers can reference any object.
    foreach (XmlElement xeObject in xeObjects.ChildNodes.Cast<XmlElement>())
      ReadObjectFacetSets(xeObject, imo);

    // read links
    Logger.LogMessage("Reading links...");
    // Links refer to references through object and reference ids, so they need the facet-set pass
    // to have finished.
    foreach (XmlElement xeLink in xeModel["Links"].ChildNodes.Cast<XmlElement>())
      ReadLink(xeLink, imo);

    // read tags
    Logger.LogMessage("Reading tags...");
    foreach (XmlElement xeTag in xeModel["Tags"].ChildNodes.Cast<XmlElement>())
      ReadTag(xeTag, imo);

    // if model is sealed, verify seal manifest and set it
    SealManifest sm = ReadXmlSealManifest(xeModel, "SealManifest");
    if (sm != null) {
      Logger.LogMessage("The instance model is sealded; verifying...");
      sm.Model = imo;
      if (!sm.Verify()) {
        Logger.LogMessage("Seal manifest verification failed.");
        throw new ModelPersistenceException("The read seal manifest does not verify for the model.");
      }
      imo.SealManifest = sm;
    }

    return imo;
  }

  /// <summary>
  /// Creates only the object with its type and identifier. The class is resolved in the conformance
  /// type model, so Type is qualified with the type model's Guid, not the instance model's.
  /// </summary>
  private void ReadObject(XmlElement xeObject, InstanceModel imo) {
    m_strContextInProgress = xeObject.Name;
    int iId = ReadXmlInt32(xeObject, "Id");
    m_iIdInProgress = iId;
    string strType = ReadXmlString(xeObject, "Type");
    string strIdentifier = ReadXmlString(xeObject, "Identifier");
    // Certainty is optional; a missing element gives null.
    DegreeOfCertainty? docArchetypeCertainty = ReadXmlEnum<DegreeOfCertainty>(xeObject, "Certainty");
    MultilingualString mlstrComments = ReadXmlStringML(xeObject, "Comments", imo);

    Class clType = imo.TypeModel.Classes[ResolveRef(imo.TypeModel, strType)];

    Object ob = imo.LoadObject(iId, clType, strIdentifier);
    ob.IsLoading = true;
    ob.Certainty = docArchetypeCertainty;
    ob.CommentsML = mlstrComments;
    ob.IsLoading = false;
  }

  /// <summary>
  /// Finds the object created in the first pass by the instance model's Guid and the id. Empty
  /// qualifier text leaves that qualifier unset.
  /// </summary>
  private void ReadObjectExistentialQualifiers(XmlElement xeObject, InstanceModel imo) {
    m_strContextInProgress = xeObject.Name;
    int iId = ReadXmlInt32(xeObject, "Id");
    m_iIdInProgress = iId;

    Object ob = imo.Objects.Find(imo.Guid, iId);

    string strSubjectiveExistentialQualifier = ReadXmlString(xeObject, "SubjectiveExistentialQualifier");
    if (strSubjectiveExistentialQualifier != string.Empty) {
      ob.SubjectiveExistentialQualifier = imo.Objects[ResolveRef(imo, strSubjectiveExistentialQualifier)];
    }

    string strTemporalExistentialQualifier = ReadXmlString(xeObject, "TemporalExistentialQualifier");
    if (strTemporalExistentialQualifier != string.Empty) {
      ob.TemporalExistentialQualifier = imo.Objects[ResolveRef(imo, strTemporalExistentialQualifier)];
    }
  }

  /// <summary>
  /// ValueSets and ReferenceSets must both be present; the writer always emits them, possibly
  /// empty. A missing one makes the indexer return null, and its loop throws.
  /// </summary>
  private void ReadObjectFacetSets(XmlElement xeObject, InstanceModel imo) {
    m_strContextInProgress = xeObject.Name;
    int iId = ReadXmlInt32(xeObject, "Id");
    m_iIdInProgress = iId;

    Object ob = imo.Objects.Find(imo.Guid, iId);
    ob.IsLoading = true;

    // read value sets
    foreach (XmlElement xeValueSet in xeObject["ValueSets"].ChildNodes.Cast<XmlElement>())
      ReadValueSet(xeValueSet, ob);

    // read reference sets
    foreach (XmlElement xeReferenceSet in xeObject["ReferenceSets"].ChildNodes.Cast<XmlElement>())
      ReadReferenceSet(xeReferenceSet, ob);

    ob.IsLoading = false;
  }

  /// <summary>
  /// The Type reference names an attribute of the type model, so it is resolved with the type
  /// model's Guid and looked up among the object's class attributes. Phase and perspective are
  /// objects of the instance model.
  /// </summary>
  private void ReadValueSet(XmlElement xeValueSet, Object ob) {
    m_strContextInProgress = xeValueSet.Name;
    int iId = ReadXmlInt32(xeValueSet, "Id");
    m_iIdInProgress = iId;
    string strType = ReadXmlString(xeValueSet, "Type");
    string strPhase = ReadXmlString(xeValueSet, "PhaseQualifier");
    string strPerspective = ReadXmlString(xeValueSet, "PerspectiveQualifier");
    MultilingualString mlstrComments = ReadXmlStringML(xeValueSet, "Comments", ob.OwnerModel);

    Attribute at = ob.Type.AllAttributes[ResolveRef(ob.OwnerModel.TypeModel, strType)];
    Object obPhase = (strPhase == string.Empty) ? null : ob.OwnerModel.Objects[ResolveRef(ob.OwnerModel, strPhase)];
    Object obPerspective = (strPerspective == string.Empty) ? null : ob.OwnerModel.Objects[ResolveRef(ob.OwnerModel, strPerspective)];

    ValueSet vaset = ob.LoadValueSet(iId, at, obPhase, obPerspective);
    vaset.IsLoading = true;
    vaset.CommentsML = mlstrComments;
    // read individual values from this value set
    foreach (XmlElement xeValue in xeValueSet["Values"].ChildNodes.Cast<XmlElement>())
      ReadValue(xeValue, vaset);
    vaset.IsLoading = false;
  }

  /// <summary>
  /// The content format is chosen from the attribute. Multilingual attributes store one child per
  /// language under Content; all others store a single encoded string.
  /// </summary>
  private void ReadValue(XmlElement xeValue, ValueSet vaset) {
    m_strContextInProgress = xeValue.Name;
    int iId = ReadXmlInt32(xeValue, "Id");
    m_iIdInProgress = iId;
    object oContent;
    if (vaset.Type.IsMultilingual)
      oContent = ReadMultilingualContent(xeValue, vaset);
    else
      oContent = ReadSimpleContent(xeValue, vaset);
    DegreeOfCertainty? docCertainty = ReadXmlEnum<DegreeOfCertainty>(xeValue, "Certainty");
    MultilingualString mlstrComments = ReadXmlStringML(xeValue, "Comments", vaset.OwnerModel);

    Value val = vaset.LoadValue(iId, oContent);
    val.IsLoading = true;
    val.Certainty = docCertainty;
    val.CommentsML = mlstrComments;
    val.IsLoading = false;
  }

  /// <summary>
  /// Decodes using the attribute's data type, vaset.Type.Type. A missing Content element gives
  /// string.Empty and so a null value. An empty one gives null, which the Text type decodes to an
  /// empty string.
  /// </summary>
  private static object ReadSimpleContent(XmlElement xeValue, ValueSet vaset) {
    return DecodeData(ReadXmlString(xeValue, "Content"), vaset.Type.Type);
  }

  /// <summary>
  /// A missing Content element yields null content. A present one yields an ML string with values
  /// only for languages whose child element exists. The cast assumes the data type decodes to a
  /// string.
  /// </summary>
  private static object ReadMultilingualContent(XmlElement xeValue, ValueSet vaset) {
    MultilingualString mlstrContent = null;
    XmlElement xeContent = xeValue["Content"];
    if (xeContent != null) {
      mlstrContent = MultilingualString.FromEmpty(vaset.OwnerModel);
      foreach (Language lang in vaset.OwnerModel.Languages) {
        string strVal = (string)DecodeData(ReadXmlString(xeContent, lang.Name), vaset.Type.Type);
        if (strVal != null) {
          mlstrContent[lang].Value = strVal;
        }
      }
    }

    return mlstrContent;
  }

  /// <summary>
  /// Mirrors ReadValueSet. The semi-association is resolved against the type model, and the
  /// qualifiers against the instance model.
  /// </summary>
  private void ReadReferenceSet(XmlElement xeReferenceSet, Object ob) {
    m_strContextInProgress = xeReferenceSet.Name;
    int iId = ReadXmlInt32(xeReferenceSet, "Id");
    m_iIdInProgress = iId;
    string strType = ReadXmlString(xeReferenceSet, "Type");
    string strPhase = ReadXmlString(xeReferenceSet, "PhaseQualifier");
    string strPerspective = ReadXmlString(xeReferenceSet, "PerspectiveQualifier");
    MultilingualString mlstrComments = ReadXmlStringML(xeReferenceSet, "Comments", ob.OwnerModel);

    SemiAssociation saso = ob.Type.AllSemiAssociations[ResolveRef(ob.OwnerModel.TypeModel, strType)];
    Object obPhase = (strPhase == string.Empty) ? null : ob.OwnerModel.Objects[ResolveRef(ob.OwnerModel, strPhase)];
    Object obPerspective = (strPerspective == string.Empty) ? null : ob.OwnerModel.Objects[ResolveRef(ob.OwnerModel, strPerspective)];

    ReferenceSet rfset = ob.LoadReferenceSet(iId, saso, obPhase, obPerspective);
    rfset.IsLoading = true;
    rfset.CommentsML = mlstrComments;
    // read individual references from this reference set
    foreach (XmlElement xeReference in xeReferenceSet["References"].ChildNodes.Cast<XmlElement>())
      ReadReference(xeReference, rfset);
    rfset.IsLoading = false;
  }

  /// <summary>
  /// An empty Opposite, written when the reference has no opposite id, leaves the opposite object
  /// null.
  /// </summary>
  private void ReadReference(XmlElement xeReference, ReferenceSet rfset) {
    m_strContextInProgress = xeReference.Name;
    int iId = ReadXmlInt32(xeReference, "Id");
    m_iIdInProgress = iId;
    string strOpposite = ReadXmlString(xeReference, "Opposite");
    DegreeOfCertainty? docCertainty = ReadXmlEnum<DegreeOfCertainty>(xeReference, "Certainty");
    MultilingualString mlstrComments = ReadXmlStringML(xeReference, "Comments", rfset.OwnerModel);

    Object obOpposite = (strOpposite == string.Empty) ? null : rfset.OwnerModel.Objects[ResolveRef(rfset.OwnerModel, strOpposite)];

    Reference rf = rfset.LoadReference(iId, obOpposite);
    rf.IsLoading = true;
    rf.Certainty = docCertainty;
    rf.CommentsML = mlstrComments;
    rf.IsLoading = false;
  }

  /// <summary>
  /// Either end may be absent: an empty object reference leaves that end null. When an end is
  /// present, its reference is found in that object's References by a key qualified with the
  /// instance model's Guid.
  /// </summary>
  private void ReadLink(XmlElement xeLink, InstanceModel imo) {
    m_strContextInProgress = xeLink.Name;
    int iId = ReadXmlInt32(xeLink, "Id");
    m_iIdInProgress = iId;
    string strType = ReadXmlString(xeLink, "Type");
    string strPrimaryObject = ReadXmlString(xeLink, "PrimaryObject");
    string strPrimaryReference = ReadXmlString(xeLink, "PrimaryReference");
    string strSecondaryObject = ReadXmlString(xeLink, "SecondaryObject");
    string strSecondaryReference = ReadXmlString(xeLink, "SecondaryReference");
    MultilingualString mlstrComments = ReadXmlStringML(xeLink, "Comments", imo);

    Association aso = imo.TypeModel.Associations[ResolveRef(imo.TypeModel, strType)];
    Reference rf1 = (strPrimaryObject == string.Empty) ? null : imo.Objects[ResolveRef(imo, strPrimaryObject)].References[ResolveRef(imo, strPrimaryReference)];
    Reference rf2 = (strSecondaryObject == string.Empty) ? null : imo.Objects[ResolveRef(imo, strSecondaryObject)].References[ResolveRef(imo, strSecondaryReference)];

    Link lk = imo.LoadLink(iId, aso, rf1, rf2);
    lk.IsLoading = true;
    lk.CommentsML = mlstrComments;
    lk.IsLoading = false;
  }

  #endregion

  #region Write instance model

  /// <summary>
  /// Embeds the complete conformance type model, with its base chain, inside ConformsTo, so an
  /// instance file holds everything needed to read it. Tags are written before objects here but
  /// read after links.
  /// </summary>
  private void WriteInstanceModel(InstanceModel imo, XmlWriter xw) {
    m_strContextInProgress = imo.AsText;
    m_iIdInProgress = 0;

    xw.WriteStartElement("InstanceModel");
    WriteXmlString(xw, "Guid", imo.Guid);
    WriteXmlInt32(xw, "LastId", imo.LastId);
    WriteXmlString(xw, "Version", imo.Version.AsText);

    xw.WriteStartElement("ConformsTo");
    WriteTypeModel(imo.TypeModel, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Languages");
    foreach (Language lang in imo.Languages)
      WriteLanguage(lang, xw);
    xw.WriteEndElement();
    WriteXmlString(xw, "DefaultLanguage", GetRef(imo.DefaultLanguage));

    WriteXmlStringML(xw, "Name", imo.NameML);
    WriteXmlStringML(xw, "Description", imo.DescriptionML);

    WriteXmlSealManifest(xw, "SealManifest", imo.SealManifest);

    xw.WriteStartElement("Tags");
    foreach (Tag ta in imo.Tags)
      WriteTag(ta, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Objects");
    foreach (Object ob in imo.Objects)
      WriteObject(ob, xw);
    xw.WriteEndElement();

    xw.WriteStartElement("Links");
    foreach (Link lk in imo.Links)
      WriteLink(lk, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  /// <summary>
  /// Existential qualifiers and the nested value and reference sets are written with the object,
  /// but each is read in a later pass.
  /// </summary>
  private void WriteObject(Object ob, XmlWriter xw) {
    m_strContextInProgress = ob.AsText;
    m_iIdInProgress = ob.Id;

    xw.WriteStartElement("Object");
    WriteXmlInt32(xw, "Id", ob.Id);
    WriteXmlString(xw, "Type", GetRef(ob.Type));
    WriteXmlString(xw, "Identifier", ob.Identifier);
    // The nullable Certainty is boxed to Enum for WriteXmlEnum, which writes nothing when it is
    // null.
    WriteXmlEnum(xw, "Certainty", ob.Certainty);
    WriteXmlStringML(xw, "Comments", ob.CommentsML);
    WriteXmlString(xw, "SubjectiveExistentialQualifier", GetRef(ob.SubjectiveExistentialQualifier));
    WriteXmlString(xw, "TemporalExistentialQualifier", GetRef(ob.TemporalExistentialQualifier));

    xw.WriteStartElement("ValueSets");
    foreach (ValueSet vaset in ob.ValueSets)
      WriteValueSet(vaset, xw);
    xw.WriteEndElement();
    xw.WriteStartElement("ReferenceSets");
    foreach (ReferenceSet rfset in ob.ReferenceSets)
      WriteReferenceSet(rfset, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteValueSet(ValueSet vaset, XmlWriter xw) {
    m_strContextInProgress = vaset.AsText;
    m_iIdInProgress = vaset.Id;

    xw.WriteStartElement("ValueSet");
    WriteXmlInt32(xw, "Id", vaset.Id);
    WriteXmlString(xw, "Type", GetRef(vaset.Type));
    WriteXmlString(xw, "PhaseQualifier", GetRef(vaset.PhaseQualifier));
    WriteXmlString(xw, "PerspectiveQualifier", GetRef(vaset.PerspectiveQualifier));
    WriteXmlStringML(xw, "Comments", vaset.CommentsML);
    xw.WriteStartElement("Values");
    foreach (Value val in vaset.Values)
      WriteValue(val, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteValue(Value va, XmlWriter xw) {
    m_strContextInProgress = va.AsText;
    m_iIdInProgress = va.Id;

    xw.WriteStartElement("Value");
    WriteXmlInt32(xw, "Id", va.Id);
    // Must take the same branch as ReadValue, which decides from the same attribute's
    // IsMultilingual.
    if (va.Owner.Type.IsMultilingual)
      WriteMultilingualContent(va, xw);
    else
      WriteSimpleContent(va, xw);
    WriteXmlEnum(xw, "Certainty", va.Certainty);
    WriteXmlStringML(xw, "Comments", va.CommentsML);

    xw.WriteEndElement();
  }

  private static void WriteSimpleContent(Value va, XmlWriter xw) {
    WriteXmlString(xw, "Content", EncodeData(va.Content, va.Owner.Type.Type));
  }

  /// <summary>
  /// Content that is not an ML string, including null, writes no Content element, which
  /// ReadMultilingualContent reads back as null. Each language's value goes through EncodeData. A
  /// null value is omitted, while empty text becomes an empty element.
  /// </summary>
  private static void WriteMultilingualContent(Value va, XmlWriter xw) {
    MultilingualString mlstrContent = va.Content as MultilingualString;
    if (mlstrContent != null) {
      xw.WriteStartElement("Content");
      foreach (Language lang in va.OwnerModel.Languages)
        WriteXmlString(xw, lang.Name, EncodeData(mlstrContent[lang].Value, va.Owner.Type.Type));
      xw.WriteEndElement();
    }
  }

  private void WriteReferenceSet(ReferenceSet rfset, XmlWriter xw) {
    m_strContextInProgress = rfset.AsText;
    m_iIdInProgress = rfset.Id;

    xw.WriteStartElement("ReferenceSet");
    WriteXmlInt32(xw, "Id", rfset.Id);
    // The set's Type is mapped to the semi-association that its owner's class uses for it, because
    // the reader resolves Type in ob.Type.AllSemiAssociations.
    SemiAssociation saso = rfset.Owner.Type.GetSemiAssociationFor(rfset.Type);
    WriteXmlString(xw, "Type", GetRef(saso));
    WriteXmlString(xw, "PhaseQualifier", GetRef(rfset.PhaseQualifier));
    WriteXmlString(xw, "PerspectiveQualifier", GetRef(rfset.PerspectiveQualifier));
    WriteXmlStringML(xw, "Comments", rfset.CommentsML);
    xw.WriteStartElement("References");
    foreach (Reference rf in rfset.References)
      WriteReference(rf, xw);
    xw.WriteEndElement();

    xw.WriteEndElement();
  }

  private void WriteReference(Reference rf, XmlWriter xw) {
    m_strContextInProgress = rf.AsText;
    m_iIdInProgress = rf.Id;

    xw.WriteStartElement("Reference");
    WriteXmlInt32(xw, "Id", rf.Id);
    // OppositeId goes through the int? overload of GetRef, so a reference without an opposite
    // writes nothing.
    WriteXmlString(xw, "Opposite", GetRef(rf.OppositeId));
    WriteXmlEnum(xw, "Certainty", rf.Certainty);
    WriteXmlStringML(xw, "Comments", rf.CommentsML);

    xw.WriteEndElement();
  }

  private void WriteLink(Link lk, XmlWriter xw) {
    m_strContextInProgress = lk.AsText;
    m_iIdInProgress = lk.Id;

    xw.WriteStartElement("Link");
    WriteXmlInt32(xw, "Id", lk.Id);
    WriteXmlString(xw, "Type", GetRef(lk.Type));
    // Primary?.Owner.Owner walks from reference to reference set to object. A missing end gives
    // null, which GetRef turns into an omitted element.
    WriteXmlString(xw, "PrimaryObject", GetRef(lk.Primary?.Owner.Owner));
    WriteXmlString(xw, "PrimaryReference", GetRef(lk.Primary));
    WriteXmlString(xw, "SecondaryObject", GetRef(lk.Secondary?.Owner.Owner));
    WriteXmlString(xw, "SecondaryReference", GetRef(lk.Secondary));
    WriteXmlStringML(xw, "Comments", lk.CommentsML);

    xw.WriteEndElement();
  }

  #endregion

  #region XML parsing helpers

  /// <summary>
  /// Distinguishes three states that callers rely on. A missing child element (or a null context)
  /// returns string.Empty; a present but empty element returns null; otherwise the inner text is
  /// returned. Callers test for string.Empty to mean absent, and the writer produces empty elements
  /// only for null values. With a null tag, the context element's own text is read, as ReadTag does
  /// for its Element children.
  /// </summary>
  private static string ReadXmlString(XmlElement xeContext, string strTag) {
    if (strTag == null) {
      // the direct content of the element (not a subelement with given tag)
      if (xeContext == null)
        return string.Empty;
      else if (xeContext.InnerText == string.Empty)
        return null;
      else
        return xeContext.InnerText;
    }
    else {
      // a child element with the given tag of the element
      if (xeContext[strTag] == null)
        return string.Empty;
      else if (xeContext[strTag].InnerText == string.Empty)
        return null;
      else
        return xeContext[strTag].InnerText;
    }
  }

  /// <summary>
  /// Builds an ML string with an entry for each language of mo, taken from a child element named
  /// after that language. Missing language children give string.Empty values, and empty ones give
  /// null. A missing ML element leaves the string as FromEmpty created it.
  /// </summary>
  private static MultilingualString ReadXmlStringML(XmlElement xeContext, string strTag, Model mo) {
    XmlElement xeMLString = string.IsNullOrEmpty(strTag) ? xeContext : xeContext[strTag];
    MultilingualString mlstrContents = MultilingualString.FromEmpty(mo);
    if (xeMLString != null) {
      foreach (Language langSupported in mo.Languages)
        mlstrContents[langSupported].Value = ReadXmlString(xeMLString, langSupported.Name);
    }

    return mlstrContents;
  }

  /// <summary>
  /// Strict form. Boolean.Parse accepts True and False in any case, as bool.ToString writes them.
  /// It throws on an empty string (missing element) and on null (empty element).
  /// </summary>
  private static bool ReadXmlBoolean(XmlElement xeContext, string strTag) {
    return Boolean.Parse(ReadXmlString(xeContext, strTag));
  }

  /// <summary>
  /// Only a missing element falls back to the default. An empty element passes null to
  /// Boolean.Parse, which throws.
  /// </summary>
  private static bool ReadXmlBoolean(XmlElement xeContext, string strTag, bool bDefaultValue) {
    string strValue = ReadXmlString(xeContext, strTag);
    return (strValue == string.Empty) ? bDefaultValue : Boolean.Parse(strValue);
  }

  /// <summary>
  /// Accepts invariant digits only. A missing element throws FormatException and an empty element
  /// ArgumentNullException; the load methods wrap both.
  /// </summary>
  private static int ReadXmlInt32(XmlElement xeContext, string strTag) {
    return Int32.Parse(ReadXmlString(xeContext, strTag), NumberFormatInfo.InvariantInfo);
  }

  private static long ReadXmlInt64(XmlElement xeContext, string strTag) {
    return Int64.Parse(ReadXmlString(xeContext, strTag), NumberFormatInfo.InvariantInfo);
  }

  /// <summary>
  /// Enum.Parse accepts the numeric text that WriteXmlEnum writes, so "2" reads back as the member
  /// whose value is 2. A missing element gives null.
  /// </summary>
  private static T? ReadXmlEnum<T>(XmlElement xeContext, string strTag) where T : struct {
    string str = ReadXmlString(xeContext, strTag);
    return (str == string.Empty) ? default(T?) : (T?)Enum.Parse(typeof(T), str);
  }

  /// <summary>
  /// Parses with the invariant culture. Text carrying a UTC marker or an offset is converted to
  /// local time, which is why ReadXmlSealManifest calls ToUniversalTime.
  /// </summary>
  private static DateTime ReadXmlDateTime(XmlElement xeContext, string strTag) {
    return DateTime.Parse(ReadXmlString(xeContext, strTag), DateTimeFormatInfo.InvariantInfo);
  }

  private static VersionInfo ReadXmlVersionInfo(XmlElement xeContext, string strTag) {
    string strVersionInfo = ReadXmlString(xeContext, strTag);
    return new VersionInfo(strVersionInfo); // handles garbage and empty string appropriately
  }

  /// <summary>
  /// An absent BaseModel means the element is native to tmo, so tmo's Guid is returned. The writer
  /// emits BaseModel only for reused elements.
  /// </summary>
  private static string ReadXmlBaseModel(XmlElement xeContext, TypeModel tmo) {
    string strBaseModel = ReadXmlString(xeContext, "BaseModel");
    return (strBaseModel == string.Empty) ? tmo.Guid : strBaseModel;
  }

  private static SealManifest ReadXmlSealManifest(XmlElement xeContext, string strTag) {
    if (xeContext[strTag] == null)
      return null;

    // The manifest revision is a required attribute, while Timestamp and Hash are child elements.
    int iManifestRevision = Int32.Parse(xeContext[strTag].GetAttribute("Revision"), NumberFormatInfo.InvariantInfo);
    // WriteXmlDateTime stores the timestamp in round-trip "O" form. Parsing may shift it to local
    // time, and ToUniversalTime brings it back to UTC.
    DateTime dtTimestamp = ReadXmlDateTime(xeContext[strTag], "Timestamp").ToUniversalTime();
    long lIntegrityHash = ReadXmlInt64(xeContext[strTag], "Hash");

    return new SealManifest(iManifestRevision, dtTimestamp, lIntegrityHash);
  }

  /// <summary>
  /// Omits only string.Empty. A null value still writes an empty element, which is how empty text
  /// stays distinct from a missing value.
  /// </summary>
  private static void WriteXmlString(XmlWriter xw, string strTag, string strValue) {
    if (strValue != string.Empty)
      xw.WriteElementString(strTag, strValue);
  }

  /// <summary>
  /// Empty ML strings are omitted entirely. Otherwise each language becomes a child element named
  /// after it, so language names must be usable as XML element names.
  /// </summary>
  private static void WriteXmlStringML(XmlWriter xw, string strTag, MultilingualString mlstrValue) {
    if (mlstrValue.IsEmpty)
      return;

    xw.WriteStartElement(strTag);
    foreach (Language langSupported in mlstrValue.OwnerModel.Languages)
      WriteXmlString(xw, langSupported.Name, mlstrValue[langSupported].Value);
    xw.WriteEndElement();
  }

  /// <summary>
  /// Default-valued flags are omitted, and the reader supplies the same default when the element is
  /// missing.
  /// </summary>
  private static void WriteXmlBoolean(XmlWriter xw, string strTag, bool bValue, bool bDefaultValue) {
    if (bValue != bDefaultValue)
      WriteXmlBoolean(xw, strTag, bValue);
  }

  private static void WriteXmlBoolean(XmlWriter xw, string strTag, bool bValue) {
    WriteXmlString(xw, strTag, bValue.ToString());
  }

  private static void WriteXmlInt32(XmlWriter xw, string strTag, int iValue) {
    WriteXmlString(xw, strTag, iValue.ToString(NumberFormatInfo.InvariantInfo));
  }

  private static void WriteXmlInt64(XmlWriter xw, string strTag, long lValue) {
    WriteXmlString(xw, strTag, lValue.ToString(NumberFormatInfo.InvariantInfo));
  }

  /// <summary>
  /// Null writes nothing; otherwise the enum's numeric value, not the member name, is stored.
  /// </summary>
  private static void WriteXmlEnum(XmlWriter xw, string strTag, Enum eValue) {
    if (eValue == null)
      WriteXmlString(xw, strTag, string.Empty);
    else
      WriteXmlInt32(xw, strTag, Convert.ToInt32(eValue));
  }

  private static void WriteXmlDateTime(XmlWriter xw, string strTag, DateTime dtValue) {
    WriteXmlString(xw, strTag, dtValue.ToString("O", DateTimeFormatInfo.InvariantInfo));
  }

  private static void WriteXmlBaseModel(XmlWriter xw, TypeModelElement tme) {
    if (tme.IsReusedFromBase)
      WriteXmlString(xw, "BaseModel", tme.BaseModel.Guid);
  }

  private static void WriteXmlSealManifest(XmlWriter xw, string strTag, SealManifest seal) {
    if (seal == null)
      return;

    xw.WriteStartElement(strTag);
    xw.WriteAttributeString("Revision", seal.ManifestRevision.ToString());
    WriteXmlDateTime(xw, "Timestamp", seal.Timestamp);
    WriteXmlInt64(xw, "Hash", seal.IntegrityHash);
    xw.WriteEndElement();
  }

  /// <summary>
  /// Used inside try blocks, so its exception is usually rewrapped with file details by the
  /// surrounding catch.
  /// </summary>
  private static void MakeSure(bool bCondition, string strMessage) {
    if (!bCondition)
      throw new ModelPersistenceException(strMessage);
  }

  private static string GetRef(int? iqId) {
    return iqId.HasValue ? iqId.Value.ToString(NumberFormatInfo.InvariantInfo) : string.Empty;
  }

  /// <summary>
  /// Produces the reference text the readers resolve. Languages, tags and instance model elements
  /// use their bare id, and simple data types use their Key. Type model elements reused from a base
  /// use their Key; other type model elements use their bare id. Null becomes string.Empty, which
  /// WriteXmlString then omits.
  /// </summary>
  private static string GetRef(ModelPart mp) {
    if (mp == null)
      return string.Empty;

    switch (mp) {
      case Language lang:
        return GetRef(lang.Id);
      case Tag ta:
        return GetRef(ta.Id);
      case TypeModelElement tme:
        if (tme is SimpleDataType sdt)
          return sdt.Key;
        else
          return tme.IsReusedFromBase ? tme.Key : GetRef(tme.Id);
      case InstanceModelElement ime:
        return GetRef(ime.Id);
      default:
        throw new ArgumentOutOfRangeException("mp");
    }
  }

  /// <summary>
  /// A reference containing ":" is taken as already qualified and returned unchanged. A bare id is
  /// qualified with the given model's Guid; for example, "17" in a model whose Guid is G becomes
  /// "G:17". The model passed in decides the namespace, so instance data must pass the type model
  /// when resolving type model references.
  /// </summary>
  private static string ResolveRef(Model mo, string strRef) {
    return strRef.Contains(":") ? strRef : (mo.Guid + ":" + strRef);
  }

  #region Data encoding

  /// <summary>
  /// Inverse of DecodeData. A null value returns string.Empty, so WriteXmlString omits the element.
  /// </summary>
  private static string EncodeData(object ob, DataType daty) {
    if (ob == null)
      return string.Empty;

    switch (daty) {
      case SimpleDataType sdt:
        switch (sdt.Base) {
          case BaseDataType.Boolean:
            // Writes lowercase literals, which DecodeData matches exactly, unlike ReadXmlBoolean's
            // case-insensitive Boolean.Parse.
            return (bool)ob ? "true" : "false";
          case BaseDataType.Number:
            decimal m = (decimal)ob;
            // "G" on a decimal keeps trailing zeros. For example, 1.50m becomes "1.50", and
            // decimal.Parse reads it back with the same scale.
            return (m.ToString("G", NumberFormatInfo.InvariantInfo));
          case BaseDataType.Time:
            FuzzyDateTime fdt = (FuzzyDateTime)ob;
            return fdt.AsStorable;
          case BaseDataType.Text:
            // Empty text is turned into null so that WriteXmlString writes an empty element
            // instead of omitting it. DecodeData maps the resulting null back to string.Empty.
            return ((string)ob == string.Empty) ? null : (string)ob;
          case BaseDataType.Data:
            return ((ByteList)ob).AsBase64;
          default:
            throw new InvalidOperationException("Unknown base data type: " + sdt.Base);
        }
      case EnumeratedType ety:
        // Enumerated values are stored by the item's AbsoluteName and found again by that same
        // name when decoding.
        return ((EnumeratedItem)ob).AbsoluteName;
      default:
        throw new ArgumentOutOfRangeException("daty");
    }
  }

  /// <summary>
  /// string.Empty, from a missing element, means no value. Null, from an empty element, only
  /// decodes meaningfully for Text.
  /// </summary>
  private static object DecodeData(string str, DataType daty) {
    if (str == string.Empty)
      return null;

    switch (daty) {
      case SimpleDataType sdt:
        switch (sdt.Base) {
          case BaseDataType.Boolean:
            return str switch {
              "true" => true,
              "false" => false,
              _ => throw new ArgumentOutOfRangeException("str")
            };
          case BaseDataType.Number:
            return decimal.Parse(str, NumberFormatInfo.InvariantInfo);
          case BaseDataType.Time:
            return FuzzyDateTime.FromStorable(str);
          case BaseDataType.Text:
            // Trace for empty text: EncodeData gives null, WriteXmlString writes an empty Content
            // element, ReadXmlString returns null for it, and this branch returns string.Empty.
            return (str == null) ? string.Empty : str;
          case BaseDataType.Data:
            return ByteList.FromBase64(str);
          default:
            throw new InvalidOperationException("Unknown base data type: " + sdt.Base);
        }
      case EnumeratedType ety:
        // First throws InvalidOperationException when no item in AllItems has that absolute name;
        // the load methods wrap it.
        return ety.AllItems.First(eit => eit.AbsoluteName == str);
      default:
        throw new ArgumentOutOfRangeException("daty");
    }
  }

  #endregion

  #endregion

  #endregion
}
