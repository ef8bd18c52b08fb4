using System.Reflection;

using Eldevia.LogosLink.Common.TextProcessing;

using Newtonsoft.Json;

namespace Eldevia.LogosLink.Common;

/// <summary>
///     Implements the persisting and reloading of a <see cref="Dataset" />.
///     <para />
///     Loaded datasets are discarded as new datasets are loaded, while persisted datasets remain accessible.
/// </summary>
public abstract class DatasetPersister : JsonPersister
{
    /// <summary>
    /// Revision of the outer envelope (preamble, provider and dataset wrapper). It is written into
    /// every save. A load reports itself as current only when the file carries this revision.
    /// </summary>
    private const int k_iEnvelopeRevisionCurrent = 1;
    /// <summary>
    /// Envelope revisions, other than the current one, that can still be loaded. Any revision that
    /// is neither current nor listed makes LoadPreamble throw.
    /// </summary>
    private readonly int[] k_isEnvelopeRevisionSupported = [];
    
    
    //
    // Constructors.
    //

    protected DatasetPersister(string strUserName)
    {
        // Recorded as LastSavedByName on every dataset that WriteDatasetDetails writes.
        UserName = strUserName;
    }


    //
    // Abstract getters and methods.
    //

    /// <summary>
    ///     Returns the kind of dataset that this <see cref="DatasetPersister" /> loads and persists.
    /// </summary>
    public abstract DatasetKind DatasetKind { get; }


    /// <summary>
    ///     Gets the revision of the serialised format of a dataset currently in use by the <see cref="DatasetPersister" />.
    /// </summary>
    public abstract int DatasetFormatRevisionCurrent { get; }


    /// <summary>
    ///     Returns all revisions of the serialised format supported by the current implementation of the
    ///     <see cref="DatasetPersister" />.
    /// </summary>
    public abstract IEnumerable<int> DatasetFormatRevisionSupported { get; }


