/*
 * Measures how much of an argumentation model is tied to its embedded context, and how much of
 * that context is used by the model. Analyse counts the speakers and propositions that carry
 * links, then counts the context themes, positions and agents that those links reference, and
 * stores each as a CoverageRecord. The two sides are combined into a harmonic overall score and a
 * Beta-weighted one. CleanUpResults resets every record to null and both scores to NaN, so the
 * coverage properties are only populated after a successful analysis.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataProcessing;
using System;
using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage
{
	public class ContextCoverageAnalyser: DatasetAnalyser<ArgumentationModel>
	{
		/// <summary>
		/// Weight for OverallCoverageWeighted; values above 1 give argumentation-model coverage
		/// more influence than context coverage.
		/// </summary>
		double m_dBeta;

		CoverageRecord m_crArgumentationModelElement;
		CoverageRecord m_crSpeaker;
		CoverageRecord m_crProposition;
		CoverageRecord m_crLinkedContextElement;
		CoverageRecord m_crLinkedTheme;
		CoverageRecord m_crLinkedPosition;
		CoverageRecord m_crLinkedAgent;

		public ContextCoverageAnalyser(ArgumentationModel arm): base(arm)
		{
			Beta = 2.0;
			Prepare();
		}

		public double Beta
		{
			get { return m_dBeta; }
			// Changing Beta discards all computed records and scores, because the weighted score
			// depends on it.
			set {
				m_dBeta = value;
				CleanUpResults(); }
		}

		public CoverageRecord ArgumentationModelElementCoverage
		{
			get { return m_crArgumentationModelElement; }
		}

		public CoverageRecord SpeakerCoverage
		{
			get { return m_crSpeaker; }
		}

		public CoverageRecord PropositionCoverage
		{
			get { return m_crProposition; }
		}

		public CoverageRecord LinkedContextElementCoverage
		{
			get { return m_crLinkedContextElement; }
		}

		public CoverageRecord LinkedThemeCoverage
		{
			get { return m_crLinkedTheme; }
		}

		public CoverageRecord LinkedPositionCoverage
		{
			get { return m_crLinkedPosition; }
		}

		public CoverageRecord LinkedAgentCoverage
		{
			get { return m_crLinkedAgent; }
		}

		public double OverallCoverage { get; private set; }
		public double OverallCoverageWeighted { get; private set; }

		public string ComposeCoverageTable(int iDecimalDigits=2)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Element Kind");
			ttb.AddColumns("Cover Count", "Total Count", "Coverage");

			AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Speaker", SpeakerCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Proposition", PropositionCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Theme", LinkedThemeCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Position", LinkedPositionCoverage, iDecimalDigits);
			AddTableRowForKind(ttb, "Linked Agent", LinkedAgentCoverage, iDecimalDigits);

			return ttb.Text;
		}

		static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits)
		{
			ttb.AddFullRow(
				strKind,
				DataConversion.Int32ToText(cr.CoverCount),
				DataConversion.Int32ToText(cr.TotalCount),
				DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
		}

		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			m_crArgumentationModelElement = null;
			m_crSpeaker = null;
			m_crProposition = null;
			m_crLinkedContextElement = null;
			m_crLinkedTheme = null;
			m_crLinkedPosition = null;
			m_crLinkedAgent = null;
			OverallCoverage = double.NaN;
			OverallCoverageWeighted = double.NaN;
		}

		protected override bool Analyse()
		{
			// Without an embedded context there is nothing to match against, so the analysis fails
			// with a message.
			if (Dataset.EmbeddedContext == null) {
				FailMessage = "The argumentation model has no embedded context, so the analytics cannot be carried out.";
				return false; }

			// There are three progress steps: argumentation-side records, context-side records and
			// overall scores.
			StartProgressReporting(3);
			int iProgress = 0;

			// A speaker counts as covered if it has at least one linked agent; a proposition
			// counts as covered if it has a linked theme or any position adherence.
			int iLinkedSpeakerCount = Dataset.Speakers.Count(sp => sp.LinkedAgents.Count > 0);
			int iLinkedPropositionCount = Dataset.Propositions.Count(prop => prop.LinkedTheme != null || prop.LinkedPositionAdherences.Count > 0);

			m_crSpeaker = new CoverageRecord(Dataset.Speakers.Count, iLinkedSpeakerCount);
			m_crProposition = new CoverageRecord(Dataset.Propositions.Count, iLinkedPropositionCount);
			// The combined record sums both totals and both covered counts, so it is a pooled
			// ratio rather than an average of the two ratios.
			m_crArgumentationModelElement = new CoverageRecord(
				Dataset.Speakers.Count + Dataset.Propositions.Count,
				iLinkedSpeakerCount + iLinkedPropositionCount);

			ReportProgress(++iProgress);

			// Each context element is counted once however many propositions or speakers reference
			// it, so a covered count cannot exceed its total. Propositions without a theme yield
			// null here and never match.
			int iLinkedThemeCount = Dataset.EmbeddedContext.Themes.Count(th =>
				Dataset.Propositions.Any(prop =>
					prop.LinkedTheme?.Identifier == th.Identifier));

			int iLinkedPositionCount = Dataset.EmbeddedContext.Positions.Count(po =>
				Dataset.Propositions.Any(prop =>
					prop.LinkedPositionAdherences.Any(adCheck =>
						adCheck.SupportsPosition(po.Identifier))));

			int iLinkedAgentCount = Dataset.EmbeddedContext.Agents.Count(ag =>
				Dataset.Speakers.Any(sp =>
					sp.LinkedAgents.Any(agCheck =>
						agCheck.Identifier == ag.Identifier)));

			m_crLinkedTheme = new CoverageRecord(Dataset.EmbeddedContext.Themes.Count, iLinkedThemeCount);
			m_crLinkedPosition = new CoverageRecord(Dataset.EmbeddedContext.Positions.Count, iLinkedPositionCount);
			m_crLinkedAgent = new CoverageRecord(Dataset.EmbeddedContext.Agents.Count, iLinkedAgentCount);
			m_crLinkedContextElement = new CoverageRecord(
				Dataset.EmbeddedContext.Themes.Count +
				Dataset.EmbeddedContext.Positions.Count +
				Dataset.EmbeddedContext.Agents.Count,
				iLinkedThemeCount +
				iLinkedPositionCount +
				iLinkedAgentCount);

			ReportProgress(++iProgress);

			// Harmonic mean of the two sides; if both coverages are 0 the result is NaN (0/0), and
			// a NaN side from an empty collection carries through.
			OverallCoverage = 2.0 * LinkedContextElementCoverage.Coverage * ArgumentationModelElementCoverage.Coverage / (LinkedContextElementCoverage.Coverage + ArgumentationModelElementCoverage.Coverage);
			// F-beta style mean that weights ArgumentationModelElement coverage by Beta squared:
			// with Beta 2, context 0.5 and model 1.0 give 2.5/3 ≈ 0.833, against 0.667 unweighted.
			OverallCoverageWeighted = (1 + Beta * Beta) * LinkedContextElementCoverage.Coverage * ArgumentationModelElementCoverage.Coverage / (Beta * Beta * LinkedContextElementCoverage.Coverage + ArgumentationModelElementCoverage.Coverage);

			ReportProgress(++iProgress);
			EndProgressReporting();

			return true;
		}
	}
}
