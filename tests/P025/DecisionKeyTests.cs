/*
 * Parses a decision key from text, walks it with a decision maker, and builds keys in code that
 * are encoded and decoded again. A node line is followed by option lines of the form text, colon
 * and target; a target ending in a full stop is a result, and otherwise it names the node to move
 * to. The decision maker holds the current node or result and the path of chosen options, which
 * StepBack and Restart change. The typed variants map results onto the Tree enum, and the theory
 * cases feed malformed or structurally invalid keys and expect an exception whose message contains
 * the given text.
 */
using Eldevia.DecisionKeyWizard.Engine;
using Xunit;

namespace Eldevia.Tests.P025
{
    /// <summary>
    /// The member names match the result texts in the sample key, so typed keys can map Oak, Pine
    /// and Fir directly; None is only used for an option that is then removed.
    /// </summary>
    public enum Tree { None, Oak, Pine, Fir }

    public class DecisionKeyTests
    {
        // Lines joined with the platform newline.
        private static string Text(params string[] lines) => string.Join(Environment.NewLine, lines);

        /// <summary>
        /// The revision and title lines come first; the blank and comment lines are skipped, and
        /// root is the first node.
        /// </summary>
        private static readonly string KeyText = Text(
            "revision 1", "", "title Trees", "// comment",
            "root", "Leaves: broad", "Needles: needle",
            "broad", "Lobed leaves: Oak.", "Other leaves: Oak.",
            "needle", "Needles in pairs: Pine.", "Single needles: Fir.");

        [Fact]
        public void Decoded_key_is_walked_to_a_result_and_back()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            Assert.Null(dk.Validate());
            Assert.Equal("Trees", dk.Title);

            DecisionMaker dm = DecisionMaker.Create(dk);
            // Options are numbered from 1: option 2 of root moves to needle, and option 1 there
            // reaches the Pine result, where CurrentNode becomes null and both choices are on the
            // path.
            dm.SelectOption(2);
            Assert.Equal("needle", dm.CurrentNode!.Identifier);
            dm.SelectOption(1);
            Assert.Null(dm.CurrentNode);
            Assert.Equal("Pine", dm.Result);
            Assert.Equal(2, dm.DecisionPath.Count);

            // Stepping back from a result clears it and returns to the node the result was chosen
            // from.
            dm.StepBack();
            Assert.Null(dm.Result);
            Assert.Equal("needle", dm.CurrentNode!.Identifier);
            dm.Restart();
            Assert.Same(dk.RootNode, dm.CurrentNode);
            Assert.Empty(dm.DecisionPath);
        }

