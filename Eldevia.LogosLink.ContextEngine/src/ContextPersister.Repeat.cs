using System.IO;


using System.Diagnostics;



using Eldevia.Basics.DataProcessing;
using Newtonsoft.Json;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ContextEngine
{
	/// <summary>
	/// Loads and saves contexts.
	/// </summary>
	public class ContextPersister : DatasetPersister 
	{
	#region -- Constants --

		/// <summary>
		/// File extension for stand-alone context files.
		/// </summary>
		public const string ContextFileExtension = "llx";

	#endregion


	#region -- Construction --

		/// <summary>
		/// Constructs a new ContextPersister.
		/// </summary>
		/// <param name="strUserName">Default user name.</param>
		public ContextPersister(string strUserName) : base(strUserName) {}

	#endregion


	#region -- Properties --

		/// <summary>
		/// DatasetKind (Context).
		/// </summary>
		public override DatasetKind DatasetKind
		{
			get {return DatasetKind.Context;}
		}

		/// <summary>
		/// Current file format revision.
		/// </summary>
		public override int DatasetFormatRevisionCurrent
		{
			get {return 1;}
		}


		// ------------------------

		/// <summary>
		/// Supported file format revisions when reading a context.
		/// </summary>
		public override IEnumerable<int> DatasetFormatRevisionSupported
		{
			// An empty list means no older revision is read as supported; any revision besides the
			// current one is left to the base class to handle.
			get {return Array.Empty<int>();}
		}

	#endregion


	#region -- Public methods --
	#region - Loading and saving -

		/// <summary>
		/// Loads a context from a JSON file.
		/// </summary>
		/// <param name="strFilename">File path to load from.</param>
		/// <param name="edsoi">Owner info, if the context is embedded in a challenge.</param>
		/// <returns>Context.</returns>
		public (Context Context, DatasetProviderInfo DatasetProviderInfo, bool DatasetVersionConflict) 
			LoadContext(string strFilename, EmbeddedDatasetOwnerInfo? edsoi = null)
		{
		(Dataset? ds, DatasetProviderInfo dsprovinfo, bool bVersionConflict) = 
			LoadStandAlone(strFilename, true, edsoi);
		// LoadStandAlone is called with a nullable result; the assert flags a missing dataset in
		// debug builds, while the check below still throws in release builds.
		Debug.Assert(ds != null);
			
			if (ds == null)
				throw new PersistenceException("Could not load the context from '" + strFilename + "'.");

		// The cast assumes the base persister produced a Context, which holds because LoadDataset
		// below only ever returns one.
		return ((Context)ds, dsprovinfo, bVersionConflict);
		}

		/// <summary>
		/// Loads a context from a JSON reader object.
		/// </summary>
		/// <param name="jtr">Context data.</param>
		/// <param name="edsoi">Owner info.</param>
		public Context LoadContext(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
		{
			return (Context)LoadEmbedded(jtr, edsoi);
		}

		/// <summary>
		/// Saves a context to a stand-alone dataset file.
		/// </summary>
		/// <param name="cx">Context to save.</param>
		/// <param name="dsp">Dataset provider.</param>
		/// <param name="strFilename">File path to save to.</param>
		public void SaveContext(Context cx, IDatasetProvider dsp, string strFilename)
		{
			SaveStandAlone(cx, dsp, strFilename, true);
		}

		/// <summary>
		/// Saves a context to a JSON writer object.
		/// </summary>
		/// <param name="cx">Context to save.</param>
		/// <param name="jtw">JSON writer object.</param>
		public void SaveContext(Context cx, JsonTextWriter jtw)
		{
			SaveEmbedded(cx, jtw);
		}

	#endregion


	#region - Direct access -

		/// <summary>
		/// Loads a context directly from a serialized dataset string.
		/// </summary>
		/// <param name="strr">String reader object.</param>
		/// <param name="edsoi">Owner info.</param>
		internal Context LoadContextDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi)
		{
			return (Context)LoadDirect(strr, edsoi);
		}

		/// <summary>
		/// Saves a context directly to a serialized dataset string.
		/// </summary>
		/// <param name="cx">Context to save.</param>
		/// <param name="strw">String writer object.</param>
		internal void SaveContextDirect(Context cx, StringWriter strw)
		{
			SaveDirect(cx, strw);
		}

	#endregion
	#endregion


	#region -- Dataset - Property access --
	#region - LoadDataset

		/// <summary>
		/// Loads a context.
		/// </summary>
		/// <param name="edsoi">Owner info, if the context is embedded in a challenge.</param>
		/// <returns>Context.</returns>
		/// <remarks>
		/// Version = 1 JSON code structure:<code>
		/// "Context": {
		///		<dataset details>
		///		EmbeddedTeam: <team details>
		///		Issues: [
		///			{
		///				IssueObject
		///			},
		///			{...}
		///		]
		///		Themes: [
		///			{
		///				ThemeObject
		///				Positions: [
		///					{
		///						PositionObject
		///					},
		///					{...}
		///				]
		///				Agents: [
		///					{
		///						AgentObject
		///						Adherences: [
		///							{
		///								AdherenceObject
		///							},
		///							{...}
		///						]
		///					},
		///					{...}
		///				]
		///			},
		///			{...}
		///		]
		/// },</code>
		/// </remarks>
		protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi)
		{
		TeamPersister tpr = new TeamPersister(UserName);

			// "Context" { ... }

			ReadPropertyName("Context");

			ReadStartObject();

			// Dataset details must be read before any element, because the Context is built from
			// them and every later element is loaded into it.
			Context cx = new Context(ReadDatasetDetails(), UserName, edsoi);

			ReadPropertyName("EmbeddedTeam");
			// The embedded team is read with the new context as its owner, so the team can only be
			// loaded once the context exists.
			cx.EmbeddedTeam = tpr.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(cx));


			// "Issues": [ ...

			int iIssueCount = ReadStartArray("Issues");

			for (int iIss = 0; iIss < iIssueCount; iIss++)
			{
				// { ... }

				ReadStartObject();

				int iIssId = ReadPropertyValue<int>("Id");
				string strIssIdentifier = ReadPropertyValue<string>("Identifier");
				string strQuestion = ReadPropertyValue<string>("Question");
				string strIssDesc = ReadPropertyValue<string>("Description");

				// Issues are read before themes, matching the order SaveDataset writes them; the
				// reader is sequential, so reordering either side alone breaks loading.
				Issue? iss = cx.LoadIssue(iIssId, strIssIdentifier, strQuestion);
				iss.Description = strIssDesc;

				ReadEndObject();
			}

			ReadEndArray();


			// "Themes": [ ...

			Dictionary<Position, IEnumerable<int>> dicIncompatiblePositions = 
				new Dictionary<Position, IEnumerable<int>>();

			int iThemeCount = ReadStartArray("Themes");

			for (int iThem = 0; iThem < iThemeCount; iThem++)
			{
				// { ... }

				ReadStartObject();

				int iThemId = ReadPropertyValue<int>("Id");
				// The parent is looked up among themes already loaded, so a parent must appear
				// earlier in the array; SaveDataset keeps this by sorting themes on
				// DependencySortKey.
				Theme thParent = ReadPropertyValueItem<Theme>("Parent", cx.Themes);
				string strThemIdentifier = ReadPropertyValue<string>("Identifier");
				string strName = ReadPropertyValue<string>("Name");
				string strThemDesc = ReadPropertyValue<string>("Description");

				Theme? them = cx.LoadTheme(iThemId, strThemIdentifier, strName, thParent);
				them.Description = strThemDesc;


				// "Positions": [ ...

				int iPositionCount = ReadStartArray("Positions");

				for (int iPos = 0; iPos < iPositionCount; iPos++)
				{
					// { ... }

					ReadStartObject();

					// The theme id variables are reused here to hold the position's own id,
					// identifier and description; they no longer refer to the theme.
					iThemId = ReadPropertyValue<int>("Id");

					strThemIdentifier = ReadPropertyValue<string>("Identifier");
					string strStatement = ReadPropertyValue<string>("Statement");
					strThemDesc = ReadPropertyValue<string>("Description");
					TriValue triDominant = ReadPropertyValueTriValue("IsDominant");
					// Incompatible ids may point to positions of themes not yet read, so they are
					// only collected here and resolved after all themes are loaded.
					IEnumerable<int> iIncompatible = ReadPropertyValueCollection<int>("Incompatible");

					Position pos = them.LoadPosition(iThemId, strThemIdentifier, strStatement);
					pos.Description = strThemDesc;
					pos.IsDominant = triDominant;

					// Each position is a key once, so a position object added twice would make Add
					// throw.
					dicIncompatiblePositions.Add(pos, iIncompatible);


					ReadEndObject();
				}

				ReadEndArray();


				// "Agents": [ ...

				iPositionCount = ReadStartArray("Agents");

				for (int iAgen = 0; iAgen < iPositionCount; iAgen++)
				{
					// { ... }

					ReadStartObject();

					iThemId = ReadPropertyValue<int>("Id");
					// As with themes, a parent agent must already be loaded within the same theme;
					// SaveDataset orders agents by DependencySortKey for this.
					Agent agentParent = ReadPropertyValueItem<Agent>("Parent", them.Agents);
					string strAgentIdentifier = ReadPropertyValue<string>("Identifier");
					string strAgentName = ReadPropertyValue<string>("Name");
					string strAgentDesc = ReadPropertyValue<string>("Description");

					Agent agent = them.LoadAgent(
						iThemId, strAgentIdentifier, strAgentName, agentParent);
					agent.Description = strAgentDesc;


						// "Adherences": [ ...

					int iAdCount = ReadStartArray("Adherences");

					for (int iAd = 0; iAd < iAdCount; iAd++)
					{
						// { ... }

						ReadStartObject();


						// Adherences can only refer to positions of the same theme, and these are
						// all read before the agents of that theme.
						Position positionAdherence = ReadPropertyValueItem<Position>(
							"Position", them.Positions);
						AdherenceDegree degree = ReadPropertyValue<AdherenceDegree>("Degree");

						agent.AddNewAdherence(positionAdherence, degree);


						ReadEndObject();
					}

					ReadEndArray();


					ReadEndObject();
				}

				ReadEndArray();


				ReadEndObject();
			}

			ReadEndArray();

			// Resolve incompatible positions

			ContextElementCollection<Position> posAll = cx.Positions;

			// Resolution runs only after every theme is read, so posAll holds all positions of the
			// context. An id with no matching position fails in the indexer.
			dicIncompatiblePositions.ForEach(kvp =>
			{
				kvp.Value.ForEach(i => kvp.Key.AddIncompatiblePosition(posAll[i]));
			});


			// "Bookmarks": [ ...

			ReadBookmarkSet("Bookmarks", cx);


			// "Comments": [ ...

			ReadCommentSet("Comments", cx);


			// Closes the "Context" object opened at the start; bookmarks and comments live inside
			// it.
			ReadEndObject();

			return cx;
		}

	#endregion


	#region - SaveDataset -

		/// <summary>
		/// Saves a context.
		/// </summary>
		/// <param name="ds">Context to save.</param>
		/// <remarks>
		/// Version = 1 JSON code structure:<code>
		/// "Context": {
		///		<dataset details>
		///		EmbeddedTeam: <team details>
		///		Issues: [
		///			{
		///				IssueObject
		///			},
		///			{...}
		///		]
		///		Themes: [
		///			{
		///				ThemeObject
		///				Positions: [
		///					{
		///						PositionObject
		///					},
		///					{...}
		///				]
		///				Agents: [
		///					{
		///						AgentObject
		///						Adherences: [
		///							{
		///								AdherenceObject
		///							},
		///							{...}
		///						]
		///					},
		///					{...}
		///				]
		///			},
		///			{...}
		///		]
		/// },</code>
		/// </remarks>
		protected override void SaveDataset(Dataset ds)
		{
		Context cx = (Context)ds;
		TeamPersister tpr = new TeamPersister(UserName);

			// "Context" { ... }

			Writer.WritePropertyName("Context");
			Writer.WriteStartObject();

			WriteDatasetDetails(cx);
			Writer.WritePropertyName("EmbeddedTeam");
			tpr.SaveTeam(cx.EmbeddedTeam, Writer);


			// "Issues": [ ...

			WriteStartPropertyArray("Issues", cx.Issues.Count);

			foreach (Issue iss in cx.Issues)
			{
				// { ... }

				Writer.WriteStartObject();

				WritePropertyValue("Id", iss.Id);
				WritePropertyValue("Identifier", iss.Identifier);
				WritePropertyValue("Question", iss.Question);
				WritePropertyValue("Description", iss.Description);

				Writer.WriteEndObject();
			}


			WriteEndPropertyArray();


			// "Themes": [ ...

			WriteStartPropertyArray("Themes", cx.Themes.Count);

			// Themes are written parents first so that LoadDataset can resolve each Parent from
			// themes already read.
			foreach (Theme th in cx.Themes.OrderBy(th => th.DependencySortKey))
			{
				// { ... }

				Writer.WriteStartObject();

				WritePropertyValue("Id", th.Id);
				// A root theme has no parent; the cast to a nullable Item lets a missing parent be
				// written.
				WritePropertyValue("Parent", (Item?)th.ParentTheme);
				WritePropertyValue("Identifier", th.Identifier);
				WritePropertyValue("Name", th.Name);
				WritePropertyValue("Description", th.Description);


				// "Positions": [ ...

				WriteStartPropertyArray("Positions", th.Positions.Count);

				foreach (Position pos in th.Positions)
				{
					// { ... }

					Writer.WriteStartObject();

					WritePropertyValue("Id", pos.Id);
					WritePropertyValue("Identifier", pos.Identifier);
					WritePropertyValue("Statement", pos.Statement);
					WritePropertyValue("Description", pos.Description);
					WritePropertyValue("IsDominant", pos.IsDominant);
					// Incompatible positions are written as item references and read back as int
					// ids in LoadDataset.
					WritePropertyValue("Incompatible", (IEnumerable<Item>)pos.IncompatiblePositions);

					Writer.WriteEndObject();
				}

				WriteEndPropertyArray();


				// "Agents": [ ...

				WriteStartPropertyArray("Agents", th.Agents.Count);

				// Agents are written parents first within each theme for the same reason as
				// themes.
				foreach (Agent ag in th.Agents.OrderBy(ag => ag.DependencySortKey))
				{
					// { ... }

					Writer.WriteStartObject();

					WritePropertyValue("Id", ag.Id);
					WritePropertyValue("Parent", (Item?)ag.ParentAgent);
					WritePropertyValue("Identifier", ag.Identifier);
					WritePropertyValue("Name", ag.Name);
					WritePropertyValue("Description", ag.Description);


						// "Adherences": [ ...

					WriteStartPropertyArray("Adherences", ag.Adherences.Count);

					foreach (AgentAdherence adh in ag.Adherences)
					{
						// { ... }

						Writer.WriteStartObject();

						// Only the position reference and degree are stored; the owning agent is
						// implied by nesting.
						WritePropertyValue("Position", (Item)adh.Position);
						WritePropertyValue("Degree", adh.Degree);

						Writer.WriteEndObject();
					}

					WriteEndPropertyArray();


					Writer.WriteEndObject();
				}

				WriteEndPropertyArray();

				Writer.WriteEndObject();
			}

			WriteEndPropertyArray();


			// "Bookmarks": [ ...

			WriteBookmarkSet("Bookmarks", cx.Bookmarks);


			// "Comments": [ ...

			WriteCommentSet("Comments", cx.Comments);


			Writer.WriteEndObject();
		}

	#endregion


	#region - FindProviderPath -

		/// <summary>
		/// Finds the path of the provider for this dataset type in a particular directory.
		/// </summary>
		/// <param name="dsp">Dataset provider to check.</param>
		/// <param name="strInitialDirectory">Directory to start searching in.</param>
		/// <returns>Provider path.</returns>
		protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
		{
			// Context files are saved and loaded only through explicit paths, so a provider path
			// lookup always throws.
			throw new NotImplementedException("Context files are not locatable.");
		}

	#endregion
	#endregion
	}
}
