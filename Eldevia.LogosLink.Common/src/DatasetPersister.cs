using System.IO;
using System.Reflection;
using Newtonsoft.Json;


namespace Eldevia.LogosLink.Common;

/// <summary>
///  The base class for all algorithms that handle the message envelopes and dataset headers of a persisted dataset. It
///  is used for the different scenarios in which a dataset may be persisted.
/// </summary>
public abstract class DatasetPersister : JsonPersister
{
// Constructors
	/// <summary>
	///  Constructs a new persister object.
	/// </summary>
	/// <param name="strUserName">The name of the user that is saving the data.</param>
	protected DatasetPersister(string strUserName)
	{
		// This name is stamped into LastSavedByName by every save that calls WriteDatasetDetails.
		UserName = strUserName;
	}

// Events

// Types

// Fields
	/// <summary>
	///  Indicates the current revision of the persisted envelope format.
	/// </summary>
	private const int k_iEnvelopeRevisionCurrent = 1;

	/// <summary>
	///  The older envelope revisions that can still be loaded (currently none).
	/// </summary>
#pragma warning disable CS1718 // "Comparison made to same variable"
	private readonly int[]
		k_isEnvelopeRevisionSupported = [];
#pragma warning restore CS1718

// Properties
	/// <summary>
	///  Gets the dataset kind of the datasets that the dataset provider system handles.
	/// </summary>
	public abstract DatasetKind DatasetKind { get; }

	/// <summary>
	///  Gets the format revision used by this version of LogosLink.
	/// </summary>
	public abstract int DatasetFormatRevisionCurrent { get; }

	/// <summary>
	///  Gets an array of format revisions that are considered supported (usually only the current, but occasionally
	///  with some legacy format able to be loaded for upgrade purposes).
	/// </summary>
	public abstract IEnumerable<int> DatasetFormatRevisionSupported { get; }

	/// <summary>
	///  Gets the name of the user (that runs this particular program instance).
	/// </summary>
	public string UserName { get; }

// Methods
	/// <summary>
	///  Deserializes a dataset from a JSON file on disk, along with its dataset provider info.
	/// </summary>
	/// <param name="strFilename">The path and name of the file to load the dataset from.</param>
	/// <param name="bLoadProviderInfo">
	///  A flag indicating whether the persisted <see cref="DatasetProviderInfo"/> object should also be loaded.
	/// </param>
	/// <param name="edsoi">
	///  If the pertains to embedded datasets (i.e., any one of: Methodology, MethodologyRequisites, Lexicon,
	///  LanguageProfileTemplate, LanguageProfile), this argument needs to pass in information about the dataset owner.
	///  Otherwise, the value should be <c>null</c>.
	/// </param>
	/// <returns>The loaded dataset.</returns>
	protected (Dataset, DatasetProviderInfo, bool) LoadStandAlone(
		string strFilename, bool bLoadProviderInfo, EmbeddedDatasetOwnerInfo? edsoi)
	{
		using StreamReader sr = new(strFilename);
		// The Close below runs only on success. The using declaration disposes the stream if
		// loading throws.
		Reader = new JsonTextReader(sr);
		(Dataset dsReturn, DatasetProviderInfo dspReturn, bool bFormatRevisionCurrent) =
			LoadImpl(bLoadProviderInfo, edsoi);
		sr.Close();
		return (dsReturn, dspReturn, bFormatRevisionCurrent);
	}

	/// <summary>
	///  Deserializes a dataset from inside an existing JSON text reader object. This version of the load routine is
	///  used always to deserialize embedded datasets (i.e., any one of: Methodology, MethodologyRequisites, Lexicon,
	///  LanguageProfileTemplate, LanguageProfile).
	/// </summary>
	/// <param name="jtr">The text reader containing at its current location the serialized dataset envelope.</param>
	/// <param name="edsoi">
	///  Information about the owner of this embedded dataset so that an `EmbeddedDatasetOwner` can be created if
	///  appropriate.
	/// </param>
	/// <returns>The loaded dataset.</returns>
	protected Dataset? LoadEmbedded(JsonTextReader jtr, EmbeddedDatasetOwnerInfo? edsoi)
	{
		// Reading continues from the reader's current position and leaves it just after the
		// envelope's closing brace.
		Reader = jtr;
		return LoadImpl(false, edsoi).Item1;
	}

