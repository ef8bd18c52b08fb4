using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ConceptualDensity
	{
	/// <summary>
	/// The <b>ConceptualDensityAnalyser</b> determines the analytics of conceptual density for a given agency model.
	/// </summary>
	public class ConceptualDensityAnalyser : DatasetAnalyser<AgencyModel>
		{
		private DensityRecord
            m_drAgencyModelElement,
			m_drSpeaker,
			m_drEntity,
			m_drResponse,
            m_drLinkedContextElement,
			m_drLinkedPosition,
			m_drLinkedAgent;

		/// <summary>
		/// A new instance of a conceptual density analyser is created, given a certain agency model.
		/// </summary>
		public ConceptualDensityAnalyser(AgencyModel aym) : base(aym)
			{
			Prepare();
			}
		/// <summary>
		/// The conceptual densities: the density of agency model elements in the textual content.
		/// </summary>
		public DensityRecord AgencyModelElementDensity
			{ get =>  m_drAgencyModelElement; }
		/// <summary>
		/// The conceptual densities: the density of speakers in the text body of responses.
		/// </summary>
		public DensityRecord SpeakerDensity
			{ get =>  m_drSpeaker; }
		/// <summary>
		/// The conceptual densities: the density of entities in the text body of responses.
		/// </summary>
		public DensityRecord EntityDensity
			{ get =>  m_drEntity; }
		/// <summary>
		/// The conceptual densities: the density of responses in the textual content.
		/// </summary>
		public DensityRecord ResponseDensity
			{ get =>  m_drResponse; }
		/// <summary>
		/// The conceptual densities: the density of linked context elements in the text body of responses.
		/// </summary>
		public DensityRecord LinkedContextElementDensity
			{ get =>  m_drLinkedContextElement; }
		/// <summary>
		/// The conceptual densities: the density of positions in the text body of responses.
		/// </summary>
		public DensityRecord LinkedPositionDensity
			{ get =>  m_drLinkedPosition; }
		/// <summary>
		/// The conceptual densities: the density of agents in the text body of responses.
		/// </summary>
		public DensityRecord LinkedAgentDensity
			{ get =>  m_drLinkedAgent; }

		/// <summary>
		/// Compose a text table string about conceptual densities.
		/// </summary>
		/// <param name="iDecimalDigits">Number: The number of decimals for the real numbers.</param>
		public string ComposeDensitiesTable(int iDecimalDigits = 2)
			{
			TextTableBuilder
				ttb;

			ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Element Kind");
			ttb.AddColumns("Count", "Density per Sentence", "Density per Word",
				"Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");
			AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Speaker Density", SpeakerDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Entity Density", EntityDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Response Density", ResponseDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);
			return ttb.Text;
			}
		private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
			{
			if(dr == null)
				return;
			ttb.AddFullRow(strKind,
				DataConversion.Int32ToText(dr.Count),
				DataConversion.DoubleToText(dr.ConceptsPerSentence, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerWord, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerNSWord, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerCharacter, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerWFCharacter, iDecimalDigits));
			}

		// ANALYTICS OPERATIONS
		// --------------------

		/// <summary>
		/// Clean up all analytics results previously collected, to prepare
		/// for a new analysis.
		/// </summary>
		protected override void CleanUpResults()
			{
			base.CleanUpResults();
			m_drAgencyModelElement = null;
			m_drSpeaker = m_drEntity = m_drResponse = null;
			m_drLinkedContextElement = m_drLinkedPosition = m_drLinkedAgent = null;
			}

		/// <summary>
		/// Actual execution of the analytics: the agency model given by property <see cref="DatasetAnalyser{T}.Dataset"/>
		/// is analyzed, resulting in the contents of the analytics results properties ; in case of
		/// success, True is returned.
		/// </summary>
		protected override bool Analyse()
			{
			TextStatistics
				txsta;
			int
				iProg;

			// Every density divides by text statistics, so empty text would only yield meaningless
			// ratios.
			if(Dataset.TextContent.IsEmpty)
				{
				FailMessage = "The agency model text content is empty, so the analytics cannot be carried out.";
				return false;
				}
			// A known language is required, as the non-stop word count presumably depends on it,
			// so the analysis stops here instead.
			if(Dataset.TextContent.Language == Language.Unknown)
				{
				FailMessage = "The agency model text content is in an unknown language, so the analytics cannot be carried out.";
				return false;
				}

			StartProgressReporting(3);
			iProg = 0;
			// Statistics are collected once and shared by all the density records below.
			txsta = Dataset.CreateTextStatistics();
			txsta.Collect();
			ReportProgress(++iProg);
			m_drAgencyModelElement = CreateDensityRecord(Dataset.AgencyModelElements.Count, txsta);
			m_drSpeaker = CreateDensityRecord(Dataset.Speakers.Count, txsta);
			m_drEntity = CreateDensityRecord(Dataset.Entities.Count, txsta);
			m_drResponse = CreateDensityRecord(Dataset.Responses.Count, txsta);
			ReportProgress(++iProg);
			// Without an embedded context, the three linked densities stay null, and the run still
			// succeeds.
			if(Dataset.EmbeddedContext != null)
				{
				// Adherences are summed, not distinct positions, so one position linked by three
				// parts counts three times, unlike the distinct count in the coverage analysis.
				m_drLinkedContextElement = CreateDensityRecord(
					Dataset.Responses.SelectMany(re => re.ResponseParts).Sum(rep => rep.LinkedPositionAdherences.Count) +
					Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count),
					txsta);
				m_drLinkedPosition = CreateDensityRecord(
					Dataset.Responses.SelectMany(re => re.ResponseParts).Sum(rep => rep.LinkedPositionAdherences.Count),
					txsta);
				m_drLinkedAgent = CreateDensityRecord(
					Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count),
					txsta);
				}
			ReportProgress(++iProg);
			EndProgressReporting();
			return true;
			}

		// HELPERS
		// -------

		private static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
			{
			double
				dElementCount;

			// Converted to double so each ratio is a real division; a zero denominator gives
			// Infinity or NaN rather than an exception.
			dElementCount = Convert.ToDouble(iElementCount);
			return new DensityRecord(iElementCount,
				dElementCount / txsta.SentenceCount, dElementCount / txsta.WordCount,
				dElementCount / txsta.NonStopWordCount, dElementCount / txsta.CharacterCount,
				dElementCount / txsta.WordFormingCharacterCount);
			}
		}
	}
