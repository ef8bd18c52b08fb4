/*
 * Correlates three per-item measures of an argumentation model: centrality, relative cogency and
 * contentiousness. Analyse runs a CentralityAnalyser and an ArgumentationStructureAnalyser on the
 * same dataset, pairs their outputs item by item, and computes one correlation per pair of
 * measures. It does this for propositions and, when the model has an embedded context, for linked
 * themes and positions. The results go into nine dictionaries and nine correlation properties that
 * start empty and NaN. Changing Speaker, Agent or ContentiousnessExponent clears all results. The
 * Compose methods then render any result dictionary as a tab-separated table.
 */
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.C3;

public class C3Analyser : DatasetAnalyser<ArgumentationModel>
{
	/// <summary>
	/// Optional filter; when non-null, only propositions whose Speaker equals this object are
	/// counted, and it is passed on to the centrality analysis.
	/// </summary>
	private Speaker m_sp;
	/// <summary>
	/// Optional filter matched by Agent.Identifier against each proposition speaker's LinkedAgents,
	/// not by reference.
	/// </summary>
	private Agent m_ag;
	private double m_dContentiousnessExponent;

	/// <summary>
	/// Each property assignment below runs CleanUpResults, so the result dictionaries exist and the
	/// correlations are NaN before Prepare is called. The default exponent is 3.
	/// </summary>
	public C3Analyser(ArgumentationModel arm) : base(arm)
	{
		Speaker = null;
		Agent = null;
		ContentiousnessExponent = 3;
		Prepare();
	}

	public Speaker Speaker
	{
		get => m_sp;
		// Any new filter invalidates earlier results, so the setter discards them at once instead
		// of leaving stale pairs visible.
		set
		{
			m_sp = value;
			CleanUpResults();
		}
	}

	public Agent Agent
	{
		get => m_ag;
		set
		{
			m_ag = value;
			CleanUpResults();
		}
	}

	public double ContentiousnessExponent
	{
		get => m_dContentiousnessExponent;
		// Only forwarded to ArgumentationStructureAnalyser, where it shapes the contentiousness
		// values; centrality does not use it.
		set
		{
			m_dContentiousnessExponent = value;
			CleanUpResults();
		}
	}

	private Dictionary<Proposition, C3Record> m_dicPropositionCentralityCogencyResults;
	/// <summary>
	/// Exposes the current field. CleanUpResults replaces the field with a new dictionary, so a
	/// reference taken before a reset keeps the old data.
	/// </summary>
	public IReadOnlyDictionary<Proposition, C3Record> PropositionCentralityCogencyResults => m_dicPropositionCentralityCogencyResults;

	/// <summary>
	/// Stays NaN until Analyse finishes the proposition loop.
	/// </summary>
	public double PropositionCentralityCogencyCorrelation { get; private set; }

	private Dictionary<Proposition, C3Record> m_dicPropositionCentralityContentiousnessResults;
	public IReadOnlyDictionary<Proposition, C3Record> PropositionCentralityContentiousnessResults => m_dicPropositionCentralityContentiousnessResults;

	public double PropositionCentralityContentiousnessCorrelation { get; private set; }

	private Dictionary<Proposition, C3Record> m_dicPropositionCogencyContentiousnessResults;
	public IReadOnlyDictionary<Proposition, C3Record> PropositionCogencyContentiousnessResults => m_dicPropositionCogencyContentiousnessResults;

	public double PropositionCogencyContentiousnessCorrelation { get; private set; }

	/// <summary>
	/// Filled only when Dataset.EmbeddedContext is non-null; otherwise it stays empty and the theme
	/// and position correlations stay NaN.
	/// </summary>
	private Dictionary<Theme, C3Record> m_dicLinkedThemeCentralityCogencyResults;
	public IReadOnlyDictionary<Theme, C3Record> LinkedThemeCentralityCogencyResults => m_dicLinkedThemeCentralityCogencyResults;

	public double LinkedThemeCentralityCogencyCorrelation { get; private set; }

	private Dictionary<Theme, C3Record> m_dicLinkedThemeCentralityContentiousnessResults;
	public IReadOnlyDictionary<Theme, C3Record> LinkedThemeCentralityContentiousnessResults => m_dicLinkedThemeCentralityContentiousnessResults;

	public double LinkedThemeCentralityContentiousnessCorrelation { get; private set; }

	private Dictionary<Theme, C3Record> m_dicLinkedThemeCogencyContentiousnessResults;
	public IReadOnlyDictionary<Theme, C3Record> LinkedThemeCogencyContentiousnessResults => m_dicLinkedThemeCogencyContentiousnessResults;

	public double LinkedThemeCogencyContentiousnessCorrelation { get; private set; }