	/// <summary>
	///  Deserializes a dataset from a string. This is a special case that is only used to deserialize embedded
	///  datasets that have been copied to the clipboard and are being pasted into another dataset. Any dataset
	///  containing copied embedded datasets can only be saved to a JSON file. Therefore, this is a form of
	///  deserialization that only operates in memory.
	/// </summary>
	/// <param name="strr">
	///  The string to deserialize, containing at some index the serialized dataset envelope.
	/// </param>
	/// <param name="edsoi">
	///  Information about the owner of this embedded dataset so that an `EmbeddedDatasetOwner` can be created if
	///  appropriate.
	/// </param>
	/// <returns>The loaded dataset.</returns>
	protected Dataset LoadDirect(StringReader strr, EmbeddedDatasetOwnerInfo? edsoi)
	{
		Reader = new JsonTextReader(strr);
		return LoadImpl(false, edsoi).Item1;
	}

	/// <summary>
	///  Serializes a dataset to a JSON file.
	/// </summary>
	/// <param name="ds">The dataset to serialize.</param>
	/// <param name="dsp">
	///  Description of the dataset used to create a new owner, or <c>null</c> if the <paramref name="ds"/> is an
	///  embedded dataset.
	/// </param>
	/// <param name="strFilename">The filename to use.</param>
	/// <param name="bSaveProviderInfo">
	///  A flag indicating whether to save the <see cref="DatasetProviderInfo"/> object to the JSON.
	/// </param>
	protected void SaveStandAlone(Dataset ds, IDatasetProvider? dsp, string strFilename, bool bSaveProviderInfo)
	{
		using StreamWriter sw = new(strFilename);
		// Indented output. The using declaration disposes the stream writer if saving throws
		// before the Close below.
		Writer = new JsonTextWriter(sw) { Formatting = Formatting.Indented };
		SaveImpl(ds, dsp, bSaveProviderInfo);
		sw.Close();
	}

	/// <summary>
	///  Serializes an embedded dataset to a JSON text writer.
	/// </summary>
	/// <param name="ds">The dataset to serialize, or <c>null</c> as a special case.</param>
	/// <param name="jtw">
	///  The writer stream to serialize to.
	/// </param>
	protected void SaveEmbedded(Dataset? ds, JsonTextWriter jtw)
	{
		Writer = jtw;
		if (ds == null)
		{
			// A null embedded dataset is written as a JSON null, and LoadImpl reads it back as a
			// null dataset.
			Writer.WriteNull();
			return;
		}
		// Embedded saves never include provider info, which is why LoadEmbedded and LoadDirect
		// load with the flag false.
		SaveImpl(ds, null, false);
	}

	/// <summary>
	///  Serializes an embedded dataset to a string. This is a special case that is only used to serialize embedded
	///  datasets to be copied to the clipboard and pasted into another dataset. Any dataset containing copied
	///  embedded datasets can only be saved to a JSON file. Therefore, this is a form of serialization that only
	///  operates in memory.
	/// </summary>
	/// <param name="ds">
	///  The dataset to serialize.
	/// </param>
	/// <param name="strw">The string to serialize to.</param>
	protected void SaveDirect(Dataset ds, StringWriter strw)
	{
		// The JSON writer is not closed here, so the StringWriter stays open for the caller.
		JsonTextWriter jtw = new(strw) { Formatting = Formatting.Indented };
		Writer = jtw;
		SaveImpl(ds, null, false);
	}

