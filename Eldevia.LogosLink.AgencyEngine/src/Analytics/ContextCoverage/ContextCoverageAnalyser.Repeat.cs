using Eldevia.LogosLink.Common;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage
	{
	/// <summary>
	/// The <b>ContextCoverageAnalyser</b> determines the analytics of context coverage for a given agency model.
	/// </summary>
	public class ContextCoverageAnalyser : DatasetAnalyser<AgencyModel>
		{
		private double
			m_dBeta;
		private CoverageRecord
			m_crAgencyModelElement,
			m_crSpeaker,
			m_crResponsePart,
			m_crLinkedContextElement,
			m_crLinkedPosition,
			m_crLinkedAgent;

		/// <summary>
		/// A new instance of a context coverage analyser is created, given a certain item dataset.
		/// </summary>
		public ContextCoverageAnalyser(AgencyModel aym) : base(aym)
			{
			// Setting Beta runs CleanUpResults, so it is set before Prepare to leave the results
			// in their cleared state.
			Beta = 2;
			Prepare();
			}
		/// <summary>
		/// The Beta factor applied for the weighted overall context coverage; setting it
		/// cleans up the previous results.
		/// </summary>
		public double Beta
			{ get => m_dBeta; set { m_dBeta = value; CleanUpResults(); } }
		/// <summary>
		/// The context coverages: the proportion of agency model elements
		/// that is linked to a context element.
		/// </summary>
		public CoverageRecord AgencyModelElementCoverage
			{ get => m_crAgencyModelElement; }
		/// <summary>
		/// The context coverages: the proportion of speakers
		/// that is linked to an agent.
		/// </summary>
		public CoverageRecord SpeakerCoverage
			{ get => m_crSpeaker; }
		/// <summary>
		/// The context coverages: the proportion of response parts
		/// that is linked to a position adherence.
		/// </summary>
		public CoverageRecord ResponsePartCoverage
			{ get => m_crResponsePart; }
		/// <summary>
		/// The context coverages: the proportion of linked context elements
		/// that is linked to an agency model element.
		/// </summary>
		public CoverageRecord LinkedContextElementCoverage
			{ get => m_crLinkedContextElement; }
		/// <summary>
		/// The context coverages: the proportion of positions
		/// that is linked to a response part.
		/// </summary>
		public CoverageRecord LinkedPositionCoverage
			{ get => m_crLinkedPosition; }
		/// <summary>
		/// The context coverages: the proportion of agents
		/// that is linked to a speaker.
		/// </summary>
		public CoverageRecord LinkedAgentCoverage
			{ get => m_crLinkedAgent; }
		/// <summary>
		/// The context coverages: the overall context coverage.
		/// </summary>
		public double OverallCoverage
			{ get; private set; }
		/// <summary>
		/// The context coverages: the weighted overall context coverage, applying
		/// the Beta factor.
		/// </summary>
		public double OverallCoverageWeighted
			{ get; private set; }

		/// <summary>
		/// Compose a text table string about context coverages.
		/// </summary>
		/// <param name="iDecimalDigits">Number: The number of decimals for the real numbers.</param>
		public string ComposeCoverageTable(int iDecimalDigits = 2)
			{
			TextTableBuilder
				ttb;

			ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Element Kind");
			ttb.AddColumns("Cover Count", "Total Count", "Coverage");
			AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Speaker", SpeakerCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Response Part", ResponsePartCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Position", LinkedPositionCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Agent", LinkedAgentCoverage, iDecimalDigits);
			return ttb.Text;
			}
		private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits)
			{
			ttb.AddFullRow(strKind,
				DataConversion.Int32ToText(cr.CoverCount),
				DataConversion.Int32ToText(cr.TotalCount),
				DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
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
			// Records go back to null, so the coverage properties read null until a successful
			// analysis has run.
			m_crAgencyModelElement = m_crSpeaker = m_crResponsePart = null;
			m_crLinkedContextElement = m_crLinkedPosition = m_crLinkedAgent = null;
			// NaN rather than zero marks overall coverage as not computed, so it cannot be read as
			// a real score of zero.
			OverallCoverage = OverallCoverageWeighted = Double.NaN;
			}

		/// <summary>
		/// Actual execution of the analytics: the agency model given by property <see cref="DatasetAnalyser{T}.Dataset"/>
		/// is analyzed, resulting in the contents of the analytics results properties ; in case of
		/// success, True is returned.
		/// </summary>
		protected override bool Analyse()
			{
			ItemCollection<Speaker>
				spks;
			List<ResponsePart>
				reps;
			int
				iProg;

			// Positions and agents come from the embedded context, so without one, neither the
			// linked counts nor the overall coverage can be formed.
			if(Dataset.EmbeddedContext == null)
				{
				FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
				return false;
				}

			StartProgressReporting(3);
			iProg = 0;
			spks = Dataset.Speakers;
			// Response parts are flattened into a list because they are scanned once per position
			// below; a lazy sequence would be re-enumerated each time.
			reps = new List<ResponsePart>(Dataset.Responses.SelectMany(re => re.ResponseParts));
			m_crSpeaker = new CoverageRecord(spks.Count, spks.Where(sp => sp.LinkedAgents.Count > 0).Count());
			m_crResponsePart = new CoverageRecord(reps.Count, reps.Where(rep => rep.LinkedPositionAdherences.Count > 0).Count());
			// Speakers and response parts are pooled, so the element coverage is weighted by their
			// counts: 4 of 5 speakers and 2 of 10 parts give 6/15 = 0.4, not the mean 0.5.
			m_crAgencyModelElement = new CoverageRecord(spks.Count + reps.Count,
				m_crSpeaker.CoverCount + m_crResponsePart.CoverCount);
			ReportProgress(++iProg);
			var pos = Dataset.EmbeddedContext.Positions;
			var ags = Dataset.EmbeddedContext.Agents;
			// A position counts once however many adherences refer to it, so this is a count of
			// distinct covered positions.
			var nPosLinked = pos.Where(po => reps.Any(rep => rep.LinkedPositionAdherences.Any(ad => ad.Position == po))).Count();
			var nAgLinked = ags.Where(ag => Dataset.Speakers.Any(sp => sp.LinkedAgents.Contains(ag))).Count();
			m_crLinkedPosition = new CoverageRecord(pos.Count, nPosLinked);
			m_crLinkedAgent = new CoverageRecord(ags.Count, nAgLinked);
			// Pooled the same way as the model elements: covered positions plus covered agents
			// over all positions plus agents.
			m_crLinkedContextElement = new CoverageRecord(pos.Count + ags.Count, nPosLinked + nAgLinked);
			ReportProgress(++iProg);
			// Harmonic mean of the two coverages: 0.4 and 0.8 give 0.64/1.2 = 0.533. When both are
			// zero this is 0/0 and yields NaN.
			OverallCoverage = (2 * LinkedContextElementCoverage.Coverage * AgencyModelElementCoverage.Coverage) /
				(LinkedContextElementCoverage.Coverage + AgencyModelElementCoverage.Coverage);
			// F-beta form with context coverage weighted by Beta squared; Beta = 1 gives
			// OverallCoverage. With Beta = 2, 0.4 and 0.8 give 5*0.32/(1.6+0.8) = 0.667.
			OverallCoverageWeighted = ((1 + Beta * Beta) * LinkedContextElementCoverage.Coverage * AgencyModelElementCoverage.Coverage) /
				(Beta * Beta * LinkedContextElementCoverage.Coverage + AgencyModelElementCoverage.Coverage);
			ReportProgress(++iProg);
			EndProgressReporting();
			return true;
			}
		}

	/// <summary>
	/// A <b>CoverageRecord</b> stores the coverage analytics results
	/// for a certain element kind.
	/// </summary>
	public record CoverageRecord
		{
		/// <summary>
		/// A new instance of the record is created, with the parameter values provided for its properties.
		/// </summary>
		/// <param name="iTotalCount">Integer: The total number of elements.</param>
		/// <param name="iCoverCount">Integer: The number of cover elements.</param>
		internal CoverageRecord(int iTotalCount, int iCoverCount)
			{
			TotalCount = iTotalCount;
			CoverCount = iCoverCount;
			}
		/// <summary>
		/// Integer: The total number of elements.
		/// </summary>
		public int TotalCount
			{ get; }
		/// <summary>
		/// Integer: The number of covered elements.
		/// </summary>
		public int CoverCount
			{ get; }
		/// <summary>
		/// Real number: The proportion of elements that is covered.
		/// </summary>
		public double Coverage
			{ get => Convert.ToDouble(CoverCount) / TotalCount; }
		}
	}
