/*
 * Drives a ScriptingSession with script text. Run subscribes to OutputWrite for one run or check,
 * gathers the written lines and returns them with the success flag. The tests cover creating
 * models by script and check-only mode. They also cover how errors are reported: a syntax error
 * stops the script before any statement runs, a semantic error stops it at the failing statement,
 * and a runtime error carries an empty range. Further tests cover rebuilding a model from
 * generated script, saving, unloading and loading files, sealing, cloning and comparing by name
 * and version, expression rules, variables that last across runs, picks and languages. Each run's
 * messages replace those of the run before.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.Scripting;
using Xunit;

namespace Eldevia.Tests.P023
{
    public class ScriptingTests
    {
        static TypeModel NewZoo() => ModelManager.CreateTypeModel("Zoo", new VersionInfo(1, 0, 0, 0), "en", "English");

        // Runs (or checks) a script and returns what its write statements sent out.
        static (bool Ok, List<string> Output) Run(ScriptingSession ses, string script, bool checkOnly = false)
        {
            var output = new List<string>();
            // The handler is kept in a variable so that the same delegate can be removed after the
            // run, and later runs do not add to this list.
            OutputEventHandler h = (s, e) => output.Add(e.Text);
            ses.OutputWrite += h;
            // Check mode validates the script without applying it, as
            // CheckScript_ChecksWithoutRunning shows.
            bool ok = checkOnly ? ses.CheckScriptFromText(script) : ses.RunScriptFromText(script);
            ses.OutputWrite -= h;
            return (ok, output);
        }

        [Fact]
        public void RunScript_ChangesTheAttachedTypeModel_AndCreatesAnInstanceModelOnIt()
        {
            var tm = NewZoo();
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(tm);
            var changed = new List<Model>();
            ses.ModelChanged += (s, e) => changed.Add(e.Target);

            // "(A)" makes Dog abstract, "1 Text of Dog" gives it one required text attribute, and
            // "on Zoo" builds the instance model Farm on the attached type model.
            var (ok, output) = Run(ses, "with model Zoo;\ncreate class Dog (A);\ncreate attribute Name: 1 Text of Dog;\n"
                + "create instance model Farm on Zoo;\nwrite \"done\";");

            Assert.True(ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.Empty(ses.Messages);
            var dog = Assert.Single(tm.Classes);
            Assert.True(dog.IsAbstract);
            Assert.Equal("Name", Assert.Single(dog.OwnedAttributes).Name);
            var im = Assert.Single(ses.InstanceModels);
            Assert.Equal("Farm", im.Name);
            Assert.Equal("Zoo", im.TypeModel.Name);
            // ModelChanged was raised with the attached model as its target.
            Assert.Contains(tm, changed);
            Assert.Equal(new[] { "done" }, output);
        }

        [Fact]
        public void CheckScript_ChecksWithoutRunning()
        {
            var tm = NewZoo();
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(tm);

            Assert.True(Run(ses, "with model Zoo; create class Dog; write 1;", checkOnly: true).Ok);
            // The check succeeded, yet no class was created.
            Assert.Empty(tm.Classes);

            // Adding a Number to a Boolean fails the check with a type message, and it is the only
            // message.
            Assert.False(Run(ses, "write 1 + true;", checkOnly: true).Ok);
            Assert.Contains("must be of one of these types", Assert.Single(ses.Messages).Text);
        }

        [Fact]
        public void ScriptError_IsReportedInTheMessagesAtItsPosition()
        {
            var tm = NewZoo();
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(tm);

            var (ok, output) = Run(ses, "with model Zoo;\ncreate class Dog;\ncreate attribute X: 1 Text of Nope;\nwrite 2;");

            Assert.False(ok);
            // The execution context records the failed run as well.
            Assert.False(ses.ExecutionContext.LastResult);
            var msg = Assert.Single(ses.Messages);
            Assert.Contains("Nope", msg.Text);
            // Line numbers start at 1, and the unknown class Nope is on the third line.
            Assert.Equal(3, msg.Range.Start.Line);
            // Statements before the failing one have run; those after it have not.
            Assert.Single(tm.Classes);
            Assert.Empty(output);
        }

        [Fact]
        public void GeneratedScript_RebuildsTheTypeModel()
        {
            var tm = NewZoo();
            tm.AddNewLanguage("es", "Spanish");
            var pkg = tm.AddNewPackage(null, "Animals");
            var colour = tm.AddNewEnumeratedType(null, "Colour", pkg);
            colour.AddNewEnumeratedItem(null, "Red");
            var animal = tm.AddNewClass("Animal", true, pkg);
            var dog = tm.AddNewClass("Dog", false, pkg);
            animal.Specialize("Kind", dog);
            animal.AddNewAttribute("Name", Cardinality.One, BaseDataType.Text);
            animal.AddNewAttribute("Fur", Cardinality.ZeroToMany, colour);
            tm.AddNewAssociation(dog, "Chases", Cardinality.ZeroToMany, animal, "ChasedBy", Cardinality.ZeroToOne);

            string script = Generate(tm);
            // The generator lists the class name per language of the model, adds (A) for the
            // abstract class and names the owning package.
            Assert.Contains("create class [en: Animal, es: Animal] (A) in Animals;", script);

            var ses = ScriptingEngine.CreateSession();
            // The new session has nothing attached, so the script's own create statement makes the
            // only type model.
            Assert.True(Run(ses, script).Ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            var rebuilt = Assert.Single(ses.TypeModels);
            // Both scripts are compared as sorted, trimmed lines. Order and indentation are
            // ignored, but every line must match.
            Assert.Equal(Lines(script), Lines(Generate(rebuilt)));
        }

        static string Generate(TypeModel tm)
        {
            var gen = ScriptingEngine.CreateGenerator();
            // The sections are joined in this order: the model, then with, packages, enumerated
            // types and classes, and only then the generalizations, features and associations that
            // refer to those classes.
            return gen.GenerateCreateTypeModel(tm) + gen.GenerateWith(tm) + gen.GeneratePackages(tm.Packages)
                + gen.GenerateEnumeratedTypes(tm.EnumeratedTypes) + gen.GenerateClasses(tm.Classes)
                + gen.GenerateGeneralizations(tm.Classes) + gen.GenerateFeatures(tm.Classes) + gen.GenerateAssociations(tm.Classes);
        }

        /// <summary>
        /// Trimming also drops a trailing '\r', and blank lines are removed before sorting.
        /// </summary>
        static IEnumerable<string> Lines(string script) => script.Split('\n').Select(l => l.Trim()).Where(l => l != "").OrderBy(l => l);

        [Fact]
        public void Script_SavesUnloadsAndLoadsAModelFile()
        {
            // The file gets the type-model extension, and its path is placed inside a quoted
            // script string.
            string file = Path.Combine(Path.GetTempPath(), "p023-" + System.Guid.NewGuid().ToString("N") + ".selsaria-tm");
            try
            {
                var ses = ScriptingEngine.CreateSession();
                var saved = new List<Model>();
                ses.ModelSaved += (s, e) => saved.Add(e.Target);

                // Saving raises ModelSaved once, and unloading removes Zoo from the session.
                Assert.True(Run(ses, $"create type model Zoo language en \"English\";\ncreate class Dog;\nsave Zoo to \"{file}\";\nunload Zoo;").Ok);
                Assert.True(File.Exists(file));
                Assert.Single(saved);
                Assert.Empty(ses.TypeModels);

                // Loading back from the same file restores the model with its single class Dog.
                Assert.True(Run(ses, $"load type model from \"{file}\";").Ok);
                Assert.Equal("Dog", Assert.Single(Assert.Single(ses.TypeModels).Classes).Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Script_SealsUnsealsClonesAndComparesModels_ByNameAndVersion()
        {
            var tm = NewZoo();
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(tm);

            var (ok, output) = Run(ses, "seal Zoo;\nunseal Zoo as '2.0.0.0';\ncreate class Cat;\n"
                + "clone Zoo version '2.0.0.0';\ncompare lexical Zoo version '1.0.0.0' to Zoo version '2.0.0.0';");

            Assert.True(ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.True(tm.IsSealed);
            // The session holds the sealed original, the unsealed copy and the clone. Only the two
            // copies contain Cat, and the comparison output mentions it.
            Assert.Equal(3, ses.TypeModels.Count);
            Assert.All(ses.TypeModels.Where(m => m != tm), m => Assert.Equal("Cat", Assert.Single(m.Classes).Name));
            Assert.Contains(output, line => line.Contains("Cat"));
        }

        [Fact]
        public void SyntaxError_StopsTheWholeScriptBeforeAnyStatementRuns()
        {
            var tm = NewZoo();
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(tm);

            Assert.False(Run(ses, "with model Zoo;\ncreate class A;\ncreate klass B;").Ok);

            var msg = Assert.Single(ses.Messages);
            Assert.StartsWith("Syntax error:", msg.Text);
            Assert.Equal(3, msg.Range.Start.Line);
            Assert.Equal(8, msg.Range.Start.Column);
            Assert.Empty(tm.Classes);
        }

        [Fact]
        public void UnknownNames_AreReported()
        {
            var ses = ScriptingEngine.CreateSession();

            // Variables are written with a % prefix. An undeclared one is reported by name, and so
            // is an unknown model in with.
            Assert.False(Run(ses, "write %nope;").Ok);
            Assert.Equal("Variable 'nope' not found.", Assert.Single(ses.Messages).Text);

            Assert.False(Run(ses, "with model Nope;").Ok);
            Assert.Equal("No model named Nope could be found.", Assert.Single(ses.Messages).Text);
        }

        [Fact]
        public void RuntimeError_IsReportedWithoutPosition_AfterEarlierOutput()
        {
            var ses = ScriptingEngine.CreateSession();

            // The first write has already sent "1" when the division by zero fails at run time.
            // Such an error carries an empty range.
            var (ok, output) = Run(ses, "write 1;\nwrite 1 / 0;");

            Assert.False(ok);
            Assert.Equal(new[] { "1" }, output);
            var msg = Assert.Single(ses.Messages);
            Assert.True(msg.Range.IsEmpty);
        }

        [Fact]
        public void Expressions_FollowPrecedence_AndVariablesLastAcrossRuns()
        {
            var ses = ScriptingEngine.CreateSession();

            // %b is declared as a Number with no value and then set to 6. One write with commas
            // gives one line of space-separated values: 1 + 2 * 3 = 7, (1 + 2) * 3 = 9, (6 > 5) &
            // true = true, "a" + "b" = ab, -(2 - 5) = 3, and 2 == 3 is false.
            var (ok, output) = Run(ses, "var %a = 2, %b : Number;\nset %b = %a * 3;\n"
                + "write 1 + %a * 3, (1 + %a) * 3, (%b > 5) & true, \"a\" + \"b\", -(2 - 5), %a == 3;");
            Assert.True(ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.Equal(new[] { "7 9 true ab 3 false" }, output);

            // %b keeps its value in a later run of the same session. Declaring %a again fails, and
            // so does assigning text to it, since it was declared as a Number.
            Assert.Equal(new[] { "6" }, Run(ses, "write %b;").Output);
            Assert.False(Run(ses, "var %a = 1;").Ok);
            Assert.False(Run(ses, "set %a = \"text\";").Ok);
        }

        [Fact]
        public void Pick_FindsAPartOfTheNamedModel()
        {
            var zoo = NewZoo();
            var farm = ModelManager.CreateTypeModel("Farm", new VersionInfo(1, 0, 0, 0), "en", "English");
            var cow = farm.AddNewClass("Cow", false, null);
            var ses = ScriptingEngine.CreateSession();
            ses.AttachModel(zoo);
            ses.AttachModel(farm);

            // The pick names Farm by its Guid and Cow by its Id, so it finds Cow even though Zoo
            // is the current model.
            var (ok, output) = Run(ses, $"with model Zoo;\nwrite #'{farm.Guid}':{cow.Id};");
            Assert.True(ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.Contains("Cow", Assert.Single(output));
        }

        [Fact]
        public void Script_UnloadsAnInstanceModel_ClearingOnlyItsOwnLanguage()
        {
            var ses = ScriptingEngine.CreateSession();

            Assert.True(Run(ses, "create type model Zoo language en \"English\";\ncreate instance model Farm on Zoo;\nunload Farm;").Ok,
                string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.Empty(ses.InstanceModels);
            // After Farm is unloaded, the context has no language.
            Assert.Null(ses.ExecutionContext.Language);

            // A language set with "with language en" survives unloading Barn, and it is the same
            // object as Zoo's default language.
            Assert.True(Run(ses, "create instance model Barn on Zoo;\nwith language en;\nunload Barn;").Ok);
            Assert.Same(Assert.Single(ses.TypeModels).DefaultLanguage, ses.ExecutionContext.Language);
        }

        [Fact]
        public void Expressions_ChainFromTheLeft_SequencesOfSymbolsParse_AndAnEndedExpressionIsASyntaxError()
        {
            var ses = ScriptingEngine.CreateSession();

            // Subtraction chains from the left: ((10 - 1) - 2) - 3 = 4, where grouping from the
            // right would give 8. A list literal is written back as [true, false].
            var (ok, output) = Run(ses, "write 10 - 1 - 2 - 3, [true, false];");
            Assert.True(ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
            Assert.Equal(new[] { "4 [true, false]" }, output);

            // An expression that ends after an operator is a syntax error.
            Assert.False(Run(ses, "write 1 +").Ok);
            Assert.StartsWith("Syntax error:", Assert.Single(ses.Messages).Text);
        }

        [Fact]
        public void EmptyBlock_Runs()
        {
            var ses = ScriptingEngine.CreateSession();

            // An empty block is a valid expression, and writing it succeeds.
            Assert.True(Run(ses, "write { };").Ok, string.Join("; ", ses.Messages.Select(m => m.Text)));
        }
    }
}
