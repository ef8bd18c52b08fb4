/*
 * Unit tests of the context engine. Each test builds its own context through NewContext and checks
 * it: lookup by identifier, name, full path and question; validation of names and hierarchies;
 * what deletion takes with it; saving and loading through ContextPersister, including a file
 * rewritten to format revision 1; cloning and merging through ContextCopier; balance scores; and
 * statistics counts. Dump turns a whole context into sorted text, so a loaded or cloned context is
 * compared with its source as one string. Tests share no state, and each file they write is
 * deleted in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ContextEngine.Analytics.Balance;
using Xunit;

namespace Eldevia.Tests.P013
{
    public class ContextTests
    {
        // Energy (positions Nuclear yes / no, agents Gov > Ministry) with sub-theme Energy/Solar, plus Health and an issue.
        private static Context NewContext()
        {
            Context cx = new("Policy", "tester");
            cx.AddNewIssue("Q1", "Which energy mix?");
            Theme thEnergy = cx.AddNewTheme("T1", "Energy");
            Theme thSolar = cx.AddNewTheme("T2", "Solar");
            thSolar.ParentTheme = thEnergy;
            cx.AddNewTheme("T3", "Health");
            Position poYes = thEnergy.AddNewPosition("P1", "Build reactors");
            Position poNo = thEnergy.AddNewPosition("P2", "No reactors");
            thSolar.AddNewPosition("P3", "Panels on roofs");
            // The incompatibility is added from P1's side only, and
            // ContextHoldsIssuesThemesPositionsAgentsAndAdherences expects P2 to list P1 as well.
            poYes.AddIncompatiblePosition(poNo);
            poYes.Mode = PositionMode.Deontic;
            poYes.IsDomineering = TriValue.True;
            Agent agGov = thEnergy.AddNewAgent("A1", "Gov");
            Agent agMin = thEnergy.AddNewAgent("A2", "Ministry");
            agMin.ParentAgent = agGov;
            // The two adherences are added from opposite ends, the agent here and the position on
            // the next line, so the tests can check both entry points.
            agGov.AddNewAdherence(poYes, AdherenceDegree.StrongSupport);
            poNo.AddNewAdherence(agMin, AdherenceDegree.ModerateOpposition);
            return cx;
        }

        /// <summary>
        /// One line per issue, theme, position and agent, holding its id, identifier and links such
        /// as incompatible identifiers and adherence degrees. The lines are sorted, so collection
        /// order does not matter, and equal dumps mean equal ids, names, paths, modes and links.
        /// </summary>
        private static string Dump(Context cx) => string.Join("\n",
            cx.Issues.Select(i => $"{i.Id} {i.Identifier} {i.Question}")
            .Concat(cx.Themes.Select(th => $"{th.Id} {th.Identifier} {th.FullName}"))
            .Concat(cx.Positions.Select(po => $"{po.Id} {po.Identifier} {po.OwnerTheme.Name} {po.Statement} {po.Mode} {po.IsDomineering} [{string.Join(",", po.IncompatiblePositions.Select(p => p.Identifier))}]"))
            .Concat(cx.Agents.Select(ag => $"{ag.Id} {ag.Identifier} {ag.FullName} [{string.Join(",", ag.Adherences.Select(ad => ad.Position.Identifier + ad.Degree))}]"))
            .OrderBy(s => s));

        [Fact]
        public void ContextHoldsIssuesThemesPositionsAgentsAndAdherences()
        {
            Context cx = NewContext();
            Assert.Equal(DatasetKind.Context, cx.Kind);
            // 9 elements: 1 issue, 3 themes, 3 positions and 2 agents. Adherences are not counted
            // as context elements.
            Assert.Equal(1 + 3 + 3 + 2, cx.ContextElements.Count);
            // Theme lookup by name ignores case: "solar" finds Solar, whose full name joins parent
            // and child with a slash.
            Assert.Equal("Energy/Solar", cx.FindTheme("solar")!.FullName);
            Assert.Equal("Gov/Ministry", cx.FindAgent("Ministry")!.FullName);
            // FindContextElement also accepts a full path, and below, an issue's question in other
            // case.
            Assert.Same(cx.FindAgent("A2"), cx.FindContextElement("Gov/Ministry"));
            Assert.IsType<Issue>(cx.FindContextElement("which energy mix?"));

            Position poYes = cx.FindPosition("P1"), poNo = cx.FindPosition("No reactors");
            Agent agMin = cx.FindAgent("A2");
            // Adherences are seen from both ends; incompatibility is symmetric.
            Assert.Equal(AdherenceDegree.ModerateOpposition, agMin.Adherences.Single().Degree);
            Assert.Same(agMin, poNo.Adherences.Single().Agent);
            Assert.True(agMin.Adherences.Single().OpposesPosition("P2"));
            Assert.Same(poYes, poNo.IncompatiblePositions.Single());
            // P2 carries Ministry's moderate opposition and is expected to be resisting. P3 has no
            // adherences and is expected not to be resisting but significantly acquiescing.
            Assert.Equal(TriValue.True, poNo.IsResisting);
            Assert.Equal(TriValue.False, cx.FindPosition("P3").IsResisting);
            Assert.Equal(TriValue.True, cx.FindPosition("P3").IsSignificantlyAcquiescing);
        }

        [Fact]
        public void NamesAndHierarchiesAreValidated()
        {
            Context cx = NewContext();
            Theme thEnergy = cx.FindTheme("Energy"), thSolar = cx.FindTheme("Solar");
            // A slash, which full names use between levels, is refused in a theme name.
            Assert.Throws<DataValidationException>(() => cx.AddNewTheme("A/B"));
            // Renaming Solar to a name that differs from Health only in case is refused.
            Assert.Throws<DataValidationException>(() => thSolar.Name = "HEALTH");
            // Making Energy a child of its own sub-theme would close a cycle, and so would making
            // Gov a child of Ministry on the next line. Both throw SemanticsException, not a
            // validation error.
            Assert.Throws<SemanticsException>(() => thEnergy.ParentTheme = thSolar);
            Assert.Throws<SemanticsException>(() => cx.FindAgent("A1").ParentAgent = cx.FindAgent("A2"));
            // Issue questions are also compared without regard to case.
            Assert.Throws<DataValidationException>(() => cx.AddNewIssue("which ENERGY mix?"));

            // A repeated statement is refused within the theme and the half-built position is removed again;
            // another theme may hold the same statement.
            Assert.Throws<DataValidationException>(() => thEnergy.AddNewPosition("Build reactors"));
            // Still 2, so the position the refused call began to build is gone.
            Assert.Equal(2, thEnergy.Positions.Count);
            cx.FindTheme("Health").AddNewPosition("Build reactors");
            Assert.Equal(2, cx.Themes.Count(th => th.Positions.Any(po => po.Statement == "Build reactors")));

            // Adherences: one per agent and position, and only with agents of the same root theme tree.
            Position poYes = cx.FindPosition("P1");
            // A1 already supports P1 from NewContext, so a second adherence for the same pair is
            // refused.
            Assert.Throws<SemanticsException>(() => cx.FindAgent("A1").AddNewAdherence(poYes, AdherenceDegree.Neutrality));
            Agent agDoc = cx.FindTheme("Health").AddNewAgent("Doctor");
            // Doctor hangs under Health, a root tree other than Energy's, so it cannot adhere to
            // P1.
            Assert.Throws<DataValidationException>(() => poYes.AddNewAdherence(agDoc, AdherenceDegree.ModerateSupport));
            // Health's only position is the one added above; incompatibility across root trees is
            // refused as well.
            Assert.Throws<DataValidationException>(() => poYes.AddIncompatiblePosition(cx.FindTheme("Health").Positions.Single()));
        }

        [Fact]
        public void DeletingRemovesLinksAndReparentsChildren()
        {
            Context cx = NewContext();
            Agent agGov = cx.FindAgent("A1"), agMin = cx.FindAgent("A2");
            Position poYes = cx.FindPosition("P1"), poNo = cx.FindPosition("P2");

            // Deleting Gov removes its adherence to P1 and leaves Ministry without a parent.
            agGov.Delete();
            Assert.Empty(poYes.Adherences);
            Assert.True(agMin.IsRoot);

            // Deleting P1 also removes it from P2's incompatible list.
            poYes.Delete();
            Assert.Empty(poNo.IncompatiblePositions);

            // Deleting a theme deletes its positions and agents; its sub-themes move up.
            cx.FindTheme("Energy").Delete();
            Assert.True(cx.FindTheme("Solar").IsRoot);
            // Ministry's opposition to P2 goes with Energy's positions. Energy's agents, Ministry
            // among them, are deleted too, so no agents remain.
            Assert.Empty(agMin.Adherences);
            // Only Solar's P3 survives: Solar moved up instead of being deleted.
            Assert.Equal(new[] { "P3" }, cx.Positions.Select(po => po.Identifier));
            Assert.Empty(cx.Agents);
        }

        [Fact]
        public void ContextSavedToLlxLoadsBackWithSameElements()
        {
            Context cx = NewContext();
            cx.FindTheme("Health").AddNewAgent("Doctor").Description = "GP";
            // A unique name in the temp directory, with the persister's own extension.
            string strFile = Path.Combine(Path.GetTempPath(), $"cx013-{Guid.NewGuid():N}.{ContextPersister.ContextFileExtension}");
            try
            {
                // The saved file is read back with a second persister, so nothing can carry over
                // in memory.
                new ContextPersister("tester").SaveContext(cx, null, strFile);
                DatasetWithInfo<Context> dwi = new ContextPersister("tester").LoadContext(strFile);
                Context cxLoaded = dwi.Dataset;

                // A freshly saved file is in the current format revision.
                Assert.True(dwi.IsCurrentRevision);
                Assert.Equal(cx.Guid, cxLoaded.Guid);
                Assert.Equal(Dump(cx), Dump(cxLoaded));
                Assert.Equal("GP", cxLoaded.FindAgent("Doctor").Description);
                Assert.Equal(cx.EmbeddedTeam.Name, cxLoaded.EmbeddedTeam.Name);
                // New elements keep getting fresh ids after loading.
                Assert.Equal(cx.GetNewId(), cxLoaded.GetNewId());
            }
            finally { File.Delete(strFile); }
        }

        [Fact]
        public void RevisionOneFileLoadsWithOldFlagName()
        {
            Context cx = NewContext();
            string strFile = Path.Combine(Path.GetTempPath(), $"cx013-{Guid.NewGuid():N}.llx");
            try
            {
                new ContextPersister("tester").SaveContext(cx, null, strFile);
                string strJson = File.ReadAllText(strFile);
                // Revision 1 has no Mode/Prevalence/Acceptability and calls the flag IsDominant.
                strJson = Regex.Replace(strJson, @"""(Mode|Prevalence|Acceptability)"": [^,\r\n]*,\s*", "");
                strJson = strJson.Replace("\"IsDomineering\"", "\"IsDominant\"");
                // Only the FormatRevision right after "Dataset": { is changed from 2 to 1; ${1}
                // puts back the captured prefix. The loader then reports an older revision.
                strJson = Regex.Replace(strJson, @"(""Dataset"": \{\s*""FormatRevision"": )2", "${1}1");
                File.WriteAllText(strFile, strJson);

                DatasetWithInfo<Context> dwi = new ContextPersister("tester").LoadContext(strFile);
                Assert.False(dwi.IsCurrentRevision);
                Position poYes = dwi.Dataset.FindPosition("P1");
                // The value stored under the old name IsDominant is read into IsDomineering. The
                // Mode key is absent, so Mode falls back to Unknown.
                Assert.Equal(TriValue.True, poYes.IsDomineering);
                Assert.Equal(PositionMode.Unknown, poYes.Mode);
            }
            finally { File.Delete(strFile); }
        }

        [Fact]
        public void CloneCopiesAndMergeIncorporates()
        {
            Context cx = NewContext();
            // The clone gets a new Guid but the same ids and identifiers, so its dump matches
            // while its elements are separate objects.
            Context cxClone = ContextCopier.Clone(cx, false, false);
            Assert.NotEqual(cx.Guid, cxClone.Guid);
            Assert.Equal(Dump(cx), Dump(cxClone));
            Assert.NotSame(cx.FindTheme("Energy"), cxClone.FindTheme("Energy"));

            // Merge into a context that lacks most elements and holds one of its own.
            Context cxTarget = new("Other", "tester");
            // Same identifier and name as the source's T1. Its P1 has a different statement, which
            // the merge below overwrites.
            Theme thEnergy = cxTarget.AddNewTheme("T1", "Energy");
            thEnergy.AddNewPosition("P1", "Reactors, maybe");
            cxTarget.AddNewTheme("X1", "Extra");
            // Q9 already holds Q1's question, so the source issue Q1 has no place to go.
            cxTarget.AddNewIssue("Q9", "Which energy mix?");

            // The issue question is taken under another identifier: that element is reported, the rest merges.
            CopyMessage msg = Assert.Single(ContextCopier.Merge(cx, cxTarget, false));
            Assert.Same(cx.FindIssue("Q1"), msg.SourceItem);
            Assert.Null(msg.TargetItem);
            // Without deletion, elements only the target holds, such as Extra, stay.
            Assert.NotNull(cxTarget.FindTheme("Extra"));
            Assert.Equal("Build reactors", cxTarget.FindPosition("P1").Statement);
            Assert.Equal(TriValue.True, cxTarget.FindPosition("P1").IsDomineering);
            Assert.Equal(AdherenceDegree.StrongSupport, cxTarget.FindAgent("Gov").Adherences.Single().Degree);
            Assert.Equal("Gov/Ministry", cxTarget.FindAgent("A2").FullName);

            // With deletion, elements the source does not hold go (the renamed issue frees the question).
            cxTarget.FindIssue("Q9").Question = "Old question";
            // With deletion, Extra and the renamed Q9 go and Q1 comes in. Afterwards the target
            // holds exactly the source's identifiers, with no messages.
            Assert.Empty(ContextCopier.Merge(cx, cxTarget, true));
            Assert.Null(cxTarget.FindTheme("Extra"));
            Assert.Equal(cx.ContextElements.Select(e => e.Identifier).OrderBy(x => x), cxTarget.ContextElements.Select(e => e.Identifier).OrderBy(x => x));
        }

        [Fact]
        public void MergeReportsAThemeWhoseNameIsTakenAndGoesOn()
        {
            // The target holds the name Energy under another identifier: source theme T1 cannot be
            // merged, so it is reported, its positions and agents are left out, and the rest merges.
            Context cx = NewContext();
            Context cxTarget = new("Other", "tester");
            // Energy is held under X1, so the source's T1 collides by name.
            cxTarget.AddNewTheme("X1", "Energy");

            CopyMessage msg = Assert.Single(ContextCopier.Merge(cx, cxTarget, false));
            // Solar, the child of the unmerged T1, still comes in with its position P3, and Health
            // merges too.
            Assert.Same(cx.FindTheme("T1"), msg.SourceItem);
            Assert.Null(cxTarget.FindPosition("P1"));
            Assert.Empty(cxTarget.Agents);
            Assert.Equal("Panels on roofs", cxTarget.FindPosition("P3").Statement);
            Assert.NotNull(cxTarget.FindTheme("Health"));
        }

        [Fact]
        public void MergeReportsAPositionWhoseStatementIsTakenAndLeavesOutItsAdherence()
        {
            // The target holds "Build reactors" under another identifier: P1 cannot be merged, so
            // agent A1's adherence to it is left out instead of being added without a position.
            Context cx = NewContext();
            Context cxTarget = new("Other", "tester");
            // P9 holds P1's statement within the matching theme T1.
            cxTarget.AddNewTheme("T1", "Energy").AddNewPosition("P9", "Build reactors");

            // Contains, not Single: only the message about P1 is required.
            Assert.Contains(ContextCopier.Merge(cx, cxTarget, false), msg => msg.SourceItem == cx.FindPosition("P1"));
            // A1 itself merges, but its adherence to the missing P1 is dropped, while A2's
            // adherence to P2 comes through.
            Assert.Empty(cxTarget.FindAgent("A1").Adherences);
            Assert.Equal("P2", cxTarget.FindAgent("A2").Adherences.Single().Position.Identifier);
        }

        [Fact]
        public void BalanceAnalyserScoresThemesAgainstEachOther()
        {
            Context cx = NewContext();
            BalanceAnalyser ba = new(cx);
            ba.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, ba.Status);
            // Position counts 2, 1, 0: mean 1, population deviation sqrt(2/3).
            double dSd = Math.Sqrt(2.0 / 3);
            // Position counts per theme are Energy 2, Solar 1 and Health 0. Scores are (count − 1)
            // / 0.8165: Energy 1.2247, Health −1.2247, Solar 0.
            Assert.Equal(1 / dSd, ba.BalanceByThemeResults[cx.FindTheme("Energy")].BalancePositions, 9);
            Assert.Equal(-1 / dSd, ba.BalanceByThemeResults[cx.FindTheme("Health")].BalancePositions, 9);
            Assert.Equal(0, ba.BalanceByThemeResults[cx.FindTheme("Solar")].BalancePositions, 9);
            BalanceRecord brEnergy = ba.BalanceByThemeResults[cx.FindTheme("Energy")];
            // A theme's overall balance is the mean of the absolute values of its sub-theme,
            // position and agent balances.
            Assert.Equal((Math.Abs(brEnergy.BalanceSubThemes) + Math.Abs(brEnergy.BalancePositions) + Math.Abs(brEnergy.BalanceAgents)) / 3, brEnergy.BalanceOverall, 9);
            // The overall position balance is the mean of the absolute theme scores: (1.2247 +
            // 1.2247 + 0) / 3 = 0.8165.
            Assert.Equal(2 / 3.0 / dSd, ba.BalanceOverallResults!.BalancePositions, 9);
            Assert.Contains("Energy/Solar", ba.ComposeBalanceByThemeResultsTable());

            Context cxOne = new("One", "tester");
            cxOne.AddNewTheme("Only");
            BalanceAnalyser baOne = new(cxOne);
            baOne.Run();
            // With a single theme the run ends in FinishedFail and leaves no overall result.
            Assert.Equal(AnalyserStatus.FinishedFail, baOne.Status);
            Assert.Null(baOne.BalanceOverallResults);
        }

        [Fact]
        public void StatisticsCountElementsOnceAcrossContexts()
        {
            Context cx = NewContext();
            ContextStatistics cxsta = new(cx);
            cxsta.Collect();
            Assert.Equal((1, 3, 3, 2, 2), (cxsta.IssueCount, cxsta.ThemeCount, cxsta.PositionCount, cxsta.AgentCount, cxsta.AdherenceCount));
            // One domineering position (P1), one resisting position (P2), and an agent depth of 1
            // for Ministry under Gov.
            Assert.Equal((1, 1, 1), (cxsta.DomineeringPositionCount, cxsta.ResistingPositionCount, cxsta.MaximumAgentDepth));

            // The clone carries the same identifiers, and the aggregate expects 3 positions and 1
            // domineering position, not double, across the 2 contexts.
            AggregateContextStatistics acxsta = new(new[] { cx, ContextCopier.Clone(cx, false, false) });
            acxsta.Collect();
            Assert.Equal((2, 3, 1), (acxsta.ContextCount, acxsta.PositionCount, acxsta.DomineeringPositionCount));
            Assert.Equal(cxsta.SignificantlyAcquiescingPositionCount, acxsta.SignificantlyAcquiescingPositionCount);
        }
    }
}
