using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
	/// <summary>
	/// Statistics on single context.
	/// </summary>
	public class ContextStatistics : SingleDatasetStatistics<Context>
	{
	#region -- Construction --

		/// <summary>
		/// Creates the statistics.
		/// </summary>
		/// <param name="cx">Context to collect from.</param>
		public ContextStatistics(Context cx) : base(cx) {}

	#endregion


	#region -- Properties --
	#region - Footprint -

		/// <summary>
		/// Number of analysts in this context.
		/// </summary>
		public int AnalystCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Total time spent on this context across analysts.
		/// </summary>
		public TimeSpan TotalWorkedTime
		{
			get;
			private set;
		}

	#endregion


	#region - Issues -

		/// <summary>
		/// Number of issues.
		/// </summary>
		public int IssueCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of issues analysed per hour.
		/// </summary>
		public double RateIssuesPerHour
		{
			// With no worked time, TotalHours is 0 and the double division gives Infinity, or NaN
			// when the count is also 0, rather than an exception. Example: 12 issues over 1.5
			// hours gives 8.0 per hour.
			get {return IssueCount / TotalWorkedTime.TotalHours;}
		}

	#endregion


	#region - Themes -

		/// <summary>
		/// Number of themes.
		/// </summary>
		public int ThemeCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of root themes.
		/// </summary>
		public int RootThemeCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of leaf themes  (no subthemes).
		/// </summary>
		public int LeafThemeCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Maximum theme tree depth.
		/// </summary>
		/// <remarks>
		/// This counts all intermediate themes between a root theme and a leaf theme.
		/// For instance, if two themes are subthemes of a root theme, the depth is 1.
		/// </remarks>
		public int MaximumThemeDepth
		{
			get;
			private set;
		}

		/// <summary>
		/// Average theme tree depth.
		/// </summary>
		/// <remarks>
		/// This counts all intermediate themes between a root theme and a non-root theme.
		/// For instance, if two themes are subthemes of a root theme, the depth is 1.
		/// </remarks>
		public double AverageThemeDepth
		{
			get;
			private set;
		}

		/// <summary>
		/// Average number of subthemes per theme.
		/// </summary>
		public double AverageSubThemesPerTheme
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of themes analysed per hour.
		/// </summary>
		public double RateThemesPerHour
		{
			get {return ThemeCount / TotalWorkedTime.TotalHours;}
		}

	#endregion


	#region - Positions -

		/// <summary>
		/// Number of positions.
		/// </summary>
		public int PositionCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Average number of distinct positions per theme.
		/// </summary>
		/// <remarks>
		/// This value takes empty themes into consideration, meaning that a tree with a single
		/// empty root theme has 0.0 positions per theme on average.
		/// </remarks>
		public double AveragePositionsPerTheme
		{
			// With no themes this gives NaN, or Infinity if positions exist; double division does
			// not throw.
			get {return (double)PositionCount / (double)ThemeCount;}
		}

		/// <summary>
		/// Number of positions analysed per hour.
		/// </summary>
		public double RatePositionsPerHour
		{
			get {return PositionCount / TotalWorkedTime.TotalHours;}
		}
		/// <summary>
		/// Number of dominant positions.
		/// </summary>
		public int DominantPositionCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of resisting positions.
		/// </summary>
		public int ResistingPositionCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of acquiescing positions.
		/// </summary>
		public int AcquiescingPositionCount
		{
			get;
			private set;
		}


		/// <summary>
		/// Average number of distinct adherences to any position per position.
		/// </summary>
		/// <remarks>
		/// This value takes positions without adherences (eg. it was just created and has not been
		/// analysed yet) into consideration.
		/// </remarks>
		public double AverageAdherencesPerPosition
		{
			// With no positions this yields NaN or Infinity rather than throwing. Example: 10
			// adherences over 4 positions gives 2.5.
			get {return (double)AdherenceCount / (double)PositionCount;}
		}

	#endregion


	#region - Agents -

		/// <summary>
		/// Number of agents.
		/// </summary>
		public int AgentCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of root agents.
		/// </summary>
		public int RootAgentCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of leaf agents.
		/// </summary>
		public int LeafAgentCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Average number of agents per theme.
		/// </summary>
		/// <remarks>
		/// This value takes empty themes into consideration, meaning that a tree with a single
		/// empty root theme has 0.0 agents per theme on average.
		/// </remarks>
		public double AverageAgentsPerTheme
		{
			get {return (double)AgentCount / (double)ThemeCount;}
		}

		/// <summary>
		/// Maximum agent tree depth.
		/// </summary>
		/// <remarks>
		/// This counts all intermediate agents between a root agent and a leaf agent.
		/// For instance, if two agents are subagents of a root agent, the depth is 1.
		/// </remarks>
		public int MaximumAgentDepth
		{
			get;
			private set;
		}

		/// <summary>
		/// Average agent tree depth.
		/// </summary>
		/// <remarks>
		/// This counts all intermediate agents between a root agent and a non-root agent.
		/// For instance, if two agents are subagents of a root agent, the depth is 1.
		/// </remarks>
		public double AverageAgentDepth
		{
			get;
			private set;
		}

		/// <summary>
		/// Average number of subagents per agent.
		/// </summary>
		public double AverageSubAgentsPerAgent
		{
			get;
			private set;
		}

		/// <summary>
		/// Number of agents analysed per hour.
		/// </summary>
		public double RateAgentsPerHour
		{
			get {return AgentCount / TotalWorkedTime.TotalHours;}
		}

		/// <summary>
		/// Average number of adherences an agent has on average.
		/// </summary>
		public double AverageAdherencesPerAgent
		{
			// Yields NaN when there are no agents.
			get {return (double)AdherenceCount / (double)AgentCount;}
		}

	#endregion


	#region - Adherences -

		/// <summary>
		/// Number of adherences.
		/// </summary>
		public int AdherenceCount
		{
			get;
			private set;
		}

	#endregion


	#region - Summaries -

		/// <summary>
		/// Number of issues, themes, positions and agents.
		/// </summary>
		public int ContextElementCount
		{
			// Adherences are not counted as context elements.
			get {return IssueCount + ThemeCount + PositionCount + AgentCount;}
		}

		/// <summary>
		/// Number of context elements analysed per hour.
		/// </summary>
		public double RateContextElementsPerHour
		{
			get {return ContextElementCount / TotalWorkedTime.TotalHours;}
		}

	#endregion
	#endregion


	#region -- Dataset statistics - Collection --

		/// <summary>
		/// Collects the statistics for a context.
		/// </summary>
		protected override void DoCollect()
		{
			// Footprint

			AnalystCount = Dataset.EmbeddedTeam.Analysts.Count;
			// Worked time comes from the context itself, not from summing analysts; the rate
			// properties divide by it.
			TotalWorkedTime = Dataset.TotalWorkedTime;


			// Preprocess agents

		ContextElementCollection<Agent> agentsAll = Dataset.Agents;


			// Issues

			IssueCount = Dataset.Issues.Count;


			// Themes

			ThemeCount = Dataset.Themes.Count;
			RootThemeCount = Dataset.RootThemes.Count;
			// A leaf theme is any theme with no subthemes, so a lone root theme counts both as
			// root and as leaf.
			LeafThemeCount = Dataset.Themes.Count(th => th.SubThemes.Count == 0);


			// Positions

			PositionCount = Dataset.Positions.Count;
			// Only a TriValue that is true counts; unknown values are excluded from all three
			// position counts.
			DominantPositionCount = Dataset.Positions.Count(po => po.IsDominant.IsTrue);
			ResistingPositionCount = Dataset.Positions.Count(po => po.IsResisting.IsTrue);
			AcquiescingPositionCount = Dataset.Positions.Count(po => po.IsAcquiescing.IsTrue);


			// Agents

			AgentCount = agentsAll.Count;
			RootAgentCount = agentsAll.Count(ag => ag.IsRoot);
			LeafAgentCount = agentsAll.Count(ag => ag.SubAgents.Count == 0);


			// Adherences

			AdherenceCount = agentsAll.Sum(ag => ag.Adherences.Count);


			// Count-dependent statistics

			if (ThemeCount > 0)
			{
				// Max throws on an empty sequence, so it runs only when themes exist; otherwise
				// MaximumThemeDepth keeps its default of 0.
				MaximumThemeDepth = Dataset.Themes.Max(th => th.Depth);
			}

			AverageThemeDepth = Dataset.Themes.AverageValues(th => (float)th.Depth);
			AverageSubThemesPerTheme = Dataset.Themes.AverageValues(th => (float)th.SubThemes.Count);

			if (AgentCount > 0)
			{
				// Guarded for the same reason as the theme maximum; with no agents
				// MaximumAgentDepth stays 0.
				MaximumAgentDepth = agentsAll.Max(ag => ag.Depth);
			}

			AverageAgentDepth = agentsAll.AverageValues(ag => (float)ag.Depth);
			AverageSubAgentsPerAgent = agentsAll.AverageValues(ag => (float)ag.SubAgents.Count);
		}

	#endregion
	}
}
