/*
 * Checks the data types of a parsed script program and reports problems as messages tied to source
 * ranges. Analyze makes two passes. The first infers a type for every root expression of each
 * top-level statement, recursing through literals, collections, operators and nested statements,
 * and stores the result on each node. The second applies structural checks to the statements.
 * Analyze and Optimize may each run only once per instance, and each one clears the shared message
 * collection when it starts. Variable types come from the scripting session, or else from this
 * program's own top-level declarations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Selsaria.DataTypes;

namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// The program and the session are fixed at construction. Messages is the only output besides
    /// the DataType values written onto AST nodes.
    /// </summary>
    internal class StaticAnalyzer
    {
        /// <summary>
        /// The session is read only to look up variables that already exist when a VarExpression is
        /// typed.
        /// </summary>
        private readonly ScriptingSession m_scrses;

        /// <summary>
        /// These are one-shot guards. Each is set only after its pass finishes, so a pass that
        /// throws partway leaves its flag false.
        /// </summary>
        private bool m_bHasBeenAnalyzed;
        private bool m_bHasBeenOptimized;

        internal StaticAnalyzer(ScriptingSession scrses, Ast.Program prg)
        {
            Messages = new MessageCollection();

            m_scrses = scrses;

            Program = prg;

            m_bHasBeenAnalyzed = false;
            m_bHasBeenOptimized = false;
        }

        internal Ast.Program Program { get; }
        internal MessageCollection Messages { get; }

        /// <summary>
        /// Runs the two passes in order. The first pass writes the DataType values that later
        /// checks read back from nodes, such as a sequence's first item or a declaration's initial
        /// value.
        /// </summary>
        internal void Analyze()
        {
            if (m_bHasBeenAnalyzed)
            {
                // A second call throws instead of appending messages and types to an already
                // analyzed program.
                throw new InvalidOperationException("The program has already been analyzed.");
            }

            // Reset stuff, just in case:
            Messages.Clear();

            // With the first pass, we check types from the expressions' point of view:

            List<(Ast.Expression exp, DataTypeInfo datyi, Ast.Statement sta)> arrResults =
                Program.Statements.SelectMany(sta => sta.GetRootExpressions()).ToList();

            // Each root expression is checked against the type its statement expects for that
            // slot. An Unknown expectation only infers and skips the compatibility check.
            foreach ((Ast.Expression exExp, DataTypeInfo daty, Ast.Statement staOwner) in arrResults)
            {
                // The result is discarded. The useful effects are the DataType stored on each node
                // and any messages added along the way.
                _ = InferAndCheckDataType(exExp, daty);
            }

            // With the second pass, we check types from the statements' point of view:

            foreach (Ast.Statement sta in Program.Statements)
            {
                // The validity flag is ignored here. Failures show up only as entries in Messages.
                _ = Analyze(sta);
            }

            // This is reached only if both passes complete without throwing.
            m_bHasBeenAnalyzed = true;
        }

        /// <summary>
        /// Because Messages is cleared first, messages from Analyze are gone once Optimize starts.
        /// Callers that need them must read them beforehand.
        /// </summary>
        internal void Optimize()
        {
            if (m_bHasBeenOptimized)
            {
                throw new InvalidOperationException("The program has already been optimized.");
            }

            // Reset stuff, just in case:
            Messages.Clear();

            // Walks the same root expressions as the first analysis pass, discarding the expected
            // type and the owning statement.
            foreach ((Ast.Expression exExp, DataTypeInfo _, Ast.Statement _) in Program.Statements
                .SelectMany(sta => sta.GetRootExpressions()))
            {
                OptimizeExpression(exExp);
            }

            m_bHasBeenOptimized = true;
        }

        /// <summary>
        /// Only blocks and enum-item creation have structural rules. Every other statement kind
        /// counts as valid.
        /// </summary>
        private bool Analyze(Ast.Statement sta)
        {
            switch (sta)
            {
                case Ast.Block blk:
                    return Analyze(blk);

                case Ast.CreateEnumItemStatement stcreeni:
                    return Analyze(stcreeni);
            }

            return true;
        }

        private bool Analyze(Ast.Block blk)
        {
            bool bIsProgramValid = true;

            foreach (Ast.Statement sta in blk.Statements)
            {
                // The non-short-circuit &= makes every child statement be analyzed even after one
                // fails, so all messages are reported. Example: with children valid, invalid,
                // valid, the result is false and all three are visited.
                bIsProgramValid &= Analyze(sta);
            }

            return bIsProgramValid;
        }

        /// <summary>
        /// An enum item may not name an owner enumerated type on its parent. The message is
        /// attached to the statement's Owner node, not the statement itself.
        /// </summary>
        private bool Analyze(Ast.CreateEnumItemStatement sta)
        {
            if (sta.Parent != null && sta.Parent.EnumTypeName != null)
            {
                AddMessage(sta.Owner, "The parent enumerated item should not specify an owner enumerated type.");

                return false;
            }

            return true;
        }

        private void OptimizeExpression(Ast.Expression ex)
        {
        }

        /// <summary>
        /// This is the central dispatcher. It picks an inference routine by node kind, stores the
        /// inferred type on the node, and then compares it with the expected type. Any node kind it
        /// does not handle throws ArgumentOutOfRangeException.
        /// </summary>
        private DataTypeInfo InferAndCheckDataType(Ast.Expression ex, DataTypeInfo datyiExpected)
        {
            DataTypeInfo datyiActual;

            switch (ex)
            {
                case Ast.Literal lex:
                    datyiActual = InferLiteralDataType(lex, datyiExpected);
                    break;

                case Ast.SequenceExpression sex:
                    datyiActual = InferSequenceDataType(sex, datyiExpected);
                    break;

                case Ast.DictionaryExpression dex:
                    datyiActual = InferDictionaryDataType(dex, datyiExpected);
                    break;

                case Ast.VarExpression vex:
                    datyiActual = InferVarExpressionDataType(vex, datyiExpected);
                    break;

                case Ast.PickExpression pex:
                    datyiActual = InferPickExpressionDataType(pex, datyiExpected);
                    break;

                case Ast.UnaryOpExpression unopex:
                    datyiActual = InferUnaryOpDataType(unopex, datyiExpected);
                    break;

                case Ast.ParenthesizedExpression paren:
                    // A parenthesized expression is transparent. The inner expression gets the
                    // same expected type, and both nodes end up with the same DataType.
                    datyiActual = InferAndCheckDataType(paren.Inner, datyiExpected);
                    break;

                case Ast.CompoundExpression cex:
                    datyiActual = InferCompoundDataType(cex, datyiExpected);
                    break;

                case Ast.Statement sta:
                    // Statements are also expressions, so a nested statement such as a block gets
                    // a result type here.
                    datyiActual = InferStatementDataType(sta, datyiExpected);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(ex));
            }

            // Store actual info:
            ex.DataType = datyiActual;

            // Check if it's valid against our expectations (when applicable):
            if (datyiExpected.IsCollection || datyiExpected.UnderlyingDataType != ScriptingDataType.Unknown)
            {
                // The expected type is passed first. Example: expecting a Sequence of Number and
                // finding a plain Number passes, because CheckTypeCompatibility accepts a simple
                // value where a collection of the same underlying type is expected.
                if (CheckTypeCompatibility(datyiExpected, ex.DataType) == false)
                {
                    AddMessage(ex, "Expected {0} data type, but found {1}.", datyiExpected.ToString(), ex.DataType.ToString());
                }
            }

            return datyiActual;
        }

        /// <summary>
        /// The expected type is not used. A literal's type comes only from its syntax, except for
        /// struct literals, whose text is probed.
        /// </summary>
        private DataTypeInfo InferLiteralDataType(Ast.Literal lex, DataTypeInfo datyiExpected)
        {
            switch (lex)
            {
                case Ast.BoolLiteral blex:
                    return DataTypeInfo.Boolean;

                case Ast.NumberLiteral _:
                    return DataTypeInfo.Number;

                case Ast.TextLiteral _:
                    return DataTypeInfo.Text;

                case Ast.IdentifierLiteral _:
                    return DataTypeInfo.Identifier;

                case Ast.EnumLiteral _:
                    return DataTypeInfo.Enum;

                case Ast.StructLiteral stex:
                {
                    // Probes run in the order time, version, guid, and the first match wins. Text
                    // that parses as more than one of these is typed by the earliest probe.
                    if (IsTimeLiteral(stex.Value))
                    {
                        return DataTypeInfo.Time;
                    }

                    if (IsVersionLiteral(stex.Value))
                    {
                        return DataTypeInfo.Version;
                    }

                    if (IsGuidLiteral(stex.Value))
                    {
                        return DataTypeInfo.Guid;
                    }

                    // If no probe matches, the result is Unknown. Unknown is compatible with
                    // everything, so this message is the only error reported for the literal.
                    AddMessage(lex, "The data type of the struct literal cannot be inferred.");

                    return DataTypeInfo.Unknown;
                }

                case Ast.NullLiteral _:
                case Ast.UnknownLiteral _:
                    // Null and unknown literals have no type of their own. Being Unknown, they
                    // pass compatibility and operator checks.
                    return DataTypeInfo.Unknown;
            }

            throw new ArgumentOutOfRangeException(nameof(lex));
        }

        /// <summary>
        /// Each item is inferred against the element type of the expected collection. The sequence
        /// is then typed from its first item.
        /// </summary>
        private DataTypeInfo InferSequenceDataType(Ast.SequenceExpression sex, DataTypeInfo datyiExpected)
        {
            if (sex.List.Count == 0)
            {
                // An empty sequence has no item to take a type from, so it becomes a Sequence of
                // Unknown, which passes later compatibility checks.
                return new CollectionDataTypeInfo(CollectionKind.Sequence, DataTypeInfo.Unknown);
            }

            List<DataTypeInfo> arrItemDataTypes = new List<DataTypeInfo>();

            foreach (Ast.Expression exItem in sex.List)
            {
                arrItemDataTypes.Add(InferAndCheckDataType(exItem, datyiExpected.UnpackCollection()));
            }

            // Make sure all items are the same:
            if (sex.List.Count > 1)
            {
                for (int i = 1; i < arrItemDataTypes.Count; i += 1)
                {
                    // Each item is compared only with the first item. Example: [1, 2, "a"] gives
                    // Number, Number, Text, and the check at index 2 reports Number against Text.
                    // With [null, 1, "a"], every item is compatible with the first (Unknown), so
                    // no message is added.
                    if (CheckTypeCompatibility(arrItemDataTypes[0], arrItemDataTypes[i]) == false)
                    {
                        AddMessage(sex, "All items in a sequence must be type-compatible, but {0} and {1} are not.",
                            arrItemDataTypes[0].ToString(), arrItemDataTypes[i].ToString());

                        // The first mismatch stops the loop, so at most one such message is added
                        // per sequence.
                        return new CollectionDataTypeInfo(CollectionKind.Sequence, DataTypeInfo.Unknown);
                    }
                }
            }

            // This reads the DataType stored on the first item during the loop above. Example:
            // [null, 1] yields a Sequence of Unknown.
            CollectionDataTypeInfo datyiInferred = new CollectionDataTypeInfo(CollectionKind.Sequence, sex.List.ElementAt(0).DataType);

            return datyiInferred;
        }

        /// <summary>
        /// Same scheme as sequences, applied to the dictionary's values only. Keys are neither
        /// inferred nor checked here.
        /// </summary>
        private DataTypeInfo InferDictionaryDataType(Ast.DictionaryExpression dex, DataTypeInfo datyiExpected)
        {
            if (dex.Dictionary.Values.Count == 0)
            {
                return new CollectionDataTypeInfo(CollectionKind.Dictionary, DataTypeInfo.Unknown);
            }

            List<DataTypeInfo> arrItemDataTypes = new List<DataTypeInfo>();

            foreach (var dicItem in dex.Dictionary)
            {
                arrItemDataTypes.Add(InferAndCheckDataType(dicItem.Value, datyiExpected.UnpackCollection()));
            }

            // Make sure all items are the same:
            if (dex.Dictionary.Count > 1)
            {
                for (int i = 1; i < arrItemDataTypes.Count; i += 1)
                {
                    if (CheckTypeCompatibility(arrItemDataTypes[0], arrItemDataTypes[i]) == false)
                    {
                        AddMessage(dex, "All items in a dictionary must be type-compatible, but {0} and {1} are not.",
                            arrItemDataTypes[0].ToString(), arrItemDataTypes[i].ToString());

                        return new CollectionDataTypeInfo(CollectionKind.Dictionary, DataTypeInfo.Unknown);
                    }
                }
            }

            // Uses the first value in the dictionary's enumeration order, matching index 0 of the
            // list built above.
            CollectionDataTypeInfo datyiInferred = new CollectionDataTypeInfo(CollectionKind.Dictionary, dex.Dictionary.Values.ElementAt(0).DataType);

            return datyiInferred;
        }

        private DataTypeInfo InferVarExpressionDataType(Ast.VarExpression vex, DataTypeInfo datyiExpected)
        {
            // Find it:
            Variable varFound = m_scrses.Variables[vex.VarName];

            if (varFound == null)
            {
                // A variable that this program declares is not in the session before it runs, so
                // its type is taken from the declaration, as the executer will build it.
                Ast.VarDeclSpec vadlsp = Program.Statements.OfType<Ast.VarDeclStatement>()
                    .SelectMany(sta => sta.Specs).FirstOrDefault(spec => spec.VarName == vex.VarName);
                if (vadlsp == null)
                {
                    // A name found in neither the session nor a top-level declaration types as
                    // Unknown and produces no message.
                    return DataTypeInfo.Unknown;
                }
                // An initial value's inferred type takes precedence over the declared type. If the
                // initial value has no DataType yet, the declared type is used.
                return vadlsp.InitialValue?.DataType ?? vadlsp.DeclaredDataType;
            }

            return varFound.DataType;
        }

        /// <summary>
        /// The model guid, when present, is checked against Guid. In every branch the pick
        /// expression itself is typed Unknown.
        /// </summary>
        private DataTypeInfo InferPickExpressionDataType(Ast.PickExpression pex, DataTypeInfo datyiExpected)
        {
            if (pex.ModelGuid != null)
            {
                DataTypeInfo datyiGuid = InferAndCheckDataType(pex.ModelGuid, DataTypeInfo.Guid);

                // The as-cast yields null for a collection type, so a collection, like any type
                // other than Guid, is reported here.
                if (datyiGuid as SimpleDataTypeInfo != DataTypeInfo.Guid)
                {
                    AddMessage(pex, "Invalid data type for model guid: {0}.", datyiGuid.ToString());

                    return DataTypeInfo.Unknown;
                }
            }
            return DataTypeInfo.Unknown;
        }

        /// <summary>
        /// The operand inherits the expected type, and a valid operation returns the operand's type
        /// unchanged.
        /// </summary>
        private DataTypeInfo InferUnaryOpDataType(Ast.UnaryOpExpression unopex, DataTypeInfo datyiExpected)
        {
            DataTypeInfo datyi = InferAndCheckDataType(unopex.Inner, datyiExpected);

            // A bare null or unknown literal skips the operator check. A parenthesized null still
            // passes, because its Unknown type is accepted by IsOperatorApplicable.
            if (IsSpecialValue(unopex.Inner) || IsOperatorApplicable(unopex.UnaryOperator, datyi))
            {
                return datyi;
            }

            AddMessage(unopex, "Operand must be of one of these types: {0}.", string.Join(", ", unopex.UnaryOperator.ApplicableDataTypes.Select(daty => daty.ToString())));

            return DataTypeInfo.Unknown;
        }

        private DataTypeInfo InferCompoundDataType(Ast.CompoundExpression cex, DataTypeInfo datyiExpected)
        {
            // A relational result is Boolean whatever its operands are, so the operands get no
            // expectation. Other operators pass the caller's expectation down to both sides.
            DataTypeInfo datyiOperandExpected = cex.BinaryOperator.IsRelational ? DataTypeInfo.Unknown : datyiExpected;
            DataTypeInfo datyiLeft = InferAndCheckDataType(cex.Left, datyiOperandExpected);
            DataTypeInfo datyiRight = InferAndCheckDataType(cex.Right, datyiOperandExpected);

            if (cex.BinaryOperator.IsRelational)
            {
                // Compatibility is checked with the left operand as the expected side, and
                // applicability only against the left type.
                if (CheckTypeCompatibility(datyiLeft, datyiRight) && IsOperatorApplicable(cex.BinaryOperator, datyiLeft))
                {
                    // The right operand reaches this point as a collection only when the left is a
                    // collection of the same kind and nesting. That case is rejected.
                    if (datyiRight.IsCollection)
                    {
                        AddMessage(cex, "Right operand cannot be a collection.");

                        return DataTypeInfo.Unknown;
                    }

                    if (datyiLeft.IsCollection)
                    {
                        // The result keeps the left operand's shape. Example: a Sequence of Number
                        // at nesting 1 compared with a Number gives a Sequence of Boolean at
                        // nesting 1.
                        return DataTypeInfo.Create(ScriptingDataType.Boolean, datyiLeft.CollectionKind, datyiLeft.NestingLevel);
                    }

                    return DataTypeInfo.Boolean;
                }

                AddMessage(cex, "Incompatible operand types for relational operator.");

                return DataTypeInfo.Unknown;
            }

            // Non-relational operators follow the same rules but return the left type. Example: a
            // Sequence of Number plus a Number gives a Sequence of Number.
            if (CheckTypeCompatibility(datyiLeft, datyiRight) && IsOperatorApplicable(cex.BinaryOperator, datyiLeft))
            {
                if (datyiRight.IsCollection)
                {
                    AddMessage(cex, "Right operand cannot be a collection.");

                    return DataTypeInfo.Unknown;
                }

                return datyiLeft;
            }

            AddMessage(cex, "All operands must be of one of these types: {0}.", string.Join(", ", cex.BinaryOperator.ApplicableDataTypes.Select(daty => daty.ToString())));

            return DataTypeInfo.Unknown;
        }

        /// <summary>
        /// Statement kinds map to the kind of object they produce. Any new statement kind needs a
        /// case here, or it throws at the end.
        /// </summary>
        private DataTypeInfo InferStatementDataType(Ast.Statement sta, DataTypeInfo datyiExpected)
        {
            // First, the stuff all statements have in common (evaluate internal expressions)
            foreach ((Ast.Expression exExp, DataTypeInfo datyi, _) in sta.GetRootExpressions())
            {
                _ = InferAndCheckDataType(exExp, datyi);
            }

            // Now, depending on the statement type:
            switch (sta)
            {
                case Ast.Block blk:
                    return InferStatementDataType_Block(blk, datyiExpected);

                case Ast.AlterModelStatement _:
                case Ast.SealOrUnsealStatement _:
                case Ast.WithStatement _:
                case Ast.SaveModelStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Model);

                case Ast.CreateLanguageStatement _:
                case Ast.AlterLanguageStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Language);

                case Ast.CreateTagStatement _:
                case Ast.AlterTagStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Tag);

                case Ast.CreateTypeModelStatement _:
                case Ast.LoadTypeModelStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.TypeModel);

                case Ast.CreatePackageStatement _:
                case Ast.AlterPackageStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Package);

                case Ast.CreateEnumTypeStatement _:
                case Ast.AlterEnumTypeStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.EnumeratedType);

                case Ast.CreateEnumItemStatement creeni:
                {
                    // Repeats the structural check, so an enum item with an invalid parent types
                    // as Unknown. The same message can also be added by the second pass of
                    // Analyze.
                    if (Analyze(creeni) == false)
                    {
                        return DataTypeInfo.Unknown;
                    }

                    return new SimpleDataTypeInfo(ScriptingDataType.EnumeratedItem);
                }

                case Ast.AlterEnumItemStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.EnumeratedItem);

                case Ast.CreateClassStatement _:
                case Ast.AlterClassStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Class);

                case Ast.CreateGeneralizationStatement _:
                case Ast.AlterGeneralizationStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Generalization);

                case Ast.CreatePropertyStatement _:
                case Ast.RedefinePropertyStatement _:
                case Ast.AlterPropertyStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Property);

                case Ast.CreateAttributeStatement _:
                case Ast.RedefineAttributeStatement _:
                case Ast.AlterAttributeStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Attribute);

                case Ast.RedefineSemiAssociationStatement _:
                case Ast.AlterSemiAssociationStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.SemiAssociation);

                case Ast.CreateAssociationStatement _:
                case Ast.AlterAssociationStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Association);

                case Ast.CreateInstanceModelStatement _:
                case Ast.LoadInstanceModelStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.InstanceModel);

                case Ast.VarDeclStatement vardecl:
                {
                    // Compatibility between the value and the lone base data type will have been checked by the dataType expression.

                    IEnumerable<DataTypeInfo> arrDaties = vardecl.Specs.Select(
                        vadlsp => vadlsp.InitialValue?.DataType ?? new SimpleDataTypeInfo(vadlsp.BaseDataType))
                        .Distinct();

                    // If all specs agree, the result is a dictionary of that underlying type at
                    // nesting 1. Example: a = 1, b = 2 gives a Dictionary of Number. Mixed types
                    // give a Dictionary of Unknown.
                    if (arrDaties.Count() == 1)
                    {
                        return DataTypeInfo.Create(arrDaties.ElementAt(0).UnderlyingDataType, CollectionKind.Dictionary, 1);
                    }

                    return DataTypeInfo.Create(ScriptingDataType.Unknown, CollectionKind.Dictionary, 1);
                }

                case Ast.VarSetStatement varset:
                {
                    // Same rule as declarations, but every spec's Value must already carry a
                    // DataType, which was set by the root-expression loop above.
                    IEnumerable<DataTypeInfo> arrDaties = varset.Specs.Select(
                        vastsp => vastsp.Value.DataType).Distinct();

                    if (arrDaties.Count() == 1)
                    {
                        return DataTypeInfo.Create(arrDaties.ElementAt(0).UnderlyingDataType, CollectionKind.Dictionary, 1);
                    }

                    return DataTypeInfo.Create(ScriptingDataType.Unknown, CollectionKind.Dictionary, 1);
                }

                case Ast.WriteStatement _:
                    return DataTypeInfo.Unknown;

                case Ast.MergeModelStatement _:
                case Ast.ValidateModelStatement _:
                case Ast.CompareModelStatement _:
                    return DataTypeInfo.Boolean;

                case Ast.CloneModelStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Model);

                case Ast.DropStatement _:
                case Ast.UnloadModelStatement _:
                    return new SimpleDataTypeInfo(ScriptingDataType.Unknown);
            }

            // Reached only by statement kinds with no case above.
            throw new ArgumentOutOfRangeException(nameof(sta));
        }

        /// <summary>
        /// Structural failures turn the whole block into an Unknown-kind collection, which
        /// CheckTypeCompatibility treats as compatible with anything.
        /// </summary>
        private CollectionDataTypeInfo InferStatementDataType_Block(Ast.Block blk, DataTypeInfo datyiExpected)
        {
            if (Analyze(blk) == false)
            {
                return new CollectionDataTypeInfo(CollectionKind.Unknown, DataTypeInfo.Unknown);
            }

            // This reads the DataType each child statement already carries. An empty block, or
            // children of differing types, gives a count other than one.
            IEnumerable<DataTypeInfo> arrDaties = blk.Statements.Select(sta => sta.DataType).Distinct();

            if (arrDaties.Count() != 1)
            {
                return new CollectionDataTypeInfo(CollectionKind.Sequence, DataTypeInfo.Unknown);
            }

            // Example: three child statements all typed Model give a Sequence of Model.
            return new CollectionDataTypeInfo(CollectionKind.Sequence, arrDaties.ElementAt(0));
        }

        /// <summary>
        /// The text is a string.Format pattern with {0}, {1} placeholders filled from strsParams.
        /// The message carries the node's source range.
        /// </summary>
        private void AddMessage(Ast.Node no, string strText, params string[] strsParams)
        {
            Messages.Add(new Message(no.Range, string.Format(strText, strsParams)));
        }

        private bool IsTimeLiteral(string strText)
        {
            // Text is treated as a time only when parsing yields something other than
            // FuzzyDateTime.Empty.
            FuzzyDateTime timeValue = FuzzyDateTime.FromDisplayable(strText);

            return timeValue != FuzzyDateTime.Empty;
        }

        private bool IsVersionLiteral(string strText)
        {
            try
            {
                // Validity is decided by whether VersionInfo's constructor throws. Any exception
                // counts as not a version.
                _ = new ModellingEngine.VersionInfo(strText);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool IsGuidLiteral(string strText)
        {
            try
            {
                // Guid's string constructor throws on text it cannot parse, and any exception here
                // yields false.
                _ = new Guid(strText);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the literal node itself counts. Wrapping it in parentheses or another operator
        /// makes it non-special.
        /// </summary>
        private bool IsSpecialValue(Ast.Expression ex)
        {
            return ex is Ast.UnknownLiteral || ex is Ast.NullLiteral;
        }

        /// <summary>
        /// The argument order matters. Equal underlying types match when both are simple, or both
        /// are collections of the same kind and nesting. They also match when a collection is
        /// expected and a simple value is given, but not the reverse. Example: expecting a Number
        /// and finding a Sequence of Number returns false.
        /// </summary>
        internal static bool CheckTypeCompatibility(DataTypeInfo datyiExpected, DataTypeInfo datyiActual)
        {
            if (datyiExpected.UnderlyingDataType == datyiActual.UnderlyingDataType)
            {
                if (datyiExpected.IsSimple && datyiActual.IsSimple)
                {
                    return true;
                }

                if (datyiExpected.IsCollection && datyiActual.IsCollection)
                {
                    if (datyiExpected.CollectionKind == datyiActual.CollectionKind &&
                        datyiExpected.NestingLevel == datyiActual.NestingLevel)
                    {
                        return true;
                    }

                    return false; // (different kind of collection)
                }

                if (datyiExpected.IsCollection && datyiActual.IsSimple)
                {
                    return true;
                }

                return false;
            }

            // Unknown on either side is accepted whatever the other side is, so an untyped operand
            // never produces a type mismatch of its own.
            if (datyiActual.IsUnknown || datyiExpected.IsUnknown)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An Unknown operand always passes. Otherwise the operand's underlying type must be listed
        /// by the operator, so a collection is judged by its underlying type.
        /// </summary>
        private bool IsOperatorApplicable(Ast.UnaryOperator unop, DataTypeInfo datyi)
        {
            if (datyi.IsUnknown)
            {
                return true;
            }

            return unop.ApplicableDataTypes.Contains(datyi.UnderlyingDataType);
        }

        /// <summary>
        /// Same rule as for unary operators: Unknown passes, otherwise the underlying type must be
        /// among the operator's applicable types.
        /// </summary>
        private bool IsOperatorApplicable(Ast.BinaryOperator binop, DataTypeInfo datyi)
        {
            if (datyi.IsUnknown)
            {
                return true;
            }

            return binop.ApplicableDataTypes.Contains(datyi.UnderlyingDataType);
        }
    }
}