	/// <summary>
	///  Find a dataset given the dataset provider info.
	/// </summary>
	/// <param name="dsp">Information about the dataset provider.</param>
	/// <param name="strBasePath">A path (typically the current directory) to start searching in.</param>
	/// <returns>
	///  The path and filename of the dataset provider, or <c>null</c> if it could not be located.
	/// </returns>
	public string? LocateFromProviderInfo(IDatasetProvider dsp, string strBasePath)
	{
		// Only providers of a known dataset kind can be located.
		if (dsp.ProviderDatasetKind is DatasetKind.Unknown)
		{
			// An unknown kind cannot be located. Only the other kinds reach the type check and
			// FindProviderPath.
			throw new InvalidOperationException("Dataset providers of type " +
												BetterEnums.DatasetKindEnum.AllItems[dsp.ProviderDatasetKind].Text +
												" cannot be located.");
		}

		// Ensure that the dataset provider is in fact of this datatype.
		if (dsp.ProviderDatasetKind != DatasetKind)
		{
			throw new InvalidOperationException(
				$"The dataset provider info object hints at a provider of type {BetterEnums.DatasetKindEnum.AllItems[dsp.ProviderDatasetKind].Text}, but this persister is for type {BetterEnums.DatasetKindEnum.AllItems[DatasetKind].Text}.");
		}

		// Check that the filename indeed points to a directory; if it does not, remove the last path component. In
		// single-file mode, the strBasePath is the *path* to the persisted file, not the path to the directory where it
		// resides. In multi-file mode (package directory with datasets in subdirectories), the path is already a
		// directory.
		string? strDirPath;
		// A base path that does not exist throws here rather than producing a null result.
		FileAttributes fa = File.GetAttributes(strBasePath);
		if (fa.HasFlag(FileAttributes.Directory))
		{
			strDirPath = strBasePath;
		}
		else
		{
			// In single-file mode the file's own directory is searched.
			strDirPath = Path.GetDirectoryName(strBasePath);
		}

		// Really locate the dataset provider.
		return FindProviderPath(dsp, strDirPath);
	}

	/// <summary>
	///  Implementing method for dataset load operation.
	/// </summary>
	/// <param name="bLoadProviderInfo">
	///  A flag indicating whether the persisted <see cref="DatasetProviderInfo"/> object should also be loaded.
	/// </param>
	/// <param name="edsoi">
	///  Owner information to pass to the dataset provider, if it is an embedded dataset.
	/// </param>
	/// <returns>A 3-tuple consisting of the loaded dataset (<c>null</c> for a <c>null</c> JSON value), its
	///  associated dataset provider information, and a flag indicating whether the persisted dataset version matches
	///  the current format revision.</returns>
	private (Dataset?, DatasetProviderInfo?, bool) LoadImpl(bool bLoadProviderInfo, EmbeddedDatasetOwnerInfo? edsoi)
	{
		// A JSON null in place of the envelope yields a null dataset. This is the counterpart of
		// SaveEmbedded writing null.
		if (!ReadStartObject())
		{
			return (null, null, false);
		}
		int iEnvelopeRevision = LoadPreamble();
		DatasetProviderInfo? dspReturn = null;
		if (bLoadProviderInfo)
		{
			// The provider section exists only if the save passed bSaveProviderInfo. The flag must
			// match the save, or the next reads look for the wrong property.
			dspReturn = LoadDatasetProviderInfo();
		}
		(Dataset dsReturn, bool bFormatRevisionCurrent) = LoadDatasetSection(edsoi);
		ReadEndObject();

		// True only when both the envelope revision and the dataset revision are current. False
		// means the file came from an older, still supported revision.
		return (dsReturn, dspReturn, iEnvelopeRevision == k_iEnvelopeRevisionCurrent && bFormatRevisionCurrent);
	}

	/// <summary>
	///  Loads the LogosLink preamble from the JSON file.
	/// </summary>
	/// <returns>The format revision number of the file.</returns>
	private int LoadPreamble()
	{
		// The preamble is read positionally and must follow the property order of SavePreamble.
		// The producer name and version are read only to advance past them.
		ReadPropertyName("LogosLinkPreamble");
		ReadStartObject();
		int iEnvelopeRevision = ReadPropertyValue<int>("FormatRevision");
		ReadPropertyName("Producer");
		ReadStartObject();
		ReadPropertyValue<string>("Name");
		ReadPropertyValue<string>("Version");
		ReadEndObject();
		ReadEndObject();

		// ReSharper disable once RedundantLogicalConditionalExpressionOperand
		// ReSharper disable once RedundantBoolCompare
		if (iEnvelopeRevision != k_iEnvelopeRevisionCurrent && k_isEnvelopeRevisionSupported.Contains(iEnvelopeRevision)
			== false)
		{
			if (iEnvelopeRevision < k_iEnvelopeRevisionCurrent)
			{
				throw NewPersistenceException(
					$"Dataset of type {DatasetKind} is persisted using envelope revision {iEnvelopeRevision}, which is no longer supported. You need an older version of LogosLink.");
			}

			throw NewPersistenceException($"Dataset of type {DatasetKind} is persisted using envelope revision {
				iEnvelopeRevision}, which is not supported. You need a newer version of LogosLink.");
		}
		return iEnvelopeRevision;
	}

