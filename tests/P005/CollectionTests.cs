/*
 * Tests three collections from the basic data types: a cross table keyed by row and column, a
 * value store keyed by unordered key pairs, and a forest of tree nodes. Each test builds its own
 * sample, so changes stay inside that test. The cross-table sample has rows r1 and r2 against
 * columns 1 and 2 with values a, a, b and c. The tree sample is the chain a/b/c under one root,
 * plus a second root d.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Xunit;

namespace Eldevia.Tests.P005
{
    public class CrossTableTests
    {
        private static CrossTable<string, int, string> Sample()
        {
            var xt = new CrossTable<string, int, string>();
            // Add and the indexer setter both create cells; Add refuses a pair that is already
            // present, as the duplicate test checks.
            xt.Add("r1", 1, "a");
            xt.Add("r1", 2, "a");
            xt["r2", 1] = "b";
            xt["r2", 2] = "c";
            return xt;
        }

        [Fact]
        public void HoldsCellsByRowAndColumn()
        {
            var xt = Sample();
            // The setter overwrites an existing cell, so the count stays at four.
            xt["r2", 2] = "d";
            Assert.Equal((4, 2, 2), (xt.Count, xt.RowCount, xt.ColumnCount));
            Assert.Equal("d", xt.SliceRow("r2")[2]);
            Assert.Equal("d", xt.SliceColumn(2)["r2"]);
            Assert.Equal("d", xt.Rows["r2"][2]);
            // Rows come out as r1, r2 and columns as 1, 2, in the order of the sample.
            Assert.Equal(new[,] { { "a", "a" }, { "b", "d" } }, xt.ToArray());
            // The generic ToArray converts each cell to the requested type; string to object
            // succeeds, while string to int fails in the duplicate test.
            Assert.Equal(new object[,] { { "a", "a" }, { "b", "d" } }, xt.ToArray<object>());
            Assert.True(xt.TryGetValue("r1", 2, out var v) && v == "a");
            Assert.False(xt.ContainsKeys("r3", 1));
            // The copy constructor gives a separate table: clearing the copy leaves the original's
            // four cells.
            var copy = new CrossTable<string, int, string>(xt);
            copy.Clear();
            Assert.Equal(4, xt.Count);
        }

        [Fact]
        public void RemovingDropsRowsAndColumnsLeftEmpty()
        {
            var xt = Sample();
            // Remove reports whether the cell was there, so removing the same cell a second time
            // returns false.
            Assert.True(xt.Remove("r1", 2));
            Assert.False(xt.Remove("r1", 2));
            // With row r2 gone, column 2 has no cells left and is dropped as well, leaving only
            // column 1.
            Assert.True(xt.RemoveRow("r2"));
            Assert.Equal(new[] { "r1" }, xt.RowKeys);
            Assert.Equal(new[] { 1 }, xt.ColumnKeys);
            // Removing the last column empties row r1 too, so there is no row left to remove.
            Assert.True(xt.RemoveColumn(1));
            Assert.Equal((0, 0, 0), (xt.Count, xt.RowCount, xt.ColumnCount));
            Assert.False(xt.RemoveRow("r1"));
        }

        [Fact]
        public void CountsCellValues()
        {
            var xt = Sample();
            // Counts per row and value, with 0 for a value the row lacks; row r1 holds a twice.
            var byRow = xt.CountCellsByRow();
            Assert.Equal(2, byRow["r1", "a"]);
            Assert.Equal(0, byRow["r1", "b"]);
            // The column counts are keyed by value first, then column.
            Assert.Equal(1, xt.CountCellsByColumn()["c", 2]);
            Assert.Equal(new Dictionary<string, int> { ["a"] = 2, ["b"] = 1, ["c"] = 1 }, xt.CountCells());
        }

        [Fact]
        public void CountsCellValuesBesideANullCell()
        {
            var xt = Sample();
            // A null cell is skipped by every count, so no null key appears in the totals.
            xt["r2", 2] = null;
            Assert.Equal(1, xt.CountCellsByRow()["r2", "b"]);
            Assert.Equal(1, xt.CountCellsByColumn()["a", 2]);
            Assert.Equal(new Dictionary<string, int> { ["a"] = 2, ["b"] = 1 }, xt.CountCells());
        }

        [Fact]
        public void RejectsDuplicatesGapsAndBadConversions()
        {
            var xt = Sample();
            // The refused Add leaves the cell and the row unchanged.
            Assert.Throws<ArgumentException>(() => xt.Add("r1", 1, "z"));
            Assert.Equal("a", xt["r1", 1]);
            Assert.Equal(2, xt.SliceRow("r1").Count);
            Assert.Throws<ArgumentException>(() => xt.ToArray<int>());
            // Removing r2/2 leaves a gap, and ToArray then throws KeyNotFoundException.
            xt.Remove("r2", 2);
            Assert.Throws<KeyNotFoundException>(() => xt.ToArray());
            Assert.Throws<KeyNotFoundException>(() => xt["r9", 1]);
        }
    }

    public class UnorderedPairSetTests
    {
        [Fact]
        public void IgnoresTheOrderOfTheTwoKeys()
        {
            var ups = new UnorderedPairSet<string, int>();
            // ("b","a") and ("a","b") name the same pair, so the later setter overwrites 1 with 2
            // and the count stays at two.
            ups["b", "a"] = 1;
            ups.Add("c", "a", 3);
            ups["a", "b"] = 2;
            Assert.Equal(2, ups.Count);
            Assert.Equal(2, ups["b", "a"]);
            Assert.True(ups.TryGetValue("a", "c", out var v) && v == 3);
            Assert.Contains(("a", "b"), ups.KeyPairs);
            // Slice gives each partner of a key with the pair's value.
            Assert.Equal(new Dictionary<string, int> { ["b"] = 2, ["c"] = 3 }, ups.Slice("a"));
            // The array is symmetric, and a diagonal cell, a key paired with itself, was never set
            // and holds the default 0.
            var arr = ups.ToArray();
            Assert.Equal(arr[0, 1], arr[1, 0]);
            Assert.Equal(0, arr[1, 1]);
            // Add refuses a pair that is already present in either order.
            Assert.Throws<ArgumentException>(() => ups.Add("b", "a", 9));
        }

        [Fact]
        public void RemovingAPairDropsKeysNoLongerUsed()
        {
            var ups = new UnorderedPairSet<string, int>();
            ups.Add("a", "b", 1);
            ups.Add("a", "c", 2);
            // Removing the only pair that used b drops b from the keys, while a and c stay through
            // their own pair.
            Assert.True(ups.Remove("b", "a"));
            Assert.Equal(new[] { "a", "c" }, ups.Keys.OrderBy(k => k));
            Assert.False(ups.Remove("a", "b"));
            // RemoveKey drops every pair containing a, leaving no pairs and no key a.
            Assert.True(ups.RemoveKey("a"));
            Assert.Equal(0, ups.Count);
            Assert.False(ups.ContainsKey("a"));
        }
    }

    public class TreeTests
    {
        private static (Tree<string> tr, TreeNode<string> c) Sample()
        {
            var tr = new Tree<string>();
            // AddNode on the tree makes a root and AddNode on a node makes a child, so each call
            // goes one level deeper.
            var c = tr.AddNode("a").AddNode("b").AddNode("c");
            // A null parent adds d as a second root.
            tr.AddNodes(new[] { "d" }, null);
            return (tr, c);
        }

        [Fact]
        public void BuildsAForestAndWalksIt()
        {
            var (tr, c) = Sample();
            // AllNodes walks depth first: a, b, c, then d.
            Assert.Equal(new[] { "a", "b", "c", "d" }, tr.AllNodes.Select(n => n.SimpleText));
            Assert.Equal("a/b/c", c.SimpleFullText);
            // c sits two levels below its root, and its text is indented by eight spaces.
            Assert.Equal("        c", c.IndentedSimpleText);
            Assert.Equal(new[] { "b", "a" }, c.Ancestors.Select(n => n.Content));
            // With false, the tree's FindNode looks at the roots only; without the flag it finds c
            // deep in the forest, as does a node's FindNode with true.
            Assert.Null(tr.FindNode("c", false));
            Assert.Same(c, tr.FindNode("c"));
            Assert.Same(c, tr.RootNodes[0].FindNode("c", true));
            Assert.True(c.IsLeaf && !c.IsRoot);
        }

        [Fact]
        public void CopiesAnotherTreeLeavingItUntouched()
        {
            var (src, c) = Sample();
            var tr = new Tree<string>();
            // Nodes are copied, so the new tree's c is a different object.
            tr.AddNodesFromTree(src);
            Assert.Equal(new[] { "a", "b", "c", "d" }, tr.AllNodes.Select(n => n.SimpleText));
            Assert.NotSame(c, tr.FindNode("c"));
            var x = tr.AddNode("x");
            // Copying under x puts the whole forest below it, and the source keeps its four nodes.
            tr.AddNodesFromTree(src, x);
            Assert.Equal("x/a/b/c", x.FindNode("c", true).SimpleFullText);
            Assert.Equal(4, src.AllNodes.Count);
            // Copying from an empty tree throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => tr.AddNodesFromTree(new Tree<string>()));
        }

        [Fact]
        public void DeletesOnlyItsOwnNodes()
        {
            var (tr, c) = Sample();
            var a = tr.RootNodes[0];
            // DeleteNode takes only direct children of its owner, by node or by index: b is not a
            // root, c is not a child of a, and index 2 is past the two roots.
            Assert.Throws<ArgumentOutOfRangeException>(() => tr.DeleteNode(a.Children[0]));
            Assert.Throws<ArgumentOutOfRangeException>(() => a.DeleteNode(c));
            Assert.Throws<ArgumentOutOfRangeException>(() => tr.DeleteNode(2));
            // Deleting root a detaches it, and a then counts as a root of its own while b and c
            // stay below it.
            tr.DeleteNode(0);
            Assert.True(a.IsRoot);
            Assert.Equal(new[] { "d" }, tr.AllNodes.Select(n => n.Content));
            a.ClearNodes();
            Assert.True(a.IsLeaf);
            // After a's children are cleared, b is a root, so c's path starts at b.
            Assert.Equal("b/c", c.SimpleFullText);
            tr.ClearNodes();
            Assert.Empty(tr.AllNodes);
        }
    }
}