    /// <summary>
    ///     Loads a specific <see cref="Dataset" /> from a JSON structure.
    /// </summary>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     The <see cref="Dataset" />, if it could be identified.
    ///     <para />
    ///     Returns <see langword="null" /> otherwise.
    /// </returns>
    protected abstract Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi);


    /// <summary>
    ///     Saves a <see cref="Dataset" /> in its JSON serialisation.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" /> or <paramref name="ds" /> <see cref="null" />.
    /// </param>
    protected abstract void SaveDataset(Dataset ds);


    /// <summary>
    ///     Finds the stand-alone dataset item to which an embedded dataset belongs, using a path as the starting
    ///     point for the search.
    /// </summary>
    /// <param name="dsp">
    ///     Reference to the grandparent dataset item, which may be a dataset item to which the embedded dataset belongs.
    /// </param>
    /// <param name="strInitialDirectory">
    ///     The path to the directory in which the search begins.
    /// </param>
    /// <returns>
    ///     The filename of the dataset item to which the embedded dataset belongs.
    /// </returns>
    protected abstract string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory);


    //
    // Getters.
    //

    /// <summary>
    ///     Returns the name of the user using this <see cref="DatasetPersister" />, if any.
    /// </summary>
    public string UserName { get; }


    //
    // Public or protected methods.
    //

    /// <summary>
    ///     Loads a <see cref="Dataset" /> from a JSON stream.
    /// </summary>
    /// <param name="strFilename">
    ///     The full path of the source file on a host.
    /// </param>
    /// <param name="bLoadProviderInfo">
    ///     Determines if the persisted information about the provider of the <see cref="Dataset" /> should be loaded.
    /// </param>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     A <see cref="Tuple{T1,T2,T3}" /> containing <list type="bullet">
    ///     <item>
    ///         <see cref="Dataset" /> that has been loaded,
    ///     </item>
    ///     <item>
    ///         the<see cref="DatasetProviderInfo" /> if <paramref name="bLoadProviderInfo" /> is true and the information was
    ///         present,
    ///         <para />
    ///         <see langword="null" /> otherwise,
    ///     </item>
    ///     <item>
    ///         and whether the serialised <see cref="Dataset" /> uses the current persisted format or is was an earlier
    ///         revision.
    ///     </item>
    /// </list>
    /// </returns>
    protected (Dataset, DatasetProviderInfo?, bool) LoadStandAlone(string strFilename, bool bLoadProviderInfo,
        EmbeddedDatasetOwnerInfo edsoi)
    {
        // The reader is stored in the shared Reader property that every Read* helper uses. A later
        // load replaces it, so only one load can be in progress per persister.
        using var sr = new StreamReader(strFilename);
        {
            Reader = new JsonTextReader(sr);
            var tup = LoadImpl(bLoadProviderInfo, edsoi);

            // Closed before returning. The using declaration would dispose it again when the
            // method exits.
            sr.Close();

            return tup;
        }
    }


    /// <summary>
    ///     Loads a <see cref="Dataset" /> from a <see cref="Newtonsoft.Json.JsonTextReader" />.
    ///     <para />
    ///     The <see cref="Newtonsoft.Json.JsonTextReader" /> may persist other data in addition to the <see cref="Dataset" />.
    /// </summary>
    /// <param name="jtr">
    ///     The <see cref="Newtonsoft.Json.JsonTextReader" />.
    /// </param>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     A <see cref="Dataset" />.
    /// </returns>
    protected Dataset LoadEmbedded(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
    {
        // The caller owns the reader, and it may hold data before and after the dataset object.
        // Only the dataset object is consumed, and provider info is never read in this form.
        Reader = jtr;

        // The revision flag is dropped, so callers of an embedded load cannot tell whether an
        // older format was read.
        return LoadImpl(false, edsoi).Item1;
    }


    /// <summary>
    ///     Loads a <see cref="Dataset" /> from a <see cref="StringReader" />.
    ///     <para />
    ///     The <see cref="StringReader" /> holds no other serialised data.
    /// </summary>
    /// <param name="strr">
    ///     The <see cref="StringReader" />.
    /// </param>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     A <see cref="Dataset" />.
    /// </returns>
    protected Dataset LoadDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi)
    {
        // The reader is not disposed here. The StringReader stays owned by the caller.
        Reader = new JsonTextReader(strr);
        {
            return LoadImpl(false, edsoi).Item1;
        }
    }


    /// <summary>
    ///     Saves a <see cref="Dataset" /> in JSON format.
    ///     <para />
    ///     The JSON file will overwrite an existing file.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" />.
    /// </param>
    /// <param name="dsp">
    ///     Information about the <see cref="IDatasetProvider" /> of the dataset.
    /// </param>
    /// <param name="strFilename">
    ///     The full path of the JSON file to be saved.
    /// </param>
    /// <param name="bSaveProviderInfo">
    ///     Determines if <see cref="DatasetProviderInfo" /> should be saved.
    ///     <para />
    ///     This should only be <see langword="true" /> for embedded datasets
    ///     (typically <see cref="TextContentDataset" /> objects).
    /// </param>
    protected void SaveStandAlone(Dataset ds, IDatasetProvider? dsp, string strFilename, bool bSaveProviderInfo)
    {
        // StreamWriter truncates or creates the file, so a failure part-way through SaveImpl
        // leaves a partial file behind.
        using var sw = new StreamWriter(strFilename);
        {
            // Indented output for files. SaveEmbedded keeps whatever formatting the caller's
            // writer already has.
            Writer = new JsonTextWriter(sw) {Formatting = Formatting.Indented};

            SaveImpl(ds, dsp, bSaveProviderInfo);
            sw.Close();
        }
    }


    /// <summary>
    ///     Saves a <see cref="Dataset" /> to a <see cref="JsonTextWriter" />.
    ///     <para />
    ///     The <see cref="JsonTextWriter" /> may contain additional serialisation data.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" />.
    /// </param>
    /// <param name="jtw">
    ///     The <see cref="JsonTextWriter" />.
    /// </param>
    protected void SaveEmbedded(Dataset? ds, JsonTextWriter jtw)
    {
        // A null dataset is written as a JSON null in place of the whole envelope. On reading,
        // LoadImpl returns a null dataset when no start object is found.
        Writer = jtw;

        if (ds is null)
        {
            Writer.WriteNull();
            return;
        }

        // Provider info is never written in embedded form. This matches LoadEmbedded, which never
        // reads it.
        SaveImpl(ds, null, false);
    }


    /// <summary>
    ///     Saves a <see cref="Dataset" /> to a <see cref="StringWriter" />.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" />.
    /// </param>
    /// <param name="strw">
    ///     The <see cref="StringWriter" />.
    /// </param>
    protected void SaveDirect(Dataset ds, StringWriter strw)
    {
        Writer = new JsonTextWriter(strw) {Formatting = Formatting.Indented};
        {
            SaveImpl(ds, null, false);
        }
    }


    /// <summary>
    ///     Locates the file holding the dataset being referenced by an <see cref="IDatasetProvider" />.
    /// </summary>
    /// <param name="dsp">
    ///     The <see cref="IDatasetProvider" />.
    /// </param>
    /// <param name="strBasePath">
    ///     Path of the directory to be search for the referenced file.
    /// </param>
    /// <returns>
    ///     Path of the file being referenced
    /// </returns>
    public string LocateFromProviderInfo(IDatasetProvider dsp, string strBasePath)
    {
        string strBase;
        // The kind is the kind of the dataset that the provider belongs to, not the kind of the
        // dataset being located.
        DatasetKind dstyp = dsp.ProviderDatasetKind;

        // It is an error if the dataset does not derive from a top-level dataset.
        if (dstyp is DatasetKind.TextInstance or DatasetKind.TextAnalysis or DatasetKind.Thesaurus
            or DatasetKind.WordList or DatasetKind.XmlGrammarExact or DatasetKind.XhtmlVersion1Point1)
        {
            // These kinds are rejected before the kind match below. A persister whose own
            // DatasetKind is one of them therefore always throws here.
            throw new InvalidOperationException("Dataset providers of type " +
                                                BetterEnums.DatasetKindEnum.AllItems[dsp.ProviderDatasetKind].Text +
                                                " cannot be located.");
        }

        // For mismatched providers and datasets, there must be a failure.
        if (dsp.ProviderDatasetKind != DatasetKind)
        {
            // The provider's dataset must be of exactly the kind this persister handles.
            // FindProviderPath is implemented per kind.
            throw new InvalidOperationException($"The dataset provider info object hints at a provider of type " +
                                                $"{BetterEnums.DatasetKindEnum.AllItems[dsp.ProviderDatasetKind].Text}, " +
                                                $"but this persister is for type " +
                                                $"{BetterEnums.DatasetKindEnum.AllItems[DatasetKind].Text}.");
        }

        // Identify the initial directory to be used to find the TextContent.
        var fa = File.GetAttributes(strBasePath);
        // GetAttributes throws if the path does not exist, so the base path must refer to an
        // existing file or directory.
        if (fa.HasFlag(FileAttributes.Directory))
        {
            strBase = strBasePath;
        }
        else
        {
            // For a file path, the search starts in the directory that contains the file.
            strBase = Path.GetDirectoryName(strBasePath);
        }

        // Attempt to locate the dataset and return its path.
        return FindProviderPath(dsp, strBase);
    }


    //
    // Deserialisation methods.
    //

    /// <summary>
    ///     Finds and then deserialises the JSON preamble and the grammar, if the document holds a complete <b>LogosLink</b>
    ///     data set.
    /// </summary>
    /// <param name="bLoadProviderInfo">
    ///     The load dataset provider.
    /// </param>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     A new <see cref="Dataset" /> if a grammar can be found in the current input stream and if the preamble identifies a
    ///     supported
    ///     dataset; returns <see langword="null" /> otherwise.
    /// </returns>
    private (Dataset?, DatasetProviderInfo?, bool) LoadImpl(bool bLoadProviderInfo, EmbeddedDatasetOwnerInfo edsoi)
    {
        //
        // Load the stand-alone dataset.
        //

        // Attempt to interpret the current object as a LogosLink dataset instance.
        if (!ReadStartObject())
        {
            // No object at the current position means no dataset. The reader is left where it was,
            // and the tuple reports not-latest.
            return (null, null, false);
        }

        // Load and verify the preamble.
        var iPersisterFormatRevision = LoadPreamble();

        // Load (or include an empty) provider information.
        DatasetProviderInfo? dspi = null;
        // The "Provider" property must be read only when it was written. The property order is
        // fixed, so a mismatch with bSaveProviderInfo at save time breaks the read.
        if (bLoadProviderInfo)
        {
            dspi = LoadDatasetProviderInfo();
        }

        // Load the dataset and return.
        var (ds, bLatest) = LoadDatasetSection(edsoi);

        // Consumes the envelope's closing brace so that an embedding caller's reader sits just
        // after the dataset.
        ReadEndObject();

        // Current only when both the envelope and the dataset section are at their current
        // revisions. Example: envelope 1 with an older supported dataset revision gives false.
        return (ds, dspi, (iPersisterFormatRevision == k_iEnvelopeRevisionCurrent && bLatest));
    }


    /// <summary>
    ///     Loads the dataset preamble.
    /// </summary>
    /// <returns>
    ///     The dataset persister format revision.
    /// </returns>
    private int LoadPreamble()
    {
        //
        // Load the preamble.
        //

        // Read preamble and format revision.
        ReadPropertyName("LogosLinkPreamble");
        // Properties are read in exactly the order SavePreamble writes them. Reordering either
        // side breaks loading.
        ReadStartObject();

        var iPersisterFormatRevision = ReadPropertyValue<int>("FormatRevision");

        // Read producer details.
        ReadPropertyName("Producer");
        ReadStartObject();

        // Producer name and version are read only to advance the reader. They play no part in the
        // revision check.
        var strName = ReadPropertyValue<string>("Name");
        var strVersion = ReadPropertyValue<string>("Version");

        ReadEndObject();

        // Read end of preamble.
        ReadEndObject();

        // If the persister type matches, but the persister revision does not, fail.
        if (iPersisterFormatRevision != k_iEnvelopeRevisionCurrent &&
            !k_isEnvelopeRevisionSupported.Contains(iPersisterFormatRevision))
        {
            throw NewPersistenceException(
                $"Dataset of type {DatasetKind} is persisted using envelope revision " +
                $"{iPersisterFormatRevision}, which is no longer supported.");
        }

        return iPersisterFormatRevision;
    }


    /// <summary>
    ///     Loads the dataset provider information.
    /// </summary>
    /// <returns>
    ///     A <see cref="DatasetProviderInfo" /> object.
    /// </returns>
    private DatasetProviderInfo? LoadDatasetProviderInfo()
    {
        //
        // Load provider details.
        //

        ReadPropertyName("Provider");
        // A provider written as JSON null reads as a null info object. SaveDatasetProviderInfo
        // writes null for a null provider.
        if (!ReadStartObject())
        {
            return null;
        }

        // Field order mirrors SaveDatasetProviderInfo: three dataset fields, then three element
        // fields.
        var dsk = ReadPropertyValue<DatasetKind>("DatasetKind");
        var dsguid = ReadPropertyValue<Guid>("DatasetGuid");
        var dsstr = ReadPropertyValue<string>("DatasetName");

        var elkind = ReadPropertyValue<string>("ElementKind");
        var iId = ReadPropertyValue<int>("ElementId");
        var elstr = ReadPropertyValue<string>("ElementName");

        ReadEndObject();

        // Prepare the provider information object.
        DatasetProviderInfo dspi = new(dsk, dsguid, dsstr, elkind, iId, elstr);
        return dspi;
    }


    /// <summary>
    ///     Loads the dataset section.
    /// </summary>
    /// <param name="edsoi">
    ///     Information about the owner of the <see cref="Dataset" />.
    /// </param>
    /// <returns>
    ///     A tuple containing
    ///     <list type="bullet">
    ///     <item>
    ///         the <see cref="Dataset" />, and
    ///     </item>
    ///     <item>
    ///         a flag indicating if the dataset persister format is the current format or an earlier format.
    ///     </item>
    /// </list>
    /// </returns>
    private (Dataset, bool) LoadDatasetSection(EmbeddedDatasetOwnerInfo edsoi)
    {
        //
        // Load the content.
        //

        ReadPropertyName("Dataset");
        // The dataset wrapper holds its own FormatRevision, independent of the envelope revision.
        // Concrete persisters version their content through it.
        ReadStartObject();

        var iRevisionFormat = ReadPropertyValue<int>("FormatRevision");

        // If the dataset revision does not match, fail.
        if (iRevisionFormat != DatasetFormatRevisionCurrent &&
            !DatasetFormatRevisionSupported.Contains(iRevisionFormat))
        {
            throw NewPersistenceException(
                $"Dataset of type {DatasetKind} is persisted using revision {iRevisionFormat}, which is no longer supported.");
        }

        // The concrete persister reads the content properties between FormatRevision and the
        // wrapper's closing brace. It must consume exactly what SaveDataset wrote.
        var ds = LoadDataset(edsoi);

        ReadEndObject();

        // True only for the current dataset revision. Supported older revisions load, but are
        // reported as not latest.
        return (ds, iRevisionFormat == DatasetFormatRevisionCurrent);
    }


    /// <summary>
    ///     Loads the dataset details into a new object.
    /// </summary>
    /// <returns>
    ///     The new <see cref="DatasetDetails" /> object.
    /// </returns>
    protected DatasetDetails ReadDatasetDetails()
    {
        //
        // Read the dataset details into a new object.
        //

        var guid = ReadPropertyValue<Guid>("Guid");
        // The order must match WriteDatasetDetails property for property.
        var strName = ReadPropertyValue<string>("Name");
        var strCreatorName = ReadPropertyValue<string>("CreatorName");
        var dtCreation = ReadPropertyValue<DateTime>("CreationTime");
        var strLastSavedByName = ReadPropertyValue<string>("LastSavedByName");
        var dtLastSave = ReadPropertyValue<DateTime>("LastSaveTime");
        var strDescription = ReadPropertyValue<string>("Description");
        var iLastAssignedId = ReadPropertyValue<int>("LastAssignedId");

        return new DatasetDetails(guid, strName, strCreatorName, dtCreation, strLastSavedByName, dtLastSave,
            strDescription, iLastAssignedId);
    }


    /// <summary>
    ///     Deserialises an <see cref="TextContent" /> contained in a property with the given name and returns the resulting
    ///     object.
    /// </summary>
    /// <param name="strName">
    ///     The name of the property containing the <see cref="TextContent" />.
    /// </param>
    /// <returns>
    ///     The <see cref="TextContent" />.
    /// </returns>
    protected TextContent ReadPropertyValueTextContent(string strName)
    {
        ReadPropertyName(strName);

        ReadStartObject();

        var allowEmpty = ReadPropertyValue<bool>("AllowEmpty");
        var isTextReadOnly = ReadPropertyValue<bool>("IsTextReadOnly");
        var strText = ReadPropertyValue<string>("Text");

        // The properties are read in the order written by WritePropertyValue(string, TextContent).
        var lang = ReadPropertyValue<Language>("Language")!;

        ReadEndObject();

        TextContent txcon = new(strText, lang, isTextReadOnly, allowEmpty);

        return txcon;
    }


    /// <summary>
    ///     Deserialises an <see cref="OptionItem" /> from a property with the given name.
    /// </summary>
    /// <typeparam name="T">
    ///     Type of the <see cref="OptionItem" />.
    /// </typeparam>
    /// <param name="strName">
    ///     The name of the property containing the <see cref="OptionItem" /> identifier (serialised as a numeric value,
    ///     or <see langword="null" />).
    /// </param>
    /// <param name="opl">
    ///     The <see cref="OptionList" /> to be searched for the deserialised <see cref="OptionItem" />.
    /// </param>
    /// <returns>
    ///     The <see cref="OptionItem" />.
    /// </returns>
    protected T? ReadPropertyValueOptionItem<T>(string strName, OptionList? opl) where T : OptionItem
    {
        // The stored value is a position in opl.Items, so list order must be the same on save and
        // load. A null value means no item, and the list is not touched.
        var i = ReadPropertyValue<int?>(strName);
        if (i is not null)
        {
            return (T) opl!.Items[i.Value];
        }

        return null;
    }


    /// <summary>
    ///     Deserialises an <see cref="IgnoreTextTokens" /> object from a property with the given name.
    /// </summary>
    /// <param name="strName">
    ///     The name of the property containing the serialised <see cref="IgnoreTextTokens" /> object.
    /// </param>
    /// <returns>
    ///     The deserialised <see cref="IgnoreTextTokens" /> object.
    /// </returns>
    protected IgnoreTextTokens ReadPropertyValueIgnoreTextTokens(string strName)
    {
        ReadPropertyName(strName);
        ReadStartObject();

        var strStart = ReadPropertyValue<string>("Start");
        var strEnd = ReadPropertyValue<string>("End");

        ReadEndObject();

        return new IgnoreTextTokens(strStart, strEnd);
    }


    /// <summary>
    /// Reads an array of option lists, each with Id, Name and an Items array. With no factory, each
    /// list is matched by Id among the dataset's existing option lists. Otherwise the factory
    /// supplies it.
    /// </summary>
    protected void ReadOptionListSet(string strSetName, Dataset ds,
        Func<int, string, OptionList>? funcLoadNewOptionList)
    {
        var cntOuter = ReadStartArray(strSetName);
        for (var iOuter = 0; iOuter < cntOuter; iOuter++)
        {
            ReadStartObject();

            var iId = ReadPropertyValue<int>("Id");
            var strName = ReadPropertyValue<string>("Name");

            OptionList? optl;
            if (funcLoadNewOptionList is null)
            {
                optl = ds.OptionLists.FirstOrDefault(opl => opl.Id == iId);
            }
            else
            {
                optl = funcLoadNewOptionList(iId, strName);
            }

            // When no list is found, its items are still read so that the reader stays aligned,
            // but they are discarded.
            var bForget = (optl is null);

            var cntInner = ReadStartArray("Items");
            for (var iInner = 0; iInner < cntInner; iInner++)
            {
                ReadStartObject();

                // Reuses the outer variables for item values. The list's own Id and Name are no
                // longer needed once optl is resolved.
                iId = ReadPropertyValue<int>("Id");
                strName = ReadPropertyValue<string>("Name");

                var strDescr = ReadPropertyValue<string?>("Description");

                if (!bForget)
                {
                    optl!.LoadItem(iId, strName).Description = strDescr;
                }

                ReadEndObject();
            }

            ReadEndArray();

            ReadEndObject();
        }

        ReadEndArray();
    }


    /// <summary>
    /// The target element is resolved by identifier through ds.Elements, so the elements must be
    /// loaded before bookmarks.
    /// </summary>
    protected void ReadBookmarkSet(string strSetName, Dataset ds)
    {
        var cnt = ReadStartArray(strSetName);
        for (var i = 0; i < cnt; i++)
        {
            ReadStartObject();

            var iId = ReadPropertyValue<int>("Id");
            var strCreatorName = ReadPropertyValue<string>("CreatorName");
            var dtCreation = ReadPropertyValue<DateTime>("CreationTime");
            var eltTarget = ReadPropertyValueItem<Element>("TargetElement", ds.Elements);

            ds.LoadBookmark(iId, strCreatorName, dtCreation, eltTarget!);

            ReadEndObject();
        }

        ReadEndArray();
    }


    /// <summary>
    /// Loads comments in file order. A source comment is looked up in ds.Comments, so it must
    /// appear earlier in the array. WriteCommentSet orders by DependencySortKey for this reason.
    /// </summary>
    protected void ReadCommentSet(string strSetName, Dataset ds)
    {
        var cnt = ReadStartArray(strSetName);
        for (var i = 0; i < cnt; i++)
        {
            ReadStartObject();

            var iId = ReadPropertyValue<int>("Id");
            var cmtSource = ReadPropertyValueItem<Comment>("SourceComment", ds.Comments);
            var strCreatorName = ReadPropertyValue<string>("CreatorName");
            var dtCreation = ReadPropertyValue<DateTime>("CreationTime");
            // The last editor may be null, while the last edit time is always read.
            var strLastEditorName = ReadPropertyValue<string?>("LastEditedByName");
            var dtLastEdit = ReadPropertyValue<DateTime>("LastEditTime");
            var eltTarget = ReadPropertyValueItem<Element>("TargetElement", ds.Elements);
            var strText = ReadPropertyValue<string>("Text");

            ds.LoadComment(iId, strCreatorName, dtCreation, strLastEditorName, dtLastEdit, eltTarget, strText,
                cmtSource);

            ReadEndObject();
        }

        ReadEndArray();
    }


    /// <summary>
    ///     Serialises a <see cref="Dataset" /> according to its dynamic data type.
    ///     <para />
    ///     A preamble is written before the dataset, which allows bona fide <b>LogosLink</b> data sets in JSON format to be
    ///     identified.
    ///     <para />
    ///     The information about the the <see cref="IDatasetProvider" /> and the <see cref="Language" /> belonging to the
    ///     <see cref="TextContentDataset" /> is only serialised for stand-alone datasets.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" /> that is to be serialised.
    /// </param>
    /// <param name="dsp">
    ///     The <see cref="IDatasetProvider" /> providing the <paramref name="ds" /> dataset.
    /// </param>
    /// <param name="bSaveProviderInfo">
    ///     Determines if information about the <see cref="IDatasetProvider" /> and the <see cref="Language" /> belonging to
    ///     <see cref="TextContentDataset" /> objects should be included in the serialisation.
    /// </param>
    private void SaveImpl(Dataset? ds, IDatasetProvider? dsp, bool bSaveProviderInfo)
    {
        // The envelope is always one object: preamble, then optional provider, then dataset.
        // LoadImpl reads it in this same order.
        Writer.WriteStartObject();

        // Write preamble and format revision.
        SavePreamble();

        // Write provider information (if so requested).
        if (bSaveProviderInfo)
        {
            SaveDatasetProviderInfo(dsp);
        }

        // Write the dataset content.
        SaveDatasetSection(ds);

        Writer.WriteEndObject();
    }


    /// <summary>
    ///     Saves a preamble into the dataset.
    /// </summary>
    private void SavePreamble()
    {
        // The producer is recorded as the runtime type of the concrete persister and its assembly
        // version.
        var tType = GetType();
        var asm = Assembly.GetAssembly(tType);
        var asmname = asm?.GetName();

        Writer.WritePropertyName("LogosLinkPreamble");
        Writer.WriteStartObject();

        WritePropertyValue("FormatRevision", k_iEnvelopeRevisionCurrent);

        Writer.WritePropertyName("Producer");
        Writer.WriteStartObject();

        WritePropertyValue("Name", tType.FullName);
        // The version is written as null when the assembly or its version cannot be obtained.
        WritePropertyValue("Version", asmname?.Version?.ToString());

        Writer.WriteEndObject();

        Writer.WriteEndObject();
    }


    /// <summary>
    ///     Saves the dataset provider information.
    /// </summary>
    /// <param name="dsp">
    ///     The data set, or <see langword="null" /> to serialise a <see langword="null" /> object.
    /// </param>
    private void SaveDatasetProviderInfo(IDatasetProvider? dsp)
    {
        // Write the provider information (if it was so requested).
        Writer.WritePropertyName("Provider");

        if (dsp is null)
        {
            Writer.WriteNull();
            return;
        }

        Writer.WriteStartObject();

        // The order and names must match LoadDatasetProviderInfo.
        WritePropertyValue("DatasetKind", dsp.ProviderDatasetKind);
        WritePropertyValue("DatasetGuid", dsp.ProviderDatasetGuid);
        WritePropertyValue("DatasetName", dsp.ProviderDatasetName);

        WritePropertyValue("ElementKind", dsp.ProviderElementKind);
        WritePropertyValue("ElementId", dsp.ProviderElementId);
        WritePropertyValue("ElementName", dsp.ProviderElementName);

        Writer.WriteEndObject();
    }


    /// <summary>
    ///     Saves the grammar section.
    /// </summary>
    /// <param name="ds">
    ///     The data set, or <see langword="null" /> to serialise a <see langword="null" /> object.
    /// </param>
    private void SaveDatasetSection(Dataset? ds)
    {
        // Write the dataset.
        Writer.WritePropertyName("Dataset");
        Writer.WriteStartObject();

        // The dataset revision precedes the content so that LoadDatasetSection can reject
        // unsupported revisions before parsing.
        WritePropertyValue("FormatRevision", DatasetFormatRevisionCurrent);

        SaveDataset(ds!);

        Writer.WriteEndObject();
    }


    /// <summary>
    ///     Serialises the serialisable properties of a <see cref="Dataset" />.
    ///     <para />
    ///     This method should be called by the <see cref="SaveDataset" />
    ///     and <see cref="DatasetFormatRevisionCurrent" /> properties of all virtual <see cref="DatasetPersister" />s override
    ///     this
    ///     method.
    /// </summary>
    /// <param name="ds">
    ///     The <see cref="Dataset" />.
    /// </param>
    protected void WriteDatasetDetails(Dataset ds)
    {
        // Saving changes the dataset: the last saver and the UTC save time are set before they are
        // written. Even an embedded or in-memory save updates them.
        ds.LastSavedByName = UserName;
        ds.LastSaveTime = DateTime.UtcNow;

        // The order must match ReadDatasetDetails.
        WritePropertyValue("Guid", ds.Guid);
        WritePropertyValue("Name", ds.Name);
        WritePropertyValue("CreatorName", ds.CreatorName);
        WritePropertyValue("CreationTime", ds.CreationTime);

        WritePropertyValue("LastSavedByName", ds.LastSavedByName);
        WritePropertyValue("LastSaveTime", ds.LastSaveTime);
        WritePropertyValue("Description", ds.Description);

        WritePropertyValue("LastAssignedId", ds.LastAssignedId);
    }


    /// <summary>
    ///     Serialise an <see cref="Item" />
    /// </summary>
    /// <param name="strName">
    ///     The name of the property that is to contain the serialised <see cref="Item" />.
    /// </param>
    /// <param name="itValue">
    ///     The <see cref="Item" />.
    ///     <para />
    ///     May be <b>null</b>.
    /// </param>
    protected void WritePropertyValue(string strName, Item? itValue)
    {
        Writer.WritePropertyName(strName);
        if (itValue is null)
        {
            Writer.WriteNull();
            return;
        }

        // Only the identifier is stored. The reader resolves it against a collection that is
        // already loaded.
        Writer.WriteValue(itValue.Id);
    }


    /// <summary>
    ///     Serialise a collection of <see cref="Item" /> objects to a list of <see cref="int" /> values representing their
    ///     identifiers.
    /// </summary>
    /// <param name="strName">
    ///     The name of the property that is to contain the serialised identifiers.
    /// </param>
    /// <param name="itsValues">
    ///     The collection of <see cref="Item" />s.
    /// </param>
    protected void WritePropertyValue(string strName, IEnumerable<Item> itsValues)
    {
        Writer.WritePropertyName(strName);

        Writer.WriteStartArray();
        foreach (var item in itsValues)
        {
            Writer.WriteValue(item.Id);
        }

        Writer.WriteEndArray();
    }


    /// <summary>
    ///     Serialise a <see cref="TextContent" /> to a nested group of properties.
    /// </summary>
    /// <param name="strName">
    ///     The name of the property that is to contain the serialised <see cref="TextContent" />.
    /// </param>
    /// <param name="txcon">
    ///     The contents of a <see cref="TextContent" />.
    /// </param>
    protected void WritePropertyValue(string strName, TextContent txcon)
    {
        //
        // Write the object.
        //

        Writer.WritePropertyName(strName);

        Writer.WriteStartObject();

        WritePropertyValue("AllowEmpty", txcon.AllowEmpty);
        WritePropertyValue("IsTextReadOnly", txcon.IsTextReadOnly);
        WritePropertyValue("Text", txcon.Text);

        WritePropertyValue("Language", txcon.Language);

        Writer.WriteEndObject();
    }


    /// <summary>
    ///     Serialise an <see cref="IgnoreTextTokens" />, which has <see cref="string" /> representation, to a property.
    /// </summary>
    /// <param name="strName">
    ///     The name of the property that is to contain the serialised <see cref="IgnoreTextTokens" />.
    /// </param>
    /// <param name="ittValue">
    ///     The <see cref="IgnoreTextTokens" />.
    /// </param>
    protected void WritePropertyValue(string strName, IgnoreTextTokens ittValue)
    {
        Writer.WritePropertyName(strName);
        Writer.WriteStartObject();

        WritePropertyValue("Start", ittValue.Start);
        WritePropertyValue("End", ittValue.End);

        Writer.WriteEndObject();
    }


    protected void WriteOptionListSet(string strSetName, IEnumerable<OptionList> opls)
    {
        // The element count is passed up front. Readers take the count from ReadStartArray and
        // loop exactly that many times.
        WriteStartPropertyArray(strSetName, opls.Count());
        foreach (var opl in opls)
        {
            Writer.WriteStartObject();

            WritePropertyValue("Id", opl.Id);
            WritePropertyValue("Name", opl.Name);

            // The items are written in list order. Option items are referenced elsewhere by their
            // position in this list.
            WriteStartPropertyArray("Items", opl.Items.Count);
            foreach (var opt in opl.Items)
            {
                Writer.WriteStartObject();

                WritePropertyValue("Id", opt.Id);
                WritePropertyValue("Name", opt.Name);

                WritePropertyValue("Description", opt.Description);

                Writer.WriteEndObject();
            }

            WriteEndPropertyArray();

            Writer.WriteEndObject();
        }

        WriteEndPropertyArray();
    }


    /// <summary>
    /// Targets are written as element identifiers, or null when absent.
    /// </summary>
    protected void WriteBookmarkSet(string strSetName, IEnumerable<Bookmark> bmks)
    {
        WriteStartPropertyArray(strSetName, bmks.Count());
        foreach (var bmk in bmks)
        {
            Writer.WriteStartObject();

            WritePropertyValue("Id", bmk.Id);
            WritePropertyValue("CreatorName", bmk.CreatorName);
            WritePropertyValue("CreationTime", bmk.CreationTime);
            WritePropertyValue("TargetElement", bmk.TargetElement);

            Writer.WriteEndObject();
        }

        WriteEndPropertyArray();
    }


    protected void WriteCommentSet(string strSetName, IEnumerable<Comment> coms)
    {
        WriteStartPropertyArray(strSetName, coms.Count());
        // Sorted by DependencySortKey so that each comment is written, and later loaded, after the
        // comment it refers to through SourceComment.
        foreach (var com in coms.OrderBy(com => com.DependencySortKey))
        {
            Writer.WriteStartObject();

            WritePropertyValue("Id", com.Id);
            WritePropertyValue("SourceComment", com.SourceComment);
            WritePropertyValue("CreatorName", com.CreatorName);
            WritePropertyValue("CreationTime", com.CreationTime);
            WritePropertyValue("LastEditedByName", com.LastEditedByName);
            WritePropertyValue("LastEditTime", com.LastEditTime);
            WritePropertyValue("TargetElement", com.TargetElement);
            WritePropertyValue("Text", com.Text);

            Writer.WriteEndObject();
        }

        WriteEndPropertyArray();
    }
}
