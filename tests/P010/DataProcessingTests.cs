/*
 * Covers the data-processing helpers: string occurrences and Jaro similarity, statistics that skip
 * values that aren't finite, correlation and retrieval scores, rater agreement kappas, text
 * tables, id and random string generators, property validation, progress reporting, colour maths
 * and collection extensions. Each test builds its inputs in place and checks worked values.
 * Ratings turns item, rater and category triples into the CrossTable that the kappa methods read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Extensions = Eldevia.Basics.DataProcessing.Extensions;
using LibraryInfo = Eldevia.Basics.DataProcessing.LibraryInfo;
using Eldevia.Basics.DataTypes;
using Xunit;

namespace Eldevia.Tests.P010
{
    public class DataProcessingTests
    {
        /// <summary>
        /// None is the value ValidatePropertyEnum treats as empty; 7 below lies outside the defined
        /// values.
        /// </summary>
        private enum Kind { None, Some, Other }

        [Fact]
        public void OccurrencesAreCountedAndFound()
        {
            // Counting skips past each match, so "aa" fits twice in "aaaa", while FindOccurrences
            // also reports the overlapping starts 0, 1 and 2.
            Assert.Equal(2, StringProcessor.CountOccurrences("aaaa", "aa"));
            Assert.Equal(new[] { 0, 1, 2 }, StringProcessor.FindOccurrences("aaaa", "aa"));
            // false makes the match ignore case; by default case matters, so only the lower-case
            // "ab" counts.
            Assert.Equal(2, StringProcessor.CountOccurrences("ABab", "ab", false));
            Assert.Equal(1, StringProcessor.CountOccurrences("ABab", "ab"));
            // An empty pattern counts zero, and empty text has no positions.
            Assert.Equal(0, StringProcessor.CountOccurrences("abc", string.Empty));
            Assert.Empty(StringProcessor.FindOccurrences(string.Empty, "a"));
        }

        [Fact]
        public void SimilarityFollowsJaroAndJaroWinkler()
        {
            // MARTHA and MARHTA share all 6 letters with one transposition: (6/6 + 6/6 + 5/6) / 3
            // ≈ 0.944. Winkler adds the 3-letter common prefix: 0.944 + 3 × 0.1 × (1 − 0.944) ≈
            // 0.961.
            Assert.Equal(0.944, StringProcessor.CalculateJaroSimilarity("MARTHA", "MARHTA"), 3);
            Assert.Equal(0.961, StringProcessor.CalculateJaroWinklerSimilarity("MARTHA", "MARHTA"), 3);
            Assert.Equal(1d, StringProcessor.CalculateJaroWinklerSimilarity("same", "same"));
            // An empty side scores 0, as do strings with no letters in common.
            Assert.Equal(0d, StringProcessor.CalculateJaroWinklerSimilarity("abc", string.Empty));
            Assert.Equal(0d, StringProcessor.CalculateJaroSimilarity("abc", "xyz"));
        }

        [Fact]
        public void StatisticsSkipValuesThatAreNotFinite()
        {
            // NaN is skipped, leaving 2 and 4: the mean is 3, and the deviation is sqrt(((2 − 3)²
            // + (4 − 3)²) / 2) = 1, so it divides by the count, not the count minus one.
            var (count, average, deviation) = new[] { 2d, 4d, double.NaN }.AverageAndStandardDeviation();
            Assert.Equal((2, 3d, 1d), (count, average, deviation));
            // With no values, the average is NaN.
            Assert.True(double.IsNaN(Array.Empty<double>().AverageAndStandardDeviation().Average));
            Assert.Equal((2, 3m, 1m), MathOperations.AverageAndStandardDeviation(new[] { 2m, 4m }));
            // (1 × 1 + 3 × 3) / (1 + 3) = 2.5; the pair with a NaN weight is left out.
            Assert.Equal(2.5, new[] { (1d, 1d), (3d, 3d), (5d, double.NaN) }.WeightedAverage(t => t.Item1, t => t.Item2));
            // Weights that sum to zero throw.
            Assert.Throws<DivideByZeroException>(() => new[] { 1d }.WeightedAverage(d => d, _ => 0d));
            // Infinity is skipped like NaN, so the sum is 1 + 2.
            Assert.Equal(3f, new[] { 1f, 2f, float.PositiveInfinity }.SumValues());
            Assert.True(double.IsNaN(new[] { double.NaN }.AverageValues()));
            Assert.Equal(1, MathOperations.Min(3, 1, 2));
            // Max of an empty array throws instead of returning a default.
            Assert.Throws<ArgumentException>(() => MathOperations.Max(new double[0]));
            Assert.False(MathOperations.IsNumber(double.NegativeInfinity));
        }

        [Fact]
        public void CorrelationAndRetrievalScoresAreComputed()
        {
            // Perfectly linear pairs give 1; the reversed set gives −1 after its NaN pair is
            // dropped.
            Assert.Equal(1d, MathOperations.CorrelationCoefficient(new[] { (1d, 2d), (2d, 4d), (3d, 6d) }), 10);
            Assert.Equal(-1d, MathOperations.CorrelationCoefficient(new[] { (1d, 3d), (2d, 2d), (3d, 1d), (double.NaN, 0d) }), 10);
            // Constant y has zero variance, so the coefficient is undefined and comes back as NaN.
            Assert.True(double.IsNaN(MathOperations.CorrelationCoefficient(new[] { (1d, 5d), (2d, 5d) })));
            // With these numbers, precision is 6 / 8 = 0.75 and recall is 6 / 10 = 0.6, so F1 = 2
            // × 0.75 × 0.6 / 1.35 = 12/18; with beta 1, the F-beta score equals F1.
            var (precision, recall, f1, fBeta) = MathOperations.PatternMetrics(10, 8, 6, 1d);
            Assert.Equal((0.75, 0.6), (precision, recall));
            Assert.Equal(12d / 18d, f1, 10);
            Assert.Equal(f1, fBeta, 10);
        }

        /// <summary>
        /// Each triple records the category one rater gave one item.
        /// </summary>
        private static CrossTable<string, string, string> Ratings(params (string Item, string Rater, string Category)[] cells)
        {
            var xt = new CrossTable<string, string, string>();
            foreach (var (item, rater, category) in cells)
                xt.Add(item, rater, category);
            return xt;
        }

        [Fact]
        public void AgreementBetweenRatersIsMeasuredByKappa()
        {
            // The raters agree on 3 of 4 items (0.75). r1 says A half the time and r2 a quarter of
            // the time, so chance agreement is 0.5 × 0.25 + 0.5 × 0.75 = 0.5, and kappa is (0.75 −
            // 0.5) / (1 − 0.5) = 0.5.
            var two = Ratings(("i1", "r1", "A"), ("i1", "r2", "A"), ("i2", "r1", "A"), ("i2", "r2", "B"),
                              ("i3", "r1", "B"), ("i3", "r2", "B"), ("i4", "r1", "B"), ("i4", "r2", "B"));
            Assert.Equal(0.5, MathOperations.CohensKappa(two), 10);
            // Per-item agreement is 1 and 1/3, with a mean of 2/3. A is 5/6 of all ratings, so
            // chance agreement is 25/36 + 1/36 = 13/18, and kappa is (12/18 − 13/18) / (5/18) =
            // −0.2.
            var three = Ratings(("i1", "r1", "A"), ("i1", "r2", "A"), ("i1", "r3", "A"),
                                ("i2", "r1", "A"), ("i2", "r2", "A"), ("i2", "r3", "B"));
            Assert.Equal(-0.2, MathOperations.FleissKappa(three), 10);
            // Cohen's kappa rejects a table with three raters, and Fleiss's kappa rejects a table
            // with a single rating.
            Assert.Throws<InvalidOperationException>(() => MathOperations.CohensKappa(three));
            Assert.Throws<InvalidOperationException>(() => MathOperations.FleissKappa(Ratings(("i1", "r1", "A"))));
        }

        [Fact]
        public void TextTablesJoinSanitisedCellsByRow()
        {
            // Cells are trimmed, so the newline and tab inside them disappear; items are then
            // joined by tabs and rows by newlines.
            var ttb = new TextTableBuilder();
            ttb.AddColumns("A", " B\n");
            ttb.AddFullRow("1", "2\t");
            ttb.BeginRow();
            ttb.AddRowItems("3");
            ttb.AddRowItems("4");
            ttb.EndRow();
            Assert.Equal($"A\tB{Environment.NewLine}1\t2{Environment.NewLine}3\t4", ttb.Text);
            // Text is built when read, so a later separator change applies to rows already added.
            ttb.ItemSeparator = ";";
            Assert.StartsWith("A;B", ttb.Text);
            // Columns can't be added once rows exist, and a row with fewer items than columns
            // can't be ended.
            Assert.Throws<InvalidOperationException>(() => ttb.AddColumns("C"));
            ttb.BeginRow();
            ttb.AddRowItems("only one");
            Assert.Throws<InvalidOperationException>(() => ttb.EndRow());
        }

        [Fact]
        public void IdsAndRandomStringsAreGenerated()
        {
            // Ids continue after the seed, so 5 gives 6 and then 7, and LastId is the last id
            // handed out; the default seed gives 1 first.
            var idg = new IdGenerator(5);
            Assert.Equal(new[] { 6, 7 }, new[] { idg.GetNewId(), idg.GetNewId() });
            Assert.Equal(7, idg.LastId);
            Assert.Equal(1, new IdGenerator().GetNewId());

            var rsg = new RandomStringGenerator(12);
            string s1 = rsg.GetNewString(), s2 = rsg.GetNewString();
            Assert.Equal(12, s1.Length);
            Assert.NotEqual(s1, s2);
            // Characters come only from this alphabet, which leaves out i, j, l, o, 0 and 1.
            Assert.All(s1 + s2, ch => Assert.Contains(ch, "abcdefghkmnpqrstuvwxyz23456789"));
            // Lengths of 0 and 1025 are rejected, and the failed set leaves the length at 12.
            Assert.Throws<DataValidationException>(() => new RandomStringGenerator(0));
            Assert.Throws<DataValidationException>(() => rsg.StringLength = 1025);
            Assert.Equal(12, rsg.GetNewString().Length);
        }

        [Fact]
        public void PropertyValuesAreValidatedAgainstTheirRules()
        {
            // The upper bound is inclusive: 5 passes, and 6 fails with the message below.
            PropertyValidator.ValidatePropertyInt32("P", 5, 1, 5);
            var ex = Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyInt32("P", 6, 1, 5));
            Assert.Equal("The value of P must be less than or equal to 5.", ex.Message);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyDecimal("P", 0.5m, 1m, 2m));
            // A null string fails even with a minimum length of 0.
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyString("P", null!, 0, 5));
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyString("P", "toolong", 0, 5));
            // Uniqueness ignores case: "Abc" clashes with "abc" but not with "Abcd".
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyStringUnique("P", "Abc", 1, 5, new[] { "abc" }));
            PropertyValidator.ValidatePropertyStringUnique("P", "Abc", 1, 5, new[] { "Abcd" });

            // The flag allows None, but a value outside the enum fails even when None is allowed.
            PropertyValidator.ValidatePropertyEnum("P", Kind.Some, false);
            PropertyValidator.ValidatePropertyEnum("P", Kind.None, true);
            Assert.Contains("cannot be None", Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyEnum("P", Kind.None, false)).Message);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyEnum("P", (Kind)7, true));

            // Only absolute URLs pass; empty text is accepted when the flag allows it.
            PropertyValidator.ValidatePropertyUrl("P", "http://example.org/a", false);
            PropertyValidator.ValidatePropertyUrl("P", string.Empty, true);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyUrl("P", "/a/b", false));

            // Null passes only with the flag, a NUL character fails, and a path part may not
            // contain a separator.
            PropertyValidator.ValidatePropertyPath("P", "/tmp/data/file.txt", false);
            PropertyValidator.ValidatePropertyPath("P", null, true);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyPath("P", null, false));
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyPath("P", "a\0b", false));
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyPathPart("P", "a/b", false));
        }

        [Fact]
        public void ObjectsAreValidatedAgainstCollections()
        {
            var items = new List<string> { "a", "b" };
            PropertyValidator.ValidatePropertyObjectInCollection("P", "a", false, items);
            PropertyValidator.ValidatePropertyObjectInCollection<string>("P", null, true, items);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyObjectInCollection("P", "c", false, items));
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyObjectInCollection<string>("P", null, false, items));
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyObjectNotInCollection("P", "a", false, items));
            // For a dictionary, membership is checked against its keys.
            var dic = new Dictionary<string, int> { ["a"] = 1 };
            PropertyValidator.ValidatePropertyObjectNotInCollection("P", "c", false, dic);
            Assert.Throws<DataValidationException>(() => PropertyValidator.ValidatePropertyObjectInCollection("P", "c", false, dic));
        }

        [Fact]
        public void ProgressIsReportedInStepsOfTheInterval()
        {
            // With an interval of 10, the values 10 and 40 are reported but 20 and 30 are not. 500
            // is capped at the maximum 200 (100 %), and Finish reports 100 % again. The sender of
            // every report is the reporter.
            var pr = new ProgressReporter(0, 200) { ReportInterval = 10 };
            var reports = new List<(object Sender, decimal Value, decimal Progress)>();
            pr.Progress += (sender, e) => reports.Add((sender, e.Value, e.Progress));
            foreach (int i in new[] { 10, 20, 40, 30, 500 })
                pr.CurrentValue = i;
            pr.Finish();
            Assert.Equal(new[] { (10m, 5m), (40m, 20m), (200m, 100m), (200m, 100m) }, reports.Select(r => (r.Value, r.Progress)));
            Assert.All(reports, r => Assert.Same(pr, r.Sender));
            // 200 lies halfway from 100 to 300, so with a progress range of 0 to 1 the progress is
            // 0.5.
            Assert.Equal(50m, new ProgressReporter(100, 300, 0, 1) { CurrentValue = 200 }.CurrentProgress * 100);
            // Equal value bounds or equal progress bounds are rejected.
            Assert.Throws<ArgumentException>(() => new ProgressReporter(5, 5));
            Assert.Throws<ArgumentException>(() => new ProgressReporter(0, 5, 1, 1));
        }

        [Fact]
        public void ColoursAreInterpolatedAndAdjusted()
        {
            // 5 is halfway, so each channel is 127.5 and comes out as 128. FromArgb is used
            // because Color equality also compares names, so Color.White would not equal an
            // unnamed white.
            var ci = new ColorInterpolator(Color.Black, Color.White, 0, 10);
            Assert.Equal(Color.FromArgb(128, 128, 128), ci.GetColorForValue(5));
            Assert.Equal(Color.FromArgb(255, 255, 255), ci.GetColorForValue(10));
            // A zero-width range gives the start colour; a reversed range throws.
            Assert.Equal(Color.Red, new ColorInterpolator(Color.Red, Color.Blue, 3, 3).GetColorForValue(3));
            Assert.Throws<ArgumentException>(() => new ColorInterpolator(Color.Red, Color.Blue, 4, 3));

            // −0.5 halves each channel, so 100, 200, 50 become 50, 100, 25. +0.5 moves each
            // channel halfway to 255 and drops the fraction: 100 + 77.5 gives 177, 200 + 27.5
            // gives 227, and 50 + 102.5 gives 152.
            Assert.Equal(Color.FromArgb(50, 100, 25), ColorManager.AdjustColorBrightness(Color.FromArgb(100, 200, 50), -0.5f));
            Assert.Equal(Color.FromArgb(177, 227, 152), ColorManager.AdjustColorBrightness(Color.FromArgb(100, 200, 50), 0.5f));
            // A factor of 2 is outside the accepted range.
            Assert.Throws<DataValidationException>(() => ColorManager.AdjustColorBrightness(Color.Red, 2f));
            // A dark background gets white text, and a light one such as yellow gets black.
            Assert.Equal(Color.White, ColorManager.GetIdealTextColor(Color.Black));
            Assert.Equal(Color.Black, ColorManager.GetIdealTextColor(Color.Yellow));
        }

        [Fact]
        public void CollectionsAreCombinedReorderedAndAggregated()
        {
            // Each combination takes one element from each inner array in order, so {1, 2} × {3}
            // gives 13 and 23; any empty inner array leaves no combinations.
            var product = new[] { new[] { 1, 2 }, new[] { 3 } }.CartesianProduct().Select(c => string.Concat(c));
            Assert.Equal(new[] { "13", "23" }, product);
            Assert.Empty(new[] { new[] { 1 }, new int[0] }.CartesianProduct());
            Assert.Equal(new[] { 2 }, new[] { new[] { 1, 2 }, new[] { 2, 3 } }.IntersectAll(a => a));
            Assert.Equal(new[] { 1, 2, 3 }, new[] { new[] { 1, 2 }, new[] { 2, 3 } }.UnionAll(a => a).OrderBy(i => i));
            // ConcatAll keeps the repeated 2, which IntersectAll and UnionAll reduce to one.
            Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { new[] { 1, 2 }, new[] { 2, 3 } }.ConcatAll(a => a));

            // The values for each key are gathered in the order of the dictionaries.
            var inside = new IReadOnlyDictionary<string, int>[] { new Dictionary<string, int> { ["a"] = 1 }, new Dictionary<string, int> { ["a"] = 2 } }.TurnInsideOut();
            Assert.Equal(new[] { 1, 2 }, inside["a"]);
            // The case-insensitive comparer merges "A" and "a", so their values add up to 2 + 3.
            var sums = new[] { new Dictionary<string, int> { ["A"] = 2 }, new Dictionary<string, int> { ["a"] = 3 } }
                .AggregateStringDictionaries((x, y) => x + y, StringComparer.OrdinalIgnoreCase);
            Assert.Equal(5, sums["A"]);
            // Starting from the seed 0, each string adds its length: 0 + 1 + 2 = 3.
            var counts = new[] { new Dictionary<int, string> { [1] = "x" }, new Dictionary<int, string> { [1] = "yz" } }
                .AggregateDictionaries((int n, string s) => n + s.Length, 0);
            Assert.Equal(3, counts[1]);

            var list = new List<string> { "a", "b", "c" };
            // Moving index 0 to 2 gives b, c, a; MoveUp then swaps "a" with "c", and MoveDown on
            // the last index changes nothing.
            list.Move(0, 2);
            Assert.Equal(new[] { "b", "c", "a" }, list);
            list.MoveUp("a");
            list.MoveDown(2);
            Assert.Equal(new[] { "b", "a", "c" }, list);
            // An item that isn't in the list throws.
            Assert.Throws<ArgumentException>(() => list.MoveUp("z"));

            // A null value gives an empty list, not a list holding null.
            Assert.Empty(((string)null!).ToSingletonList());
            Assert.Equal(new[] { "x" }, "x".ToSingletonList());
            Assert.Contains(list.Random(), list);
            // Asking for as many items as the list holds returns every item exactly once.
            Assert.Equal(list.OrderBy(s => s), list.Random(3).OrderBy(s => s));
            // An empty source throws in Random but gives the default in RandomOrDefault.
            Assert.Throws<ArgumentException>(() => new string[0].Random());
            Assert.Null(new string[0].RandomOrDefault());
            // Extensions.Sum is called by its class name through the alias above.
            Assert.Equal(TimeSpan.FromMinutes(3), Extensions.Sum(new[] { TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(2) }));
            // A missing key yields the value type's default, 0.
            Assert.Equal(0, new Dictionary<string, int>().GetOrDefault("k"));
            // Only the first letter ends up upper case; the rest become lower case.
            Assert.Equal("Hello", "hELLO".ToSentenceCase());
            Assert.Equal(("ab", "ef"), ("abcdef".Left(2), "abcdef".Right(2)));
        }

        [Fact]
        public void RandomPicksKeepRepeatedValues()
        {
            var repeated = new[] { "a", "a", "b" };
            // Picking all three keeps both "a"s, so picks go by position, not by distinct value.
            Assert.Equal(repeated, repeated.Random(3).OrderBy(s => s));
        }

        [Fact]
        public void LibraryInfoReadsTheBuildTimeFromItsResources()
        {
            Assert.Equal(new DateTime(2025, 1, 20, 22, 53, 29), LibraryInfo.BuildTime.ToUniversalTime().AddTicks(-5509579));
            // Title is the library's own assembly name.
            Assert.Equal("Eldevia.Basics.DataProcessing", LibraryInfo.Title);
        }
    }
}
