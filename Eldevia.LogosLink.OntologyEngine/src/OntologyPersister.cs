using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;

using Eldevia.Selsaria.ModellingEngine;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.OntologyEngine
{
	/// <summary>
	/// <para>
	/// <b>The ontology persister is the centralized persistence component of the ontology engine.</b>
	/// </para>
	/// <para>
	/// For a general overview of what should be kept in mind when trying to understand a persister, refer to
	/// <see cref="DatasetPersister" /> to which the ontology persister is inherently related.
	/// </para>
	/// <para>
	/// <b>Preamble -</b> The ontology persister is probably the most complex of the various persisters. First, this stems
	/// from the simple fact that the data model the ontology persister takes care of is clearly the most complex
	/// LogosLink data model. And second, this stems from <see cref="Ontology" /> datasets (in the current design of the
	/// LogosLink Modelling Framework) being never embedded. This means that an ontology definitely has its own
	/// persistent file. Consequently, the ontology persister can fully take care of that, without needing other
	/// dataset persisters.
	/// </para>
	/// <para>
	/// The ontology persister's current revision is <b>@(CurrentPersisterRevision)</b>.
	/// </para>
	/// <seealso cref="DatasetPersister" />
	/// <seealso cref="Ontology" />
	/// </summary>
	public class OntologyPersister : DatasetPersister
	{

		#region Public constants

		/// <summary>
		/// The ontology persister's file extension.
		/// </summary>
		public const string		OntologyFileExtension = "llo";

		#endregion


		#region Private constants

		/// <summary>
		/// Ontology data model revision 1.
		/// </summary>
		private const int		km_iDatasetFormatRevisionCurrent_1 = 1;

		/// <summary>
		/// Ontology data model revision 2.
		/// </summary>
		private const int		km_iDatasetFormatRevisionCurrent_2 = 2;

		/// <summary>
		/// Ontology data model revision 3.
		/// </summary>
		private const int		km_iDatasetFormatRevisionCurrent_3 = 3;

		#endregion


		#region Private state

		/// <summary>
		/// A hash set containing all member item names encountered during the current load. This is required to ensure
		/// unicity of member item names when loading past ontologies if they relate to obsolete ontology data model
		/// revisions that did not take care of unicity.
		/// </summary>
		private readonly HashSet<string>			m_hshAllNames = new HashSet<string>();

		#endregion


		#region Constructors

		/// <summary>
		/// Constructs an ontology persister.
		/// </summary>
		/// <param name="strUserName">The name of the user using the ontology persister.</param>
		public OntologyPersister(string strUserName) : base(strUserName)
		{
		}

		#endregion


		#region Overridden props

		/// <summary>
		/// The kind of dataset supported by this dataset writer.
		/// </summary>
		public override DatasetKind DatasetKind
		{
			get { return DatasetKind.Ontology; }
		}

		/// <summary>
		/// The revision of the present persister (the revision of the ontology persister with which it persists
		/// ontologies).
		/// </summary>
		public override int DatasetFormatRevisionCurrent
		{
			// New files are always written in revision 3 layout.
			get { return km_iDatasetFormatRevisionCurrent_3; }
		}

		/// <summary>
		/// All ontology data model revisions recognized by this persister.
		/// </summary>
		public override IEnumerable<int> DatasetFormatRevisionSupported
		{
			// These are the older revisions that LoadDataset can still read. Each one needs a
			// matching branch there.
			get { return new int[] { km_iDatasetFormatRevisionCurrent_1, km_iDatasetFormatRevisionCurrent_2 }; }
		}

		#endregion


		#region Public methods

		/// <summary>
		/// Loads the ontology persisted in a given <b>LogosLink Ontology</b> file located on a given dataset provider,
		/// and returns it. Ontologies are never embedded. Hence a specific method simpler than
		/// <see cref="DatasetPersister.Load" />.
		/// </summary>
		/// <remarks>
		/// This method is part of the general thread safety contract of the LogosLink Modelling Framework as described
		/// in the preamble of the <see cref="Dataset" /> class. It thus reentrantly acquires the datasets' writing lock.
		/// </remarks>
		/// <param name="strFilename">The name of the file from which to read the ontology.</param>
		/// <param name="edsoi">
		/// Information about the owner of the ontology if the owner is an embedded dataset, <b>null</b> if the owner is
		/// not an embedded dataset.
		/// </param>
		/// <returns>
		/// All data concerning the loaded ontology. If that data is consistent, the final ontology will be accessible via
		/// the <see cref="DatasetWithInfo{T}.Dataset" /> property of the returned object. If the data was not consistent,
		/// the ontology will responsibly be <b>null</b>.
		/// </returns>
		/// <seealso cref="SaveOntology(Ontology,IDatasetProvider,string)" />
		public DatasetWithInfo<Ontology>  LoadOntology(string strFilename, EmbeddedDatasetOwnerInfo edsoi = null)
		{
			// A null dataset from LoadStandAlone becomes an exception here. The returned wrapper
			// therefore always carries an ontology.
			(Dataset ds, DatasetProviderInfo dsp, bool blnConverted) tplWithInfo = LoadStandAlone(strFilename, true, edsoi);

			if (tplWithInfo.ds == null)
				throw new PersistenceException("Could not load the ontology from '" + strFilename + "'.");

			// The converted flag from the stand-alone load is passed through unchanged.
			return new DatasetWithInfo<Ontology>((Ontology)tplWithInfo.ds, tplWithInfo.dsp, tplWithInfo.blnConverted);
		}

		/// <summary>
		/// Loads the ontology persisted in a given Json text reader, which is assumed to be positioned exactly at the
		/// beginning of the ontology's Json payload, and returns it. Ontologies are never embedded. Hence a specific
		/// method simpler than <see cref="DatasetPersister.Load" />.
		/// </summary>
		/// <remarks>
		/// This method is not part of the general thread safety contract of the LogosLink Modelling Framework as
		/// described in the preamble of the <see cref="Dataset" /> class. It thus does not acquire the datasets'
		/// writing lock.
		/// </remarks>
		/// <param name="jtr">The Json text reader to use to load the ontology from.</param>
		/// <param name="edsoi">
		/// Information about the owner of the ontology if the owner is an embedded dataset, <b>null</b> if the owner is
		/// not an embedded dataset.
		/// </param>
		/// <returns>The newly loaded ontology.</returns>
		/// <seealso cref="SaveOntology(Ontology,JsonTextWriter)" />
		public Ontology LoadOntology(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
		{
			return (Ontology)LoadEmbedded(jtr, edsoi);
		}

		/// <summary>
		/// Saves a given ontology to a given <b>LogosLink Ontology</b> file located on a given dataset provider. The
		/// given ontology is specified to always have read/write access when persisting it on the specified dataset
		/// provider. This method specifically persists the whole ontology, i.e., all attached data models are
		/// persisted. Ontologies are never embedded. Hence a specific method simpler than
		/// <see cref="DatasetPersister.Save" />.
		/// </summary>
		/// <remarks>
		/// This method is part of the general thread safety contract of the LogosLink Modelling Framework as described
		/// in the preamble of the <see cref="Dataset" /> class. It thus reentrantly acquires the datasets' writing lock.
		/// </remarks>
		/// <param name="on">The ontology to save.</param>
		/// <param name="dsp">The dataset provider on which to persist the ontology.</param>
		/// <param name="strFilename">The name of the file that will contain the ontology.</param>
		/// <raises cref="Ontology.Saved" />
		/// <seealso cref="LoadOntology(string,EmbeddedDatasetOwnerInfo)" />
		public void SaveOntology(Ontology on, IDatasetProvider dsp, string strFilename)
		{
			SaveStandAlone(on, dsp, strFilename, true);

			// Saved is raised only after SaveStandAlone returns. A failing save raises no event.
			on.RaiseSaved();
		}

		/// <summary>
		/// Saves a given ontology to a given Json text writer. Ontologies are never embedded. Hence a specific method
		/// simpler than <see cref="DatasetPersister.Save" />.
		/// </summary>
		/// <remarks>
		/// This method is not part of the general thread safety contract of the LogosLink Modelling Framework as
		/// described in the preamble of the <see cref="Dataset" /> class. It thus does not acquire the datasets' writing
		/// lock.
		/// </remarks>
		/// <param name="on">The ontology to save.</param>
		/// <param name="jtw">The Json text writer to save the ontology to.</param>
		/// <raises cref="Ontology.Saved" />
		/// <seealso cref="LoadOntology(JsonTextReader,EmbeddedDatasetOwnerInfo)" />
		public void SaveOntology(Ontology on, JsonTextWriter jtw)
		{
			SaveEmbedded(on, jtw);

			// No event is raised when the ontology is null.
			on?.RaiseSaved();
		}

		#endregion


		#region Internal methods

		/// <summary>
		/// Directly deserializes a given string into an ontology.
		/// </summary>
		/// <param name="strr">The string to deserialize the ontology from.</param>
		/// <param name="edsoi">Information about the owner of the ontology.</param>
		/// <returns>The deserialized ontology.</returns>
		/// <seealso cref="SaveOntologyDirect" />
		internal Ontology LoadOntologyDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi)
		{
			// The cast assumes the direct payload holds an ontology.
			return (Ontology)LoadDirect(strr, edsoi);
		}

		/// <summary>
		/// Directly persists a given ontology into a string.
		/// </summary>
		/// <param name="on">The ontology to persist.</param>
		/// <param name="strw">The string to persist the ontology into.</param>
		/// <seealso cref="LoadOntologyDirect" />
		internal void SaveOntologyDirect(Ontology on, StringWriter strw)
		{
			SaveDirect(on, strw);
		}

		#endregion


		#region Private methods

		/// <summary>
		/// Makes a given name unique within the abstract category hierarchy. See the hash table
		/// <see cref="m_hshAllNames" /> for motivation. If the name is not unique, this method will make it unique by
		/// appending 2 to it. If 2 is not unique either, it will append 3. If 3 is not unique either, it will append 4.
		/// If 4 is not unique either, it will append 5. And so on.
		/// </summary>
		/// <param name="strBaseName">The name to make unique.</param>
		/// <returns>The unique name. (The unique name might be the base name itself, if the base name was unique.)</returns>
		private string MakeNameUnique(string strBaseName)
		{
			// Appends " 2", " 3" and so on until the name is not yet in m_hshAllNames, then
			// records the result. Example: with "Car" and "Car 2" already taken, "Car" becomes
			// "Car 3". The counter starts at 1 and is bumped before use, so the first suffix is
			// always 2. Generated names are recorded as well, so a later literal "Car 2" would
			// become "Car 2 2". A null name is recorded as null the first time. A second null
			// becomes " 2", because concatenating null yields an empty string.
			string	strUnique = strBaseName;
			int		i = 1;

			while (m_hshAllNames.Contains(strUnique))
			{
				i++;
				strUnique = strBaseName + " " + i;
			}

			m_hshAllNames.Add(strUnique);

			return strUnique;
		}

		#endregion


		#region Load impl

		/// <inheritdoc />
		protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo edsoi)
		{
			// The name set is per load and shared by categories and atoms alike. Clearing it here
			// keeps names from an earlier load on the same persister instance from forcing
			// suffixes. Because the set is shared, an atom whose name equals a category's name is
			// renamed too.
			m_hshAllNames.Clear();

			// Fresh persisters are created per load and carry the same user name as this one.
			var	tmpr = new TeamPersister(UserName);
			var	ctxr = new ContextPersister(UserName);

			// Must match the property name and object written at the start of SaveDataset.
			ReadPropertyName("Ontology");
			ReadStartObject();

			var	on = new Ontology(ReadDatasetDetails(), UserName, edsoi);

			string		strBaseUrl;
			TextContent	tcTextContent;

			// The top-level fields differ in order and content between revisions, and the reader
			// is strictly sequential. Each branch must therefore reproduce exactly the order that
			// revision wrote. Revision 3 has no IgnoreTextTokens. Revision 2 puts it first.
			// Revision 1 reads BaseUrl before it and TextContent last.
			if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_3)
			{
				// The text content is read in the context of the ontology under construction.
				tcTextContent = ReadPropertyValueTextContent(on, "TextContent");
				strBaseUrl = ReadPropertyValue<string>("BaseUrl");
			}
			else if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2)
			{
				SkipPropertyValueIgnoreTextTokens("IgnoreTextTokens");

				tcTextContent = ReadPropertyValueTextContent(on, "TextContent");
				strBaseUrl = ReadPropertyValue<string>("BaseUrl");
			}
			else
			{
				strBaseUrl = ReadPropertyValue<string>("BaseUrl");

				SkipPropertyValueIgnoreTextTokens("IgnoreTextTokens");

				tcTextContent = ReadPropertyValueTextContent(on, "TextContent");
			}

			on.BaseUrl = strBaseUrl;
			// The loaded text is copied into the ontology's own TextContent.
			on.TextContent.CopyFrom(tcTextContent);

			// The read-only state is applied only after the copy into the ontology's text content.
			if (tcTextContent.IsTextReadOnly)
				on.MakeTextContextReadOnly();

			ReadPropertyName("EmbeddedTeam");

			// The embedded team and context are loaded before any ontology item. Categories and
			// atoms resolve linked themes, agents and positions against EmbeddedContext.
			on.EmbeddedTeam = tmpr.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(on));

			ReadPropertyName("EmbeddedContext");

			// The context persister reads from this persister's Reader, so it must consume exactly
			// the EmbeddedContext value.
			on.EmbeddedContext = ctxr.LoadContext(Reader, new EmbeddedDatasetOwnerInfo(on));

			//
			// 1. Load term lists and terms & occurrences.
			//

			int			iListCount = ReadStartArray("TermLists");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int				iTermListId = ReadPropertyValue<int>("Id");
				TermListKind	tlk = ReadPropertyValue<TermListKind>("Kind");
				TermList		tl = on.LoadTermList(iTermListId, tlk);

				int				iTermCount = ReadStartArray("Terms");

				for (int j = 0; j < iTermCount; j++)
				{
					ReadStartObject();

					// From here on this variable holds the term's own id, not the term list's id.
					iTermListId = ReadPropertyValue<int>("Id");

					string	strName = ReadPropertyValue<string>("Name");
					string	strDescription = ReadPropertyValue<string>("Description");
					Term	trm = tl.LoadTerm(iTermListId, strName);

					trm.Description = strDescription;

					int				iOccCount = ReadStartArray("Occurrences");

					for (int k = 0; k < iOccCount; k++)
					{
						ReadStartObject();

						// Now holds the occurrence's id.
						iTermListId = ReadPropertyValue<int>("Id");

						TextRange	tr = ReadPropertyValue<TextRange>("Range");

						trm.LoadTermOccurrence(iTermListId, tr);

						ReadEndObject();
					}

					ReadEndArray();

					ReadEndObject();
				}

				ReadEndArray();

				ReadEndObject();
			}

			ReadEndArray();

			// Built only after every term list is loaded, so anchors can refer to terms from any
			// list.
			var	tes = new OntologyItemCollection<Term>() { on.Terms };

			//
			// 2. Load categories & their details (actually starting with the principal categories).
			//

			iListCount = ReadStartArray("Categories");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int			iCategoryId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				// Type and SuperTypes are looked up only among categories already loaded in this
				// array. This relies on the dependency ordering used by SaveDataset.
				Term		trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
				Category	catType = ReadPropertyValueItem<Category>("Type", on.Categories);
				string		strName = ReadPropertyValue<string>("Name");
				string		strDescription = ReadPropertyValue<string>("Definition");
				string		strExistenceTQualifier = ReadPropertyValue<string>("ExistenceTemporalQualifier");
				string		strExistenceSQualifier = ReadPropertyValue<string>("ExistenceSubjectiveQualifier");
				var			lstSuperTypes = ReadPropertyValueItemCollection("SuperTypes", on.Categories);
				// Without an embedded context the reference is still read against an empty
				// collection, so the stream advances past it. The value is then discarded below.
				Theme		thmLinked = ReadPropertyValueItem("LinkedTheme", on.EmbeddedContext?.Themes ?? new ItemCollection<Theme>());
				var			lstLinkedAgents = ReadPropertyValueItemCollection("LinkedAgents", on.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());

				// Due to long gone implementation defects, we can no longer trust obsolete ontologies to contain unique
				// category names, even though the darn UI is using, and must use, category names for resolution and
				// identification purposes. So we do make those names unique here, since we have no other means to
				// ensure reliable interoperability anymore.

				strName = MakeNameUnique(strName);

				Category	catThis = on.LoadCategory(iCategoryId, strIdentifier, catType, strName);

				catThis.Definition = strDescription;

				catThis.Anchor = trmAnchor2;

				catThis.ExistenceTemporalQualifier = strExistenceTQualifier;
				catThis.ExistenceSubjectiveQualifier = strExistenceSQualifier;

				lstSuperTypes.ForEach(catThis.AddSuperType);

				// Linked theme and agents are applied only when an embedded context exists.
				// Otherwise they were read against empty collections and are dropped.
				if (on.EmbeddedContext != null)
				{
					catThis.LinkedTheme = thmLinked;

					lstLinkedAgents.ForEach(catThis.AddLinkedAgent);
				}

				// The embedded context's positions are only dereferenced once per adherence. An
				// empty adherence array therefore loads even when there is no embedded context.
				ReadBlock_LinkedPositionAdherences(catThis);

				int				iPropertyCount = ReadStartArray("Properties");

				for (int j = 0; j < iPropertyCount; j++)
				{
					ReadStartObject();

					// From here on this variable holds the property's id.
					iCategoryId = ReadPropertyValue<int>("Id");
					strIdentifier = ReadPropertyValue<string>("Identifier");
					trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
					strName = ReadPropertyValue<string>("Name");
					strDescription = ReadPropertyValue<string>("Definition");

					Property	prpThis = catThis.LoadProperty(iCategoryId, strIdentifier, strName);

					prpThis.Definition = strDescription;

					prpThis.Anchor = trmAnchor2;

					ReadEndObject();
				}

				ReadEndArray();

				// Values are read after the properties, because each value resolves its property
				// against the entity's type.
				ReadBlock_Values("Values", catThis, tes);

				ReadEndObject();
			}

			ReadEndArray();

			//
			// 3. Load associations & their connections.
			//

			iListCount = ReadStartArray("Associations");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int			iAssocId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				Term		trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
				// Connections are created on their owner categories before the association exists.
				// All categories must therefore be loaded in step 2 first.
				Connection	cn1 = ReadBlock_Connection("PrimaryConnection", on, tes);
				Connection	cn2 = ReadBlock_Connection("SecondaryConnection", on, tes);

				Association	assoc = on.LoadAssociation(iAssocId, strIdentifier, cn1, cn2);

				assoc.Anchor = trmAnchor2;

				ReadEndObject();
			}

			ReadEndArray();

			//
			// 4. Load atoms & their values.
			//

			iListCount = ReadStartArray("Atoms");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int			iAtomId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				Term		trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
				Category	catType = ReadPropertyValueItem<Category>("Type", on.Categories);
				string		strName = ReadPropertyValue<string>("Name");
				string		strExistenceTQualifier = ReadPropertyValue<string>("ExistenceTemporalQualifier");
				string		strExistenceSQualifier = ReadPropertyValue<string>("ExistenceSubjectiveQualifier");
				Theme		thmLinked = ReadPropertyValueItem("LinkedTheme", on.EmbeddedContext?.Themes ?? new ItemCollection<Theme>());
				var			lstLinkedAgents = ReadPropertyValueItemCollection("LinkedAgents", on.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());

				// Due to long gone implementation defects, we can no longer trust obsolete ontologies to contain unique
				// atom names, even though the darn UI is using, and must use, atom names for resolution and
				// identification purposes. So we do make those names unique here, since we have no other means to
				// ensure reliable interoperability anymore.

				strName = MakeNameUnique(strName);

				// The atom's type is resolved among the categories loaded in step 2.
				Atom		atmThis = on.LoadAtom(iAtomId, strIdentifier, catType, strName);

				atmThis.Anchor = trmAnchor2;
				atmThis.ExistenceTemporalQualifier = strExistenceTQualifier;
				atmThis.ExistenceSubjectiveQualifier = strExistenceSQualifier;

				if (on.EmbeddedContext != null)
				{
					atmThis.LinkedTheme = thmLinked;

					// The agent list is applied only when an embedded context exists.
					lstLinkedAgents?.ForEach(atmThis.AddLinkedAgent);
				}

				ReadBlock_LinkedPositionAdherences(atmThis);

				ReadBlock_Values("Values", atmThis, tes);

				ReadEndObject();
			}

			ReadEndArray();

			//
			// 5. Load links & their references.
			//

			iListCount = ReadStartArray("Links");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int			iLinkId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				Term		trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
				// Associations are loaded in step 3, before links, so the link type can be
				// resolved here.
				Association	assocType = ReadPropertyValueItem<Association>("Type", on.Associations);
				// Each reference is resolved against the connection of the same side of the link's
				// association type.
				Reference	rf1 = ReadBlock_Reference("PrimaryReference", assocType.PrimaryConnection, tes);
				Reference	rf2 = ReadBlock_Reference("SecondaryReference", assocType.SecondaryConnection, tes);

				Link		link = on.LoadLink(iLinkId, strIdentifier, assocType, rf1, rf2);

				link.Anchor = trmAnchor2;

				ReadEndObject();
			}

			ReadEndArray();

			//
			// 6. Load denotations.
			//

			iListCount = ReadStartArray("Denotations");

			for (int i = 0; i < iListCount; i++)
			{
				ReadStartObject();

				int			iDenotationId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				TextRange	trOccurrence = ReadPropertyValue<TextRange>("Range");
				// Denotations come last among the items because their targets can be any concept
				// loaded in the earlier steps.
				Concept		cptTarget = ReadPropertyValueItem<Concept>("Target", on.Concepts);

				on.LoadDenotation(iDenotationId, strIdentifier, trOccurrence, cptTarget);

				ReadEndObject();
			}

			ReadEndArray();

			//
			// 7. Load generic misc items.
			//

			ReadBookmarkSet("Bookmarks", on);
			// Comments follow bookmarks, as SaveDataset writes them.
			ReadCommentSet("Comments", on);

			// Closes the object opened after the "Ontology" property name.
			ReadEndObject();

			//
			// 8. Return the successfully reloaded data model to the caller.
			//

			return on;
		}

		/// <summary>
		/// Subroutine of <see cref="LoadDataset" />. Reloads a given block of value information about a given entity.
		/// </summary>
		/// <param name="strBlockName">The name of the block to reload in the ontology Json file.</param>
		/// <param name="en">The entity owning the values to be reloaded.</param>
		/// <param name="tes">All terms of the ontology.</param>
		private void ReadBlock_Values(string strBlockName, Entity en, OntologyItemCollection<Term> tes)
		{
			int			iValueCount = ReadStartArray(strBlockName);

			for (int i = 0; i < iValueCount; i++)
			{
				ReadStartObject();

				int			iValueId = ReadPropertyValue<int>("Id");
				string		strIdentifier = ReadPropertyValue<string>("Identifier");
				Term		trmAnchor2 = ReadPropertyValueItem<Term>("Anchor", tes);
				// The entity's type and its properties must already be loaded, which the category
				// ordering and the step order ensure.
				Property	prpType = ReadPropertyValueItem<Property>("Type", en.Type.AllProperties);
				string		strContent = ReadPropertyValue<string>("Content");
				string		strPredicationTQualifier = ReadPropertyValue<string>("PredicationTemporalQualifier");
				string		strPredicationSQualifier = ReadPropertyValue<string>("PredicationSubjectiveQualifier");

				Value		vaThis = en.LoadValue(iValueId, strIdentifier, prpType, strContent);

				vaThis.Anchor = trmAnchor2;

				vaThis.PredicationTemporalQualifier = strPredicationTQualifier;
				vaThis.PredicationSubjectiveQualifier = strPredicationSQualifier;

				ReadEndObject();
			}

			ReadEndArray();
		}

		/// <summary>
		/// Subroutine of <see cref="LoadDataset" />. Reloads a given connection block of information about a given
		/// association.
		/// </summary>
		/// <param name="strBlockName">The name of the block to reload in the ontology Json file.</param>
		/// <param name="onOwner">The ontology owning the association.</param>
		/// <param name="tes">All terms of the ontology.</param>
		/// <returns>
		/// The loaded connection.
		/// </returns>
		private Connection ReadBlock_Connection(string strBlockName, Ontology onOwner, OntologyItemCollection<Term> tes)
		{
			// The whole block is consumed before the connection is created. A failing lookup thus
			// throws with the reader left inside this block.
			ReadPropertyName(strBlockName);
			ReadStartObject();

			int			iConnectionId = ReadPropertyValue<int>("Id");
			string		strIdentifier = ReadPropertyValue<string>("Identifier");
			Term		trmAnchor = ReadPropertyValueItem<Term>("Anchor", tes);
			Category	catOwner = ReadPropertyValueItem<Category>("OwnerCategory", onOwner.Categories);
			string		strName = ReadPropertyValue<string>("Name");
			string		strDescription = ReadPropertyValue<string>("Definition");

			ReadEndObject();

			// The connection is owned by the category named in the block, not by the association.
			var	cnt = catOwner.LoadConnection(iConnectionId, strIdentifier, strName);

			cnt.Definition = strDescription;

			cnt.Anchor = trmAnchor;

			return cnt;
		}

		/// <summary>
		/// Subroutine of <see cref="LoadDataset" />. Reloads a given reference block of information about a given link.
		/// </summary>
		/// <param name="strBlockName">The name of the block to reload in the ontology Json file.</param>
		/// <param name="cnType">The connection type of the connection that owns the reference to be loaded.</param>
		/// <param name="tes">All terms of the ontology.</param>
		/// <returns>The loaded reference.</returns>
		private Reference ReadBlock_Reference(string strBlockName, Connection cnType, OntologyItemCollection<Term> tes)
		{
			ReadPropertyName(strBlockName);
			ReadStartObject();

			int			iReferenceId = ReadPropertyValue<int>("Id");
			string		strIdentifier = ReadPropertyValue<string>("Identifier");
			Term		trmAnchor = ReadPropertyValueItem<Term>("Anchor", tes);
			// The owner is looked up only among the entities of the connection's owner. An entity
			// outside that set does not resolve.
			Entity		enOwner = ReadPropertyValueItem<Entity>("OwnerEntity", cnType.Owner.Entities);
			string		strPredicationTQualifier = ReadPropertyValue<string>("PredicationTemporalQualifier");
			string		strPredicationSQualifier = ReadPropertyValue<string>("PredicationSubjectiveQualifier");

			ReadEndObject();

			// All atoms and categories must already exist, because the reference is created on its
			// owner entity.
			var	rf = enOwner.LoadReference(iReferenceId, strIdentifier, cnType);

			rf.Anchor = trmAnchor;

			rf.PredicationTemporalQualifier = strPredicationTQualifier;
			rf.PredicationSubjectiveQualifier = strPredicationSQualifier;

			return rf;
		}

		/// <summary>
		/// Subroutine of <see cref="LoadDataset" />. Reloads the adherence links of a given entity to positions included
		/// in the context of the entity's owner ontology.
		/// </summary>
		/// <param name="en">The entity to be linked to positions.</param>
		private void ReadBlock_LinkedPositionAdherences(Entity en)
		{
			// The count returned here drives the loop, so it must equal the number of adherence
			// objects actually written.
			int		i, iAdherenceCount = ReadStartArray("LinkedPositionAdherences");

			for (i = 0; i < iAdherenceCount; i++)
			{
				ReadStartObject();

				var	pos = ReadPropertyValueItem<Position>("Position", en.Owner.EmbeddedContext.Positions);
				var	degree = ReadPropertyValue<AdherenceDegree>("Degree");

				en.AddLinkedPositionAdherence(pos, degree);

				ReadEndObject();
			}

			ReadEndArray();
		}

		#endregion


		#region Save impl

		/// <inheritdoc />
		protected override void SaveDataset(Dataset ds)
		{
			var	on = (Ontology)ds;
			// Fresh persisters are created per save and write through this persister's Writer.
			var	tmpr = new TeamPersister(UserName);
			var	ctxr = new ContextPersister(UserName);

			Writer.WritePropertyName("Ontology");
			Writer.WriteStartObject();

			WriteDatasetDetails(on);

			// This order (TextContent, then BaseUrl) must stay in step with the revision 3 branch
			// of LoadDataset.
			WritePropertyValue("TextContent", on.TextContent);
			WritePropertyValue("BaseUrl", on.BaseUrl);

			Writer.WritePropertyName("EmbeddedTeam");

			tmpr.SaveTeam(on.EmbeddedTeam, Writer);

			Writer.WritePropertyName("EmbeddedContext");

			ctxr.SaveContext(on.EmbeddedContext, Writer);

			//
			// 1. Save term lists and their terms & occurrences.
			//

			WriteStartPropertyArray("TermLists", on.TermLists.Count);

			foreach (TermList tl in on.TermLists)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", tl.Id);
				WritePropertyValue("Kind", tl.Kind);

				WriteStartPropertyArray("Terms", tl.Terms.Count);

				foreach (Term t in tl.Terms)
				{
					Writer.WriteStartObject();

					WritePropertyValue("Id", t.Id);
					WritePropertyValue("Name", t.Name);
					WritePropertyValue("Description", t.Description);

					WriteStartPropertyArray("Occurrences", t.TermOccurrences.Count);

					foreach (TermOccurrence to in t.TermOccurrences)
					{
						Writer.WriteStartObject();

						WritePropertyValue("Id", to.Id);
						WritePropertyValue("Range", to.TextRange);

						Writer.WriteEndObject();
					}

					WriteEndPropertyArray();

					Writer.WriteEndObject();
				}

				WriteEndPropertyArray();

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 2. Save categories & their details (the sort is required to make sure that super-types are always written first).
			//

			WriteStartPropertyArray("Categories", on.Categories.Count);

			// Categories are resolved on load against on.Categories, which only holds the
			// categories read so far. Sorting by DependencySortKey must therefore emit every type
			// and super-type before the categories that refer to them.
			foreach (Category cat in on.Categories.OrderBy(cat => cat.DependencySortKey))
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", cat.Id);
				WritePropertyValue("Identifier", cat.Identifier);
				WritePropertyValue("Anchor", cat.Anchor);
				WritePropertyValue("Type", cat.Type);
				WritePropertyValue("Name", cat.Name);
				WritePropertyValue("Definition", cat.Definition);
				WritePropertyValue("ExistenceTemporalQualifier", cat.ExistenceTemporalQualifier);
				WritePropertyValue("ExistenceSubjectiveQualifier", cat.ExistenceSubjectiveQualifier);
				WritePropertyValue("SuperTypes", cat.SuperTypes);
				WritePropertyValue("LinkedTheme", cat.LinkedTheme);
				WritePropertyValue("LinkedAgents", cat.LinkedAgents);

				WriteBlock_LinkedPositionAdherences(cat.LinkedPositionAdherences);

				WriteStartPropertyArray("Properties", cat.OwnedProperties.Count);

				// Only owned properties are written here. Inherited ones are written with the
				// category that owns them, so each property appears once.
				foreach (Property prop in cat.OwnedProperties)
				{
					Writer.WriteStartObject();

					WritePropertyValue("Id", prop.Id);
					WritePropertyValue("Identifier", prop.Identifier);
					WritePropertyValue("Anchor", prop.Anchor);
					WritePropertyValue("Name", prop.Name);
					WritePropertyValue("Definition", prop.Definition);

					Writer.WriteEndObject();
				}

				WriteEndPropertyArray();

				// Only owned values are written for each entity.
				WriteBlock_Values("Values", cat.OwnedValues);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 3. Save associations & their connections.
			//

			WriteStartPropertyArray("Associations", on.Associations.Count);

			// Associations are written after all categories, matching the load order in which
			// connections need their owner categories.
			foreach (Association assoc in on.Associations)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", assoc.Id);
				WritePropertyValue("Identifier", assoc.Identifier);
				WritePropertyValue("Anchor", assoc.Anchor);

				WriteBlock_Connection("PrimaryConnection", assoc.PrimaryConnection);
				WriteBlock_Connection("SecondaryConnection", assoc.SecondaryConnection);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 4. Save atoms & their values.
			//

			WriteStartPropertyArray("Atoms", on.Atoms.Count);

			foreach (Atom atm in on.Atoms)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", atm.Id);
				WritePropertyValue("Identifier", atm.Identifier);
				WritePropertyValue("Anchor", atm.Anchor);
				WritePropertyValue("Type", atm.Type);
				WritePropertyValue("Name", atm.Name);
				WritePropertyValue("ExistenceTemporalQualifier", atm.ExistenceTemporalQualifier);
				WritePropertyValue("ExistenceSubjectiveQualifier", atm.ExistenceSubjectiveQualifier);
				WritePropertyValue("LinkedTheme", atm.LinkedTheme);
				WritePropertyValue("LinkedAgents", atm.LinkedAgents);

				WriteBlock_LinkedPositionAdherences(atm.LinkedPositionAdherences);

				WriteBlock_Values("Values", atm.OwnedValues);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 5. Save links & their references.
			//

			WriteStartPropertyArray("Links", on.Links.Count);

			// Links are written after associations, atoms and categories, because their types and
			// reference owners must already exist when they are read back.
			foreach (Link lnk in on.Links)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", lnk.Id);
				WritePropertyValue("Identifier", lnk.Identifier);
				WritePropertyValue("Anchor", lnk.Anchor);
				WritePropertyValue("Type", lnk.Type);

				WriteBlock_Reference("PrimaryReference", lnk.PrimaryReference);
				WriteBlock_Reference("SecondaryReference", lnk.SecondaryReference);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 6. Save denotations.
			//

			WriteStartPropertyArray("Denotations", on.Denotations.Count);

			foreach (Denotation de in on.Denotations)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", de.Id);
				WritePropertyValue("Identifier", de.Identifier);
				WritePropertyValue("Range", de.Range);
				WritePropertyValue("Target", de.Target);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();

			//
			// 7. Save generic misc items.
			//

			WriteBookmarkSet("Bookmarks", on.Bookmarks);
			WriteCommentSet("Comments", on.Comments);

			// Closes the object opened after the "Ontology" property name.
			Writer.WriteEndObject();
		}

		/// <summary>
		/// Subroutine of SaveDataset. Saves a given block of value information about a given entity.
		/// </summary>
		/// <param name="strBlockName">The name of the block to save in the ontology Json file.</param>
		/// <param name="vas">The values to save.</param>
		private void WriteBlock_Values(string strBlockName, OntologyElementCollection<Value> vas)
		{
			// The count announced here must equal the values written, since the loader reads
			// exactly that many.
			WriteStartPropertyArray(strBlockName, vas.Count);

			foreach (Value va in vas)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Id", va.Id);
				WritePropertyValue("Identifier", va.Identifier);
				WritePropertyValue("Anchor", va.Anchor);

				WritePropertyValue("Type", va.Type);

				WritePropertyValue("Content", va.Content);
				WritePropertyValue("PredicationTemporalQualifier", va.PredicationTemporalQualifier);
				WritePropertyValue("PredicationSubjectiveQualifier", va.PredicationSubjectiveQualifier);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();
		}

		/// <summary>
		/// Subroutine of SaveDataset. Saves a given connection block of information about a given association.
		/// </summary>
		/// <param name="strBlockName">The name of the block to save in the ontology Json file.</param>
		/// <param name="cn">The connection to save.</param>
		private void WriteBlock_Connection(string strBlockName, Connection cn)
		{
			Writer.WritePropertyName(strBlockName);
			Writer.WriteStartObject();

			WritePropertyValue("Id", cn.Id);
			WritePropertyValue("Identifier", cn.Identifier);
			WritePropertyValue("Anchor", cn.Anchor);

			// Written as a reference to the owner category. The loader creates the connection on
			// that category.
			WritePropertyValue("OwnerCategory", cn.OwnerCategory);

			WritePropertyValue("Name", cn.Name);
			WritePropertyValue("Definition", cn.Definition);

			Writer.WriteEndObject();
		}

		/// <summary>
		/// Subroutine of SaveDataset. Saves a given reference block of information about a given link.
		/// </summary>
		/// <param name="strBlockName">The name of the block to save in the ontology Json file.</param>
		/// <param name="rf">The reference to save.</param>
		private void WriteBlock_Reference(string strBlockName, Reference rf)
		{
			Writer.WritePropertyName(strBlockName);
			Writer.WriteStartObject();

			WritePropertyValue("Id", rf.Id);
			WritePropertyValue("Identifier", rf.Identifier);
			WritePropertyValue("Anchor", rf.Anchor);

			// Written as a reference to the owner entity. The loader resolves it among the
			// entities of the connection's owner.
			WritePropertyValue("OwnerEntity", rf.OwnerEntity);

			WritePropertyValue("PredicationTemporalQualifier", rf.PredicationTemporalQualifier);
			WritePropertyValue("PredicationSubjectiveQualifier", rf.PredicationSubjectiveQualifier);

			Writer.WriteEndObject();
		}

		/// <summary>
		/// Subroutine of SaveDataset. Saves a given adherence block of information about a given entity.
		/// </summary>
		/// <param name="ads">The adherence links to save.</param>
		private void WriteBlock_LinkedPositionAdherences(IEnumerable<Adherence> ads)
		{
			// The announced count must match the number of objects written. The loader reads
			// exactly that many.
			WriteStartPropertyArray("LinkedPositionAdherences", ads.Count());

			foreach (Adherence ad in ads)
			{
				Writer.WriteStartObject();

				WritePropertyValue("Position", ad.Position);
				WritePropertyValue("Degree", ad.Degree);

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();
		}

		#endregion


		#region Unsupported methods

		/// <summary>
		/// This method is not supported by the present dataset persister.
		/// </summary>
		/// <param name="dsp">Not used.</param>
		/// <param name="strInitialDirectory">Not used.</param>
		/// <returns>Not used.</returns>
		protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
		{
			// Ontology files cannot be located through a provider path. Callers must supply the
			// file name directly.
			throw new NotImplementedException("Ontology files are not locatable.");
		}

		#endregion
	}
}