	/// <summary>
	///  Loads the dataset provider info from the JSON file.
	/// </summary>
	/// <returns>A <see cref="DatasetProviderInfo"/> object.</returns>
	private DatasetProviderInfo? LoadDatasetProviderInfo()
	{
		ReadPropertyName("Provider");
		// A null provider, as written by SaveDatasetProviderInfo for a null dsp, returns null
		// without reading further.
		if (!ReadStartObject()) // Check for null.
		{
			return null;
		}

		// Load the remaining properties.
		DatasetKind dk = ReadPropertyValue<DatasetKind>("DatasetKind");
		Guid guidDS = ReadPropertyValue<Guid>("DatasetGuid");
		string strName = ReadPropertyValue<string>("DatasetName");
		string strSourceElementKind = ReadPropertyValue<string>("ElementKind");
		int iSourceElementId = ReadPropertyValue<int>("ElementId");
		string? strSourceElementName = ReadPropertyValue<string?>("ElementName");
		ReadEndObject();

		return new DatasetProviderInfo(dk, guidDS, strName, strSourceElementKind, iSourceElementId, strSourceElementName);
	}

	/// <summary>
	///  Loads a dataset from the JSON file.
	/// </summary>
	/// <param name="edsoi">
	///  Owner information to pass to the dataset provider, if it is an embedded dataset.
	/// </param>
	/// <returns>
	///  A tuple combining the loaded dataset and a flag telling whether the format revision is current or not.
	/// </returns>
	private (Dataset, bool) LoadDatasetSection(EmbeddedDatasetOwnerInfo? edsoi)
	{
		ReadPropertyName("Dataset");
		ReadStartObject();
		int iDatasetFormatRevision = ReadPropertyValue<int>("FormatRevision");
		// The current revision is accepted even if it is absent from
		// DatasetFormatRevisionSupported. Any other revision must be listed there to load.
		if (iDatasetFormatRevision != DatasetFormatRevisionCurrent
			&& DatasetFormatRevisionSupported.Contains(iDatasetFormatRevision) == false)
		{
			if (iDatasetFormatRevision < DatasetFormatRevisionCurrent)
			{
				throw NewPersistenceException($"Dataset of type {DatasetKind} is persisted using revision {
					iDatasetFormatRevision}, which is no longer supported. You need an older version of LogosLink.");
			}

			throw NewPersistenceException($"Dataset of type {DatasetKind} is persisted using revision {
				iDatasetFormatRevision}, which is not supported. You need a newer version of LogosLink.");
		}
		// The persisted revision is passed on, so a subclass can read a supported legacy layout. A
		// legacy load makes the returned flag false.
		Dataset ds = LoadDataset(iDatasetFormatRevision, edsoi);
		ReadEndObject();

		return (ds, iDatasetFormatRevision == DatasetFormatRevisionCurrent);
	}

	/// <summary>
	///  Load the dataset details (common for all datasets).
	/// </summary>
	/// <returns>A structure containing the dataset details.</returns>
	protected DatasetDetails ReadDatasetDetails()
	{
		// The field order must match WriteDatasetDetails exactly.
		Guid guid = ReadPropertyValue<Guid>("Guid");
		string name = ReadPropertyValue<string>("Name");
		string creatorName = ReadPropertyValue<string>("CreatorName");
		DateTime creationTime = ReadPropertyValue<DateTime>("CreationTime");
		string lastSavedByName = ReadPropertyValue<string>("LastSavedByName");
		DateTime lastSaveTime = ReadPropertyValue<DateTime>("LastSaveTime");
		string description = ReadPropertyValue<string>("Description");
		int iLastAssignedId = ReadPropertyValue<int>("LastAssignedId");

		return new DatasetDetails(guid, name, creatorName, creationTime, lastSavedByName, lastSaveTime, description,
			iLastAssignedId);
	}