        [Fact]
        public void Maker_started_at_a_result_or_node_rebuilds_the_path_from_the_root()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);

            DecisionMaker dm = DecisionMaker.Create(dk, "Fir");
            Assert.Equal("Fir", dm.Result);
            // The path is rebuilt by searching from the root and lists the most recent choice
            // first: the option reaching Fir, then the option leading to needle.
            Assert.Equal(new[] { "Fir", "needle" }, dm.DecisionPath.Select(op => op.TargetText));
            dm.StepBack();
            Assert.Equal("needle", dm.CurrentNode!.Identifier);

            dm = DecisionMaker.Create(dk, dk.Nodes["broad"]);
            Assert.Equal("root", dm.DecisionPath.Single().Owner.Identifier);
        }

        [Fact]
        public void Typed_key_is_walked_to_an_enum_value()
        {
            EnumDecisionKey<Tree> edk = EnumDecisionKey<Tree>.CreateFromText(KeyText);
            // Starting at a typed result sets Result directly; after Restart, options 2 and 2 go
            // root, then needle, then Fir.
            EnumDecisionMaker<Tree> dm = EnumDecisionMaker<Tree>.Create(edk, Tree.Oak);
            Assert.Equal(Tree.Oak, dm.Result);
            dm.Restart();
            dm.SelectOption(2);
            dm.SelectOption(2);
            Assert.Equal(Tree.Fir, dm.Result);
        }

        [Fact]
        public void Key_built_in_code_is_encoded_and_decoded_again()
        {
            EnumDecisionKey<Tree> edk = EnumDecisionKey<Tree>.CreateEmpty("Built");
            EnumNode<Tree> root = edk.AddNewNode("root");
            root.AddNewResultOption("Wrong", Tree.None);
            root.AddNewResultOption("Acorns", Tree.Oak);
            root.AddNewResultOption("Cones", Tree.Pine);
            // Deleting option 1 removes the None result, so only Oak and Pine are encoded and they
            // decode as plain result options.
            root.DeleteOption(1);
            Assert.Null(edk.Validate());

            DecisionKey dk = DecisionKey.CreateFromText(edk.EncodeAsText());
            Assert.Equal("Built", dk.Title);
            Assert.Equal(new[] { "Oak", "Pine" }, dk.RootNode!.Options.Select(op => op.TargetText));
            Assert.IsType<ResultOption>(dk.RootNode.Options[0]);
        }

        [Fact]
        public void Option_added_after_deleting_a_middle_one_gets_a_free_id_that_selects_it()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            Node broad = dk.Nodes["broad"];
            broad.AddNewResultOption("Leaves in pairs", "Pine");
            // After the middle option is deleted, the ids come out as 1, 2 and 3 in list order,
            // and the option at index 1 is the Pine result, selected by whatever id it now
            // carries.
            broad.DeleteOption(2);
            broad.AddNewNavigationOption("Needles after all", "needle");
            Assert.Equal(new[] { 1, 2, 3 }, broad.Options.Select(op => op.Id));

            DecisionMaker dm = DecisionMaker.Create(dk, broad);
            dm.SelectOption(broad.Options[1].Id);
            Assert.Equal("Pine", dm.Result);
        }

        [Fact]
        public void Typed_options_added_after_deleting_a_middle_one_get_free_ids()
        {
            EnumDecisionKey<Tree> edk = EnumDecisionKey<Tree>.CreateFromText(KeyText);
            EnumNode<Tree> needle = edk.Nodes["needle"];
            needle.AddNewResultOption("Short needles", Tree.None);
            needle.DeleteOption(2);
            EnumResultOption<Tree> ero = needle.AddNewResultOption("Single needles", Tree.Fir);
            EnumNavigationOption<Tree> enop = needle.AddNewNavigationOption("Leaves after all", "broad");
            // Ids are read from the returned option objects rather than assumed, and stepping back
            // after the result allows the navigation option to be tried from the same node.
            Assert.Equal(new[] { 1, 2, 3, 4 }, needle.Options.Select(op => op.Id));

            EnumDecisionMaker<Tree> dm = EnumDecisionMaker<Tree>.Create(edk, needle);
            dm.SelectOption(ero.Id);
            Assert.Equal(Tree.Fir, dm.Result);
            dm.StepBack();
            dm.SelectOption(enop.Id);
            Assert.Equal("broad", dm.CurrentNode!.Identifier);
        }

        [Fact]
        public void Key_with_an_empty_title_is_decoded_again()
        {
            DecisionKey dk = DecisionKey.CreateEmpty("");
            dk.AddNewNode("a").AddNewResultOption("x", "y");
            dk.Nodes["a"].AddNewResultOption("w", "v");
            // An empty title still writes a title line that decodes back to an empty string.
            Assert.Equal("", DecisionKey.CreateFromText(dk.EncodeAsText()).Title);
        }

        [Theory]
        [InlineData("\n")]
        [InlineData("\r")]
        public void Text_with_other_line_endings_is_decoded(string newLine)
        {
            // Lines split with only a newline or only a carriage return decode the same as
            // platform newlines.
            Assert.Equal("Trees", DecisionKey.CreateFromText(KeyText.Replace(Environment.NewLine, newLine)).Title);
        }

        [Theory]
        [InlineData("title T|a|x: y.|z: w.", "Expected 'revision'")]
        [InlineData("revision x|title T", "Unable to parse revision")]
        [InlineData("revision 2|title T", "unsupported")]
        [InlineData("revision 1|a", "Expected 'title'")]
        [InlineData("revision 1|title T", "Unexpected end")]
        [InlineData("revision 1|title T|a|x: y: z.|w: v.", "Can't parse option")]
        [InlineData("revision 1|title T|a|: y.|w: v.", "Empty statement")]
        [InlineData("revision 1|title T|a|x: y.|w: v.|a|x: y.|w: v.", "already a node")]
        public void Malformed_text_is_refused(string text, string message)
        {
            // Each case is split on the vertical bar into lines and joined with the platform
            // newline before parsing.
            var ex = Assert.Throws<DecisionKeyWizardException>(() => DecisionKey.CreateFromText(Text(text.Split('|'))));
            Assert.Contains(message, ex.Message);
        }

        [Theory]
        [InlineData("a|x: y.", "under 2 options")]
        [InlineData("a|x: b|w: v.|b|x: gone|w: v.", "does not exist")]
        [InlineData("a|x: y.|w: v.|b|x: y.|w: v.", "'b' are not referenced")]
        [InlineData("a|x: b|w: v.|b|x: a|w: v.", "loop in the path 'a' -> 'b' -> 'a'")]
        public void Invalid_structure_is_refused_on_decode(string nodes, string message)
        {
            // The node lines follow a valid header, so only the structure check can fail: too few
            // options, a missing target node, an unreachable node or a cycle.
            var ex = Assert.Throws<DecisionKeyWizardException>(() => DecisionKey.CreateFromText(Text(("revision 1|title T|" + nodes).Split('|'))));
            Assert.Contains(message, ex.Message);
        }

        [Fact]
        public void Maker_refuses_an_invalid_key_built_in_code()
        {
            DecisionKey dk = DecisionKey.CreateEmpty("T");
            dk.AddNewNode("a").AddNewNavigationOption("x", "b");
            dk.Nodes["a"].AddNewResultOption("w", "v");
            Assert.Contains("'b', which does not exist", dk.Validate());
            // A key built in code is not checked on creation, but Validate reports the missing
            // node and the maker refuses to start.
            Assert.Throws<DecisionKeyWizardException>(() => DecisionMaker.Create(dk));
        }

        [Fact]
        public void Deleting_the_root_makes_a_remaining_node_the_root()
        {
            DecisionKey dk = DecisionKey.CreateFromText(KeyText);
            dk.Nodes["broad"].DeleteOption(1);
            dk.Nodes["broad"].AddNewNavigationOption("Needles", "needle");
            // Broad's first option now leads to needle, so needle stays referenced and broad
            // becomes the root once the old root is deleted.
            dk.DeleteNode("root");
            Assert.Null(dk.Validate());
            Assert.Equal("broad", DecisionMaker.Create(dk).CurrentNode!.Identifier);
        }

        [Fact]
        public void Maker_refuses_moves_outside_the_key()
        {
            DecisionMaker dm = DecisionMaker.Create(DecisionKey.CreateFromText(KeyText));
            // At the root there is nothing to step back to, and root has no option 3; after two
            // choices reach Oak, no further option can be selected.
            Assert.Throws<DecisionKeyWizardException>(() => dm.StepBack());
            Assert.Throws<DecisionKeyWizardException>(() => dm.SelectOption(3));
            dm.SelectOption(1);
            dm.SelectOption(1);
            Assert.Throws<DecisionKeyWizardException>(() => dm.SelectOption(1));
        }
    }
}
