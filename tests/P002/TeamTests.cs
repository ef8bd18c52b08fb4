/*
 * Exercises the analyst roster and time tracking of a Team, and the persister and copier that move
 * teams around. Every test starts from NewTeam, which holds Ann Lee and Bob with an empty family
 * name, so full names, e-mails and roster order are known in advance. The timing tests use
 * Thread.Sleep and check only lower bounds with some slack, never exact durations. The merge tests
 * build the target with TeamCopier.Clone, so source and target analysts share identifiers, and
 * identifiers are what Merge matches on.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Newtonsoft.Json;
using Xunit;

namespace Eldevia.Tests.P002
{
    public class TeamTests
    {
        /// <summary>
        /// Bob's empty family name makes his full name just "Bob", which the duplicate and lookup
        /// checks depend on.
        /// </summary>
        private static Team NewTeam(string strName = "Team")
        {
            Team tm = new(strName, "tester");
            tm.AddNewAnalyst("Ann", "Lee", "ann@x.org");
            tm.AddNewAnalyst("Bob", "", "bob@x.org");
            return tm;
        }

        [Fact]
        public void AnalystsKeepFullNamesAndEmailsUnique()
        {
            Team tm = NewTeam();
            Assert.Equal(new[] { "Ann Lee", "Bob" }, tm.Analysts.Select(an => an.FullName));
            Assert.Equal("Bob", tm.FindAnalyst("BOB@x.org")!.GivenName);

            // Repeats are refused ignoring case, also when the family name is empty; the team is unchanged.
            Assert.Throws<DataValidationException>(() => tm.AddNewAnalyst("ann", "LEE", "other@x.org"));
            Assert.Throws<DataValidationException>(() => tm.AddNewAnalyst("Bob", "", "bob2@x.org"));
            Assert.Throws<DataValidationException>(() => tm.AddNewAnalyst("Cy", "Wu", "Ann@X.org"));
            Assert.Equal(2, tm.Analysts.Count);

            // A full name that only begins like another one is no repeat.
            tm.AddNewAnalyst("Bob", "Ray", "bob3@x.org");
            // FindAnalyst("Bob") still returns the first Bob, so the lookup matches the whole full
            // name and not a prefix of "Bob Ray".
            Analyst anBob = tm.FindAnalyst("Bob")!;
            // Setting a property is checked like adding: "Bob" plus "Ray" would give a second "Bob
            // Ray", and Ann's e-mail is already taken. The final check shows that a refused set
            // leaves the full name as it was.
            Assert.Throws<DataValidationException>(() => anBob.FamilyName = "Ray");
            Assert.Throws<DataValidationException>(() => anBob.Email = "ann@x.org");
            Assert.Equal("Bob", anBob.FullName);
        }

        [Fact]
        public void WorkedTimeAccumulatesWhileActive()
        {
            Team tm = NewTeam();
            Analyst anAnn = tm.Analysts.First(), anBob = tm.Analysts.Last();
            anAnn.SetActive();
            // The sleeps last 40 ms but the assertions ask for only 30 ms, which leaves room for
            // timer granularity.
            Thread.Sleep(40);
            anBob.SetActive();  // banks Ann's time
            TimeSpan tsAnn = anAnn.WorkedTime;
            Assert.True(tsAnn >= TimeSpan.FromMilliseconds(30));
            Thread.Sleep(40);
            // Ann's time stopped growing when Bob became active, so a later read gives exactly the
            // same value.
            Assert.Equal(tsAnn, anAnn.WorkedTime);
            // The team total also counts Bob's running time, which is at least about 30 ms of the
            // second sleep on top of Ann's banked time.
            Assert.True(tm.TotalWorkedTime >= tsAnn + TimeSpan.FromMilliseconds(30));

            // Pausing banks Bob's time and stops accrual, so a read after a 30 ms sleep is
            // unchanged. Stopping then clears the team's active analyst and adds no more time.
            anBob.PauseActive();
            TimeSpan tsBob = anBob.WorkedTime;
            Thread.Sleep(30);
            Assert.Equal(tsBob, anBob.WorkedTime);
            anBob.StopActive();
            Assert.Null(tm.ActiveAnalyst);
            Assert.Equal(tsBob, anBob.WorkedTime);
            // After StopActive there is nothing to resume, and the test expects an
            // InvalidOperationException rather than a silent no-op.
            Assert.Throws<InvalidOperationException>(() => anBob.ResumeActive());
        }

        [Fact]
        public void ActiveAnalystCannotBeDeletedOrMerged()
        {
            Team tm = NewTeam();
            Analyst anAnn = tm.Analysts.First(), anBob = tm.Analysts.Last();
            anBob.SetActive();
            // Both refusals are SemanticsExceptions and leave the roster untouched, so the same
            // merge succeeds once Bob is stopped.
            Assert.Throws<SemanticsException>(() => tm.DeleteAnalyst(anBob.Id));
            Assert.Throws<SemanticsException>(() => anAnn.Merge(new[] { anBob }));
            anBob.StopActive();

            anAnn.Merge(new[] { anBob });
            Assert.Equal(new[] { anAnn }, tm.Analysts);
            // Ann was never active herself, so any positive worked time can only be Bob's time
            // folded in by the merge.
            Assert.True(anAnn.WorkedTime > TimeSpan.Zero);
        }

        [Fact]
        public void TeamSavedAndLoadedThroughPersister()
        {
            Team tm = NewTeam();
            Analyst anAnn = tm.Analysts.First();
            anAnn.Comments = "lead";
            anAnn.SetActive();
            Thread.Sleep(20);
            anAnn.StopActive();

            StringWriter sw = new();
            // The team goes through a JSON string. It is saved under one user name and loaded
            // under another, and the content still comes back unchanged.
            new TeamPersister("tester").SaveTeam(tm, new JsonTextWriter(sw));
            Team tmLoaded = new TeamPersister("other").LoadTeam(new JsonTextReader(new StringReader(sw.ToString())), null);

            Assert.Equal(tm.Guid, tmLoaded.Guid);
            Assert.Equal(tm.Name, tmLoaded.Name);
            // Ids, identifiers, names, e-mails, comments and banked worked time all survive the
            // round trip, compared in roster order.
            Assert.Equal(tm.Analysts.Select(an => (an.Id, an.Identifier, an.FullName, an.Email, an.Comments, an.WorkedTime)),
                tmLoaded.Analysts.Select(an => (an.Id, an.Identifier, an.FullName, an.Email, an.Comments, an.WorkedTime)));
            // Loaded ids stay reserved: a new analyst gets a fresh one.
            Assert.DoesNotContain(tmLoaded.AddNewAnalyst("Cy", "Wu", "cy@x.org").Id, tm.Analysts.Select(an => an.Id));
        }

        [Fact]
        public void CloneCopiesAnalystsUnderNewGuidUnlessKept()
        {
            Team tm = NewTeam();
            // With the first flag false the clone gets a new Guid; with it true the Guid is kept,
            // as the last check shows. The second flag stays false throughout.
            Team tmClone = TeamCopier.Clone(tm, false, false);
            Assert.NotEqual(tm.Guid, tmClone.Guid);
            Assert.Equal(tm.Analysts.Select(an => an.FullName), tmClone.Analysts.Select(an => an.FullName));
            // Editing the clone's analyst leaves the source's e-mail as it was, so the clone holds
            // analyst objects of its own.
            tmClone.Analysts.First().Email = "new@x.org";
            Assert.Equal("ann@x.org", tm.Analysts.First().Email);
            Assert.Equal(tm.Guid, TeamCopier.Clone(tm, true, false).Guid);
        }

        [Fact]
        public void MergeAddsAndUpdatesAnalystsAndReportsFailures()
        {
            Team tmSource = NewTeam("Source");
            // The clone is taken before the source changes, so Ann and Bob match by identifier and
            // are updated instead of added again.
            Team tmTarget = TeamCopier.Clone(tmSource, false, false);
            Analyst anTargetAnn = tmTarget.Analysts.First();
            tmSource.Analysts.First().Comments = "from source";
            tmSource.AddNewAnalyst("Cy", "Wu", "cy@x.org");
            Analyst anSourceDee = tmSource.AddNewAnalyst("Dee", "Fox", "dee@x.org");
            // Eve exists only in the target and already uses Dee's e-mail. This sets up the one
            // failure that the merge must report.
            Analyst anTargetOnly = tmTarget.AddNewAnalyst("Eve", "Ng", "dee@x.org");

            var msgs = TeamCopier.Merge(tmSource, tmTarget);

            // The target's existing Ann object is updated in place with the source comments.
            Assert.Equal("from source", anTargetAnn.Comments);
            Assert.NotNull(tmTarget.FindAnalyst("Cy Wu"));
            // Dee's e-mail is taken by Eve in the target: one message, and the merge went on.
            CopyMessage msg = Assert.Single(msgs);
            Assert.Same(tmSource, msg.SourceDataset);
            Assert.Same(anSourceDee, msg.SourceItem);
            Assert.Same(tmTarget, msg.TargetDataset);
            Assert.IsType<DataValidationException>(msg.Exception);
            Assert.Null(tmTarget.FindAnalyst("Dee Fox"));
            // Without the delete flag, target-only analysts such as Eve stay.
            Assert.Contains(anTargetOnly, tmTarget.Analysts);
        }

        [Fact]
        public void MergeMatchesAnalystsByIdentifierOnly()
        {
            Team tmSource = new("Source", "tester");
            Team tmTarget = new("Target", "tester");
            Analyst anTargetAnn = tmTarget.AddNewAnalyst("Ann", "Lee", "ann@x.org");
            // The source identifier is the target analyst's given name, not her identifier.
            tmSource.AddNewAnalyst("ann", "Bob", "Ray", "bob@x.org");

            // No source identifier matches, so Bob Ray is added as a new analyst, Ann is left as
            // she was, and no message is produced.
            var msgs = TeamCopier.Merge(tmSource, tmTarget);

            Assert.Empty(msgs);
            Assert.Equal(("Ann Lee", "ann@x.org"), (anTargetAnn.FullName, anTargetAnn.Email));
            Assert.Equal(new[] { "Ann Lee", "Bob Ray" }, tmTarget.Analysts.Select(an => an.FullName));
        }

        [Fact]
        public void MergeWithDeleteRemovesTargetAnalystsWithoutSources()
        {
            Team tmSource = NewTeam("Source");
            Team tmTarget = TeamCopier.Clone(tmSource, false, false);
            Analyst anGone = tmTarget.AddNewAnalyst("Eve", "Ng", "eve@x.org");
            Analyst anActive = tmTarget.AddNewAnalyst("Fay", "Po", "fay@x.org");
            anActive.SetActive();

            // The third argument true makes the merge delete target analysts that no source
            // analyst matches. Eve goes, while Ann and Bob match the clone's identifiers.
            var msgs = TeamCopier.Merge(tmSource, tmTarget, true);

            Assert.DoesNotContain(anGone, tmTarget.Analysts);
            // The active analyst cannot be deleted: reported against the target only.
            CopyMessage msg = Assert.Single(msgs);
            // A refused deletion has no source side, so the message carries only the target item.
            Assert.Null(msg.SourceDataset);
            Assert.Same(anActive, msg.TargetItem);
            // Ann, Bob and the undeletable Fay remain, which makes three analysts.
            Assert.Equal(3, tmTarget.Analysts.Count);
        }
    }
}