	/// <summary>
	///  Loads a <see cref="TextContent"/> value.
	/// </summary>
	/// <param name="contx">The container of the text content.</param>
	/// <param name="strName">
	///  The name of the property.
	/// </param>
	/// <returns>The text content that was loaded.</returns>
	protected TextContent ReadPropertyValueTextContent(IContainsText contx, string strName)
	{
		ReadPropertyName(strName);
		ReadStartObject();
		// The read order matches the write order in WritePropertyValue(string, TextContent). Note
		// that the constructor takes IsTextReadOnly before AllowEmpty.
		bool bAllowEmpty = ReadPropertyValue<bool>("AllowEmpty");
		bool bIsTextReadOnly = ReadPropertyValue<bool>("IsTextReadOnly");
		string strText = ReadPropertyValue<string>("Text");
		Language? lan = ReadPropertyValue<Language?>("Language");
		ReadEndObject();
		return new TextContent(contx, strText, lan ?? Language.Unknown, bIsTextReadOnly, bAllowEmpty);
	}

	/// <summary>
	///  Loads a generic Option Item.
	/// </summary>
	/// <typeparam name="T">The type of the option item.</typeparam>
	/// <param name="strName">
	///  The property name to read.
	/// </param>
	/// <param name="opl">
	///  The option list to read from.
	/// </param>
	/// <returns>The loaded item.</returns>
	protected T? ReadPropertyValueOptionItem<T>(string strName, OptionList opl) where T : OptionItem
	{
		int? iId = ReadPropertyValue<int?>(strName);
		// JSON null gives null. Otherwise the stored id indexes opl.Items, and the cast throws if
		// the item found there is not a T.
		return iId == null ? default(T?) : (T)opl.Items[iId.Value];
	}

	/// <summary>
	///  Load a whole collection of option lists.
	/// </summary>
	/// <param name="strSetName">
	///  The name of the property array that holds the option lists.
	/// </param>
	/// <param name="ds">The dataset from which to find existing option lists.</param>
	/// <param name="funcLoadNewOptionList">
	///  Function to be run on each new option list (i.e., option lists that are not already part of the dataset) that
	///  creates the new option list object that should be used - for example, if the option list requires an
	///  additional property to be passed to its constructor to configure it. Often, this parameter will be
	///  <c>null</c>.
	/// </param>
	protected void ReadOptionListSet(string strSetName, Dataset ds, Func<int, string, OptionList>? funcLoadNewOptionList)
	{
		// A count of zero skips the loop, but the array's end is still consumed.
		int iCount = ReadStartArray(strSetName);
		for (int iOption = 0; iOption < iCount; iOption++)
		{
			ReadStartObject();
			int iId = ReadPropertyValue<int>("Id");
			string strName = ReadPropertyValue<string>("Name");
			OptionList? opl;

			// If there was no callback function provided, look up the option list first.
			if (funcLoadNewOptionList == null)
			{
				// Without a callback, only lists already in ds are filled. An unknown id yields
				// null and its items are discarded. With a callback, a null return likewise
				// discards the items.
				opl = ds.OptionLists.FirstOrDefault(opl => opl.Id == iId);
			}
			else
			{
				opl = funcLoadNewOptionList(iId, strName);
			}

			// If no option list was obtained, its items are skipped; otherwise they are loaded into it.
			bool bDoNotLoad = opl == null;
			// The items array is read even when the list is skipped. This advances the reader past
			// it, because every read is positional and skipping it would desynchronise the rest of
			// the file.
			int iItems = ReadStartArray("Items");
			for (int iItem = 0; iItem < iItems; iItem++)
			{
				ReadStartObject();
				// iId and strName are reused for the items, which overwrites the list's id and
				// name. They must already have been consumed by the lookup or the callback above.
				iId = ReadPropertyValue<int>("Id");
				strName = ReadPropertyValue<string>("Name");
				string? strDescription = ReadPropertyValue<string?>("Description");
				if (!bDoNotLoad) // opl is definitely not null here
				{
					opl!.LoadItem(iId, strName).Description = strDescription;
				}
				ReadEndObject();
			}
			ReadEndArray();
			ReadEndObject();
		}
		ReadEndArray();
	}