	private Dictionary<Position, C3Record> m_dicLinkedPositionCentralityCogencyResults;
	public IReadOnlyDictionary<Position, C3Record> LinkedPositionCentralityCogencyResults => m_dicLinkedPositionCentralityCogencyResults;

	public double LinkedPositionCentralityCogencyCorrelation { get; private set; }


	private Dictionary<Position, C3Record> m_dicLinkedPositionCentralityContentiousnessResults;
	public IReadOnlyDictionary<Position, C3Record> LinkedPositionCentralityContentiousnessResults => m_dicLinkedPositionCentralityContentiousnessResults;

	public double LinkedPositionCentralityContentiousnessCorrelation { get; private set; }


	private Dictionary<Position, C3Record> m_dicLinkedPositionCogencyContentiousnessResults;
	public IReadOnlyDictionary<Position, C3Record> LinkedPositionCogencyContentiousnessResults => m_dicLinkedPositionCogencyContentiousnessResults;

	public double LinkedPositionCogencyContentiousnessCorrelation { get; private set; }


	/// <summary>
	/// Value1 is centrality and Value2 is cogency, matching the column order passed to the helper.
	/// </summary>
	public string ComposePropositionCentralityCogencyTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Cogency", m_dicPropositionCentralityCogencyResults,
			iDecimalDigits);
	}

	public string ComposePropositionCentralityContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Contentiousness",
			m_dicPropositionCentralityContentiousnessResults, iDecimalDigits);
	}

	public string ComposePropositionCogencyContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Cogency", "Contentiousness", m_dicPropositionCogencyContentiousnessResults,
			iDecimalDigits);
	}

	/// <summary>
	/// Emits a header of three identifying columns and the two variable names, then one row per
	/// entry sorted by Id so output order does not depend on dictionary order. Each row
	/// dereferences Speaker.Key for every proposition. With iDecimalDigits 2, a value like 0.4567
	/// is formatted through DataConversion.DoubleToText with two digits.
	/// </summary>
	private static string ComposeVariablePairTableImpl(string strVariable1, string strVariable2,
		Dictionary<Proposition, C3Record> dicData, int iDecimalDigits)
	{
		var ttb = new TextTableBuilder("\t");
		ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Speaker");
		ttb.AddColumns(strVariable1, strVariable2);

		foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
		{
			ttb.BeginRow();
			ttb.AddRowItems(kvp.Key.Key, kvp.Key.Content, kvp.Key.Speaker.Key);
			ttb.AddRowItems(DataConversion.DoubleToText(kvp.Value.Value1, iDecimalDigits),
				DataConversion.DoubleToText(kvp.Value.Value2, iDecimalDigits));
			ttb.EndRow();
		}

		return ttb.Text;
	}

	public string ComposeLinkedThemeCentralityCogencyTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Cogency", m_dicLinkedThemeCentralityCogencyResults,
			iDecimalDigits);
	}

	public string ComposeLinkedThemeCentralityContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Contentiousness",
			m_dicLinkedThemeCentralityContentiousnessResults, iDecimalDigits);
	}

	public string ComposeLinkedThemeCogencyContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Cogency", "Contentiousness",
			m_dicLinkedThemeCogencyContentiousnessResults, iDecimalDigits);
	}

	/// <summary>
	/// Theme overload, chosen by the dictionary's key type; the columns are Key, Identifier and
	/// FullName.
	/// </summary>
	private static string ComposeVariablePairTableImpl(string strVariable1, string strVariable2,
		Dictionary<Theme, C3Record> dicData, int iDecimalDigits)
	{
		var ttb = new TextTableBuilder("\t");
		ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Name");
		ttb.AddColumns(strVariable1, strVariable2);

		foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
		{
			ttb.BeginRow();
			ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
			ttb.AddRowItems(DataConversion.DoubleToText(kvp.Value.Value1, iDecimalDigits),
				DataConversion.DoubleToText(kvp.Value.Value2, iDecimalDigits));
			ttb.EndRow();
		}

		return ttb.Text;
	}

	public string ComposeLinkedPositionCentralityCogencyTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Cogency", m_dicLinkedPositionCentralityCogencyResults,
			iDecimalDigits);
	}

	public string ComposeLinkedPositionCentralityContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Centrality", "Contentiousness",
			m_dicLinkedPositionCentralityContentiousnessResults, iDecimalDigits);
	}

	public string ComposeLinkedPositionCogencyContentiousnessTable(int iDecimalDigits = 2)
	{
		return ComposeVariablePairTableImpl("Cogency", "Contentiousness",
			m_dicLinkedPositionCogencyContentiousnessResults, iDecimalDigits);
	}

	/// <summary>
	/// Position overload; the columns are Key, Identifier and Statement. Its rows are ordered by Id
	/// like the other overloads.
	/// </summary>
	private static string ComposeVariablePairTableImpl(string strVariable1, string strVariable2,
		Dictionary<Position, C3Record> dicData, int iDecimalDigits)
	{
		var ttb = new TextTableBuilder("\t");
		ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
		ttb.AddColumns(strVariable1, strVariable2);

		foreach (var kvp in dicData.OrderBy(kvp => kvp.Key.Id))
		{
			ttb.BeginRow();
			ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
			ttb.AddRowItems(DataConversion.DoubleToText(kvp.Value.Value1, iDecimalDigits),
				DataConversion.DoubleToText(kvp.Value.Value2, iDecimalDigits));
			ttb.EndRow();
		}

		return ttb.Text;
	}

	/// <summary>
	/// Builds fresh empty dictionaries rather than clearing the old ones. Analyse fills them with
	/// Add, which throws on a duplicate key, so each run depends on starting from these empty
	/// instances.
	/// </summary>
	protected override void CleanUpResults()
	{
		base.CleanUpResults();

		m_dicPropositionCentralityCogencyResults = new Dictionary<Proposition, C3Record>();
		PropositionCentralityCogencyCorrelation = double.NaN;

		m_dicPropositionCentralityContentiousnessResults = new Dictionary<Proposition, C3Record>();
		PropositionCentralityContentiousnessCorrelation = double.NaN;

		m_dicPropositionCogencyContentiousnessResults = new Dictionary<Proposition, C3Record>();
		PropositionCogencyContentiousnessCorrelation = double.NaN;


		m_dicLinkedThemeCentralityCogencyResults = new Dictionary<Theme, C3Record>();
		LinkedThemeCentralityCogencyCorrelation = double.NaN;

		m_dicLinkedThemeCentralityContentiousnessResults = new Dictionary<Theme, C3Record>();
		LinkedThemeCentralityContentiousnessCorrelation = double.NaN;

		m_dicLinkedThemeCogencyContentiousnessResults = new Dictionary<Theme, C3Record>();
		LinkedThemeCogencyContentiousnessCorrelation = double.NaN;


		m_dicLinkedPositionCentralityCogencyResults = new Dictionary<Position, C3Record>();
		LinkedPositionCentralityCogencyCorrelation = double.NaN;

		m_dicLinkedPositionCentralityContentiousnessResults = new Dictionary<Position, C3Record>();
		LinkedPositionCentralityContentiousnessCorrelation = double.NaN;

		m_dicLinkedPositionCogencyContentiousnessResults = new Dictionary<Position, C3Record>();
		LinkedPositionCogencyContentiousnessCorrelation = double.NaN;
	}

	protected override bool ValidateParameters()
	{
		// Only negative exponents are rejected here; zero passes this check despite the wording of
		// the message.
		if (ContentiousnessExponent < 0)
		{
			FailMessage = "The contentiousness exponent must be greater than zero.";
			return false;
		}

		return true;
	}

	protected override bool Analyse()
	{
		// Each filter wraps the previous one lazily, so with both Speaker and Agent set a
		// proposition must pass both.
		IEnumerable<Proposition> ieProps = Dataset.Propositions;
		if (Speaker != null)
		{
			ieProps = ieProps.Where(prop => prop.Speaker == Speaker);
		}
		if (Agent != null)
		{
			ieProps = ieProps.Where(prop => prop.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent.Identifier));
		}

		// This filtered list only sizes the progress total. The pairing loops below iterate the
		// centrality analyser's own results.
		var lstProps = ieProps.ToList();

		// Budget: Count for centrality, Count for structure, Count for the proposition pairs, plus
		// 1 for the correlations; the theme and position terms become null and then 0 when there
		// is no embedded context. Example: 10 propositions, 4 themes and 2 positions give 30 + 1 +
		// 5 + 3 = 39.
		StartProgressReporting((lstProps.Count * 3) + 1 + ((Dataset.EmbeddedContext?.Themes.Count + 1) ?? 0) + ((Dataset.EmbeddedContext?.Positions.Count + 1) ?? 0));

		int iPulse = 0;

		// Receives the same Speaker and Agent filters, so its key sets define which items are
		// paired.
		var caa = new CentralityAnalyser(Dataset) { Speaker = Speaker, Agent = Agent };
		caa.Run();
		// A failed sub-analysis ends this run, and its message is copied so the caller sees the
		// real cause.
		if (caa.Status != AnalyserStatus.FinishedSuccess)
		{
			FailMessage = caa.FailMessage;
			return false;
		}

		iPulse += lstProps.Count;
		ReportProgress(iPulse);

		// Runs on the whole dataset with only the exponent set, so its result dictionaries are
		// expected to hold every key that the filtered centrality results contain.
		var asa = new ArgumentationStructureAnalyser(Dataset) { ContentiousnessExponent = ContentiousnessExponent };
		asa.Run();
		if (asa.Status != AnalyserStatus.FinishedSuccess)
		{
			FailMessage = asa.FailMessage; 
			return false;
		}

		iPulse += lstProps.Count;
		ReportProgress(iPulse);

		// For each proposition key, the structure result is read by indexer; a key missing from
		// asa's dictionary would throw KeyNotFoundException. Each key yields three records sharing
		// the same underlying numbers in different pairings.
		foreach (var kvp in caa.PropositionCentralities)
		{
			m_dicPropositionCentralityCogencyResults.Add(kvp.Key, new C3Record(caa.PropositionCentralities[kvp.Key].OverallCentrality, asa.PropositionArgumentationStructureResults[kvp.Key].RelativeCogency));
			m_dicPropositionCentralityContentiousnessResults.Add(kvp.Key, new C3Record(caa.PropositionCentralities[kvp.Key].OverallCentrality, asa.PropositionArgumentationStructureResults[kvp.Key].Contentiousness));
			m_dicPropositionCogencyContentiousnessResults.Add(kvp.Key, new C3Record(asa.PropositionArgumentationStructureResults[kvp.Key].RelativeCogency, asa.PropositionArgumentationStructureResults[kvp.Key].Contentiousness));
			ReportProgress(++iPulse);
		}
		// Each correlation takes the (Value1, Value2) pairs of one dictionary; the order of pairs
		// within each measure comes from the same Values enumeration.
		PropositionCentralityCogencyCorrelation = MathOperations.CorrelationCoefficient(m_dicPropositionCentralityCogencyResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
		PropositionCentralityContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicPropositionCentralityContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
		PropositionCogencyContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicPropositionCogencyContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
		ReportProgress(++iPulse);

		// Themes and positions exist only through the embedded context, and this guard matches the
		// null-to-zero terms in the progress budget.
		if (Dataset.EmbeddedContext != null)
		{
			// Same pairing as for propositions, but keyed by Theme and read from the linked-theme
			// results of both analysers.
			foreach (var kvp in caa.LinkedThemeCentralities)
			{
				m_dicLinkedThemeCentralityCogencyResults.Add(kvp.Key, new C3Record(caa.LinkedThemeCentralities[kvp.Key].OverallCentrality, asa.LinkedThemeArgumentationStructureResults[kvp.Key].RelativeCogency));
				m_dicLinkedThemeCentralityContentiousnessResults.Add(kvp.Key, new C3Record(caa.LinkedThemeCentralities[kvp.Key].OverallCentrality, asa.LinkedThemeArgumentationStructureResults[kvp.Key].Contentiousness));
				m_dicLinkedThemeCogencyContentiousnessResults.Add(kvp.Key, new C3Record(asa.LinkedThemeArgumentationStructureResults[kvp.Key].RelativeCogency, asa.LinkedThemeArgumentationStructureResults[kvp.Key].Contentiousness));
				ReportProgress(++iPulse);
			}
			LinkedThemeCentralityCogencyCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedThemeCentralityCogencyResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			LinkedThemeCentralityContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedThemeCentralityContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			LinkedThemeCogencyContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedThemeCogencyContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			ReportProgress(++iPulse);

			// Position pass; like the theme pass, each item adds one pulse and the correlations
			// add one more.
			foreach (var kvp in caa.LinkedPositionCentralities)
			{
				m_dicLinkedPositionCentralityCogencyResults.Add(kvp.Key, new C3Record(caa.LinkedPositionCentralities[kvp.Key].OverallCentrality, asa.LinkedPositionArgumentationStructureResults[kvp.Key].RelativeCogency));
				m_dicLinkedPositionCentralityContentiousnessResults.Add(kvp.Key, new C3Record(caa.LinkedPositionCentralities[kvp.Key].OverallCentrality, asa.LinkedPositionArgumentationStructureResults[kvp.Key].Contentiousness));
				m_dicLinkedPositionCogencyContentiousnessResults.Add(kvp.Key, new C3Record(asa.LinkedPositionArgumentationStructureResults[kvp.Key].RelativeCogency, asa.LinkedPositionArgumentationStructureResults[kvp.Key].Contentiousness));
				ReportProgress(++iPulse);
			}
			LinkedPositionCentralityCogencyCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedPositionCentralityCogencyResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			LinkedPositionCentralityContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedPositionCentralityContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			LinkedPositionCogencyContentiousnessCorrelation = MathOperations.CorrelationCoefficient(m_dicLinkedPositionCogencyContentiousnessResults.Values.Select(c3r => (c3r.Value1, c3r.Value2)));
			ReportProgress(++iPulse);
		}

		// Reached only on success; the failure returns above leave without calling it.
		EndProgressReporting();

		return true;
	}
}