	/// <summary>
	///  Loads the bookmark set.
	/// </summary>
	/// <param name="strSetName">
	///  The name of the property array that holds the bookmarks.
	/// </param>
	/// <param name="ds">
	///  The dataset to load the bookmarks to.
	/// </param>
	protected void ReadBookmarkSet(string strSetName, Dataset ds)
	{
		int iBookmarks = ReadStartArray(strSetName);
		for (int i = 0; i < iBookmarks; i++)
		{
			ReadStartObject();
			int iId = ReadPropertyValue<int>("Id");
			string strCreatorName = ReadPropertyValue<string>("CreatorName");
			DateTime dtCreationTime = ReadPropertyValue<DateTime>("CreationTime");
			// The target is resolved against ds.Elements, so the elements must already be in ds
			// when bookmarks are read.
			Element? el = ReadPropertyValueItem<Element>("TargetElement", ds.Elements);
			ds.LoadBookmark(iId, strCreatorName, dtCreationTime, el);
			ReadEndObject();
		}

		ReadEndArray();
	}

	/// <summary>
	///  Loads the comment set.
	/// </summary>
	/// <param name="strSetName">
	///  The name of the property array that holds the comments.
	/// </param>
	/// <param name="ds">
	///  The dataset to load the comments to.
	/// </param>
	protected void ReadCommentSet(string strSetName, Dataset ds)
	{
		int iComments = ReadStartArray(strSetName);
		for (int i = 0; i < iComments; i++)
		{
			ReadStartObject();
			int iId = ReadPropertyValue<int>("Id");
			// The source comment is looked up in ds.Comments as it stands when this entry is read,
			// so it can only be found if it was loaded earlier in this array. WriteCommentSet
			// emits comments in DependencySortKey order for this reason.
			Comment? comSrc = ReadPropertyValueItem<Comment>("SourceComment", ds.Comments);
			string strCreatorName = ReadPropertyValue<string>("CreatorName");
			DateTime dtCreationTime = ReadPropertyValue<DateTime>("CreationTime");
			string strLastEditedByName = ReadPropertyValue<string>("LastEditedByName");
			DateTime dtLastEditTime = ReadPropertyValue<DateTime>("LastEditTime");
			// As with bookmarks, the target element must already be in ds.Elements.
			Element? el = ReadPropertyValueItem<Element>("TargetElement", ds.Elements);
			string strText = ReadPropertyValue<string>("Text");
			ds.LoadComment(iId, strCreatorName, dtCreationTime, strLastEditedByName, dtLastEditTime, el, strText, comSrc);
			ReadEndObject();
		}

		ReadEndArray();
	}

	/// <summary>
	///  Implementing method for dataset save operation.
	/// </summary>
	/// <param name="ds">The dataset to serialize.</param>
	/// <param name="dsp">
	///  Description of the dataset used to create a new owner, or <c>null</c> if the <paramref name="ds"/> is an
	///  embedded dataset.
	/// </param>
	/// <param name="bSaveProviderInfo">
	///  A flag indicating whether to save the <see cref="DatasetProviderInfo"/> object to the JSON.
	/// </param>
	private void SaveImpl(Dataset ds, IDatasetProvider? dsp, bool bSaveProviderInfo)
	{
		// The sections are written in the order preamble, optional provider, dataset. LoadImpl
		// reads them in exactly this order.
		Writer.WriteStartObject();
		SavePreamble();
		if (bSaveProviderInfo)
		{
			SaveDatasetProviderInfo(dsp);
		}

		SaveDatasetSection(ds);

		Writer.WriteEndObject();
	}

	/// <summary>
	///  Saves the LogosLink preamble to the JSON file.
	/// </summary>
	private void SavePreamble()
	{
		Type tThis = GetType();
		// The version comes from the assembly of the concrete persister type. If it cannot be
		// obtained, it is written as null.
		AssemblyName? an = Assembly.GetAssembly(tThis)?.GetName();
		Writer.WritePropertyName("LogosLinkPreamble");
		Writer.WriteStartObject();
		WritePropertyValue("FormatRevision", k_iEnvelopeRevisionCurrent);
		Writer.WritePropertyName("Producer");
		Writer.WriteStartObject();
		// The runtime type's full name is recorded, not the name of this base class.
		WritePropertyValue("Name", tThis.FullName);
		WritePropertyValue("Version", an?.Version?.ToString());
		Writer.WriteEndObject();
		Writer.WriteEndObject();
	}

	/// <summary>
	///  Saves the dataset provider info to the JSON file.
	/// </summary>
	/// <param name="dsp">
	///  Description of the dataset used to create a new owner, or <c>null</c> if the <paramref name="dsp"/> is an
	///  embedded dataset.
	/// </param>
	private void SaveDatasetProviderInfo(IDatasetProvider? dsp)
	{
		Writer.WritePropertyName("Provider");
		if (dsp == null)
		{
			Writer.WriteNull();
			return;
		}
		Writer.WriteStartObject();
		// The property order must match LoadDatasetProviderInfo, which reads positionally.
		WritePropertyValue("DatasetKind", dsp.ProviderDatasetKind);
		WritePropertyValue("DatasetGuid", dsp.ProviderDatasetGuid);
		WritePropertyValue("DatasetName", dsp.ProviderDatasetName);
		WritePropertyValue("ElementKind", dsp.ProviderElementKind);
		WritePropertyValue("ElementId", dsp.ProviderElementId);
		WritePropertyValue("ElementName", dsp.ProviderElementName);
		Writer.WriteEndObject();
	}

	/// <summary>
	///  Saves the dataset to the JSON file.
	/// </summary>
	/// <param name="ds">The dataset to save.</param>
	private void SaveDatasetSection(Dataset ds)
	{
		Writer.WritePropertyName("Dataset");
		Writer.WriteStartObject();

		// Save a dataset header.
		WritePropertyValue("FormatRevision", DatasetFormatRevisionCurrent);
		// FormatRevision must come first in the section, because LoadDatasetSection reads it
		// before handing over to LoadDataset.
		SaveDataset(ds);

		Writer.WriteEndObject();
	}

	/// <summary>
	///  Implements a method to load the dataset from the JSON file.
	/// </summary>
	/// <param name="iDatasetRevision">The format revision the dataset was persisted with.</param>
	/// <param name="edsoi">
	///  Owner information to pass to the dataset provider, if it is an embedded dataset.
	/// </param>
	/// <returns>The loaded dataset.</returns>
	protected abstract Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo? edsoi);

	/// <summary>
	///  Implements a method to save the dataset to the JSON file.
	/// </summary>
	/// <param name="ds">The dataset to save.</param>
	protected abstract void SaveDataset(Dataset ds);

	/// <summary>
	///  Implements a method to find a dataset given the dataset provider info.
	/// </summary>
	/// <param name="dsp">Information about the dataset provider.</param>
	/// <param name="strInitialDirectory">A path (typically the current directory) to start searching in.</param>
	/// <returns>
	///  The path and filename of the dataset provider, or <c>null</c> if it could not be located.
	/// </returns>
	protected abstract string? FindProviderPath(IDatasetProvider dsp, string strInitialDirectory);

	/// <summary>
	///  Write dataset details (common for all datasets).
	/// </summary>
	/// <param name="ds">The dataset to write to.</param>
	protected void WriteDatasetDetails(Dataset ds)
	{
		// Update some details first.
		ds.LastSavedByName = UserName;
		// Saving changes the dataset itself. The saving user and the UTC time are stored before
		// they are written, and they stay set even if a later write fails.
		ds.LastSaveTime = DateTime.UtcNow;

		// Now write them down.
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
	///  Write the reference to a different item as a property value. The referenced item is identified by its id.
	/// </summary>
	/// <param name="strName">The name of the property to be set.</param>
	/// <param name="itValue">The item whose id should be set or <c>null</c> to write a <c>null</c> value.</param>
	protected void WritePropertyValue(string strName, Item itValue)
	{
		Writer.WritePropertyName(strName);
		// A null reference is written as JSON null, so a reader of this property must accept null.
		if (itValue == null)
		{
			Writer.WriteNull();
		}
		else
		{
			Writer.WriteValue(itValue.Id);
		}
	}

	/// <summary>
	///  Write the references to a list of items as a property list value. The referenced items are identified by their
	///  ids.
	/// </summary>
	/// <param name="strName">The name of the property list to be set.</param>
	/// <param name="itsValues">The list of items whose ids should be set.</param>
	protected void WritePropertyValue(string strName, IEnumerable<Item> itsValues)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteStartArray();
		foreach (Item itValue in itsValues)
		{
			Writer.WriteValue(itValue.Id);
		}
		Writer.WriteEndArray();
	}

	/// <summary>
	///  Write a text value.
	/// </summary>
	/// <param name="strName">The name of the property to be set.</param>
	/// <param name="txcon">
	///  The text content object to write (<c>null</c> not allowed).
	/// </param>
	protected void WritePropertyValue(string strName, TextContent txcon)
	{
		Writer.WritePropertyName(strName);
		Writer.WriteStartObject();
		WritePropertyValue("AllowEmpty", txcon.AllowEmpty);
		WritePropertyValue("IsTextReadOnly", txcon.IsTextReadOnly);
		WritePropertyValue("Text", txcon.Text);
		WritePropertyValue("Language", txcon.Language);
		Writer.WriteEndObject();
	}

	/// <summary>
	///  Saves a set of option lists.
	/// </summary>
	/// <param name="strSetName">The name of the property array that was used for this set.</param>
	/// <param name="opls">Set of option lists to save. May be empty, but not <c>null</c>.</param>
	protected void WriteOptionListSet(string strSetName, IEnumerable<OptionList> opls)
	{
		// Start the array. The Linq Count() extension is *not* slow for instances of IList.
		WriteStartPropertyArray(strSetName, opls.Count());
		foreach (OptionList opl in opls)
		{
			// Start the object.
			Writer.WriteStartObject();
			WritePropertyValue("Id", opl.Id);
			WritePropertyValue("Name", opl.Name);

			// Save the items in the item array.
			WriteStartPropertyArray("Items", opl.Items.Count);
			foreach (OptionItem oi in opl.Items)
			{
				Writer.WriteStartObject();
				WritePropertyValue("Id", oi.Id);
				WritePropertyValue("Name", oi.Name);
				WritePropertyValue("Description", oi.Description);
				Writer.WriteEndObject();
			}

			// End the item array.
			WriteEndPropertyArray();

			// End the object.
			Writer.WriteEndObject();
		}

		// End the array.
		WriteEndPropertyArray();
	}

	/// <summary>
	///  Save a bookmark set.
	/// </summary>
	/// <param name="strSetName">The name of the property array that is used for this set.</param>
	/// <param name="bmks">
	///  The bookmarks to save. May be empty, but not <c>null</c>.
	/// </param>
	protected void WriteBookmarkSet(string strSetName, IEnumerable<Bookmark> bmks)
	{
		// The count written must equal the number of entries that follow, because loaders loop on
		// the count that ReadStartArray returns.
		WriteStartPropertyArray(strSetName, bmks.Count());
		foreach (Bookmark bmk in bmks)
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

	/// <summary>
	///  Save a comment set.
	/// </summary>
	/// <param name="strSetName">The name of the property array that is used for this set.</param>
	/// <param name="coms">
	///  The comments to save. May be empty, but not <c>null</c>.
	/// </param>
	protected void WriteCommentSet(string strSetName, IEnumerable<Comment> coms)
	{
		WriteStartPropertyArray(strSetName, coms.Count());
		// Sorting only changes the order, never the number of entries, so the count written above
		// still matches. Loading resolves SourceComment against comments already read, so this
		// order must be kept.
		foreach (Comment com in coms.OrderBy(com => com.DependencySortKey))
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
