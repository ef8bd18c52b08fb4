/*
 * Parses script text into an AST Program by recursive descent over tokens supplied by a Scanner.
 * Parse calls ParseStatement repeatedly. ParseStatement dispatches on the leading command word,
 * and then usually on one or two modifier words, to one method per statement form; that method
 * reads its keywords and optional clauses in a fixed order and builds a node whose StreamRange
 * runs from the command word to the scanner's current Position. Model element names are read as
 * dot-separated identifier chains and split by their length into package, class or enum parts,
 * while values are read by ParseExpression into literals, variables, collections and operator
 * trees. All token access goes through a small lookahead queue, so an optional clause can be
 * tested by peeking before anything is consumed, and malformed input is reported by throwing
 * SyntaxErrorException with the offending range.
 */
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.Scripting.Ast;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Parenthesized = Eldevia.Selsaria.Scripting.Ast.ParenthesizedExpression;
using System.Globalization;

namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// The constructor is private, so instances come only from the three static factories, and each
    /// instance owns the Scanner it was built on until Dispose. Parsing is forward-only: tokens are
    /// consumed as statements are read, so a second call to Parse continues from wherever the first
    /// one stopped.
    /// </summary>
    internal class Parser : IDisposable
    {
        //==========================================================================================

        private Scanner m_scanner;
        /// <summary>
        /// Tokens that a peek has already pulled from the scanner but that nothing has consumed
        /// yet. GetNextToken drains this queue before it asks the scanner again, which is how
        /// PeekNextToken(2) and PeekNextToken(3) look ahead without losing tokens. The queue can
        /// also hold null entries, which stand for end of input.
        /// </summary>
        private Queue<Token> m_toksBuffer;

        /// <summary>
        /// Each factory builds a Scanner over its source and hands it to the private constructor.
        /// The parser then owns that scanner and releases it in Dispose, so disposing the parser is
        /// how the scanner gets released.
        /// </summary>
        internal static Parser FromFile(string strFilenameInput)
        {
            return new Parser(Scanner.FromFile(strFilenameInput));
        }

        internal static Parser FromStream(System.IO.Stream srInput)
        {
            return new Parser(Scanner.FromStream(srInput));
        }

        internal static Parser FromText(string strText)
        {
            return new Parser(Scanner.FromText(strText));
        }

        /// <summary>
        /// The lookahead queue starts empty. Tokens enter it only when a peek reaches past what has
        /// already been buffered.
        /// </summary>
        private Parser(Scanner scanner)
        {
            m_scanner = scanner;
            m_toksBuffer = new Queue<Token>();
        }

        //==========================================================================================

        internal Program Parse()
        {
            // Statements are read one after another until ParseStatement signals end of input by
            // returning null. A syntax error anywhere propagates as an exception, so no partially
            // filled Program is returned to the caller.
            Program program = new Program();
            while (true)
            {
                Statement statement = ParseStatement();
                if (statement == null)
                    break;

                program.Statements.Add(statement);
            }
            return program;
        }

        /// <summary>
        /// Returns null only when no token is left where a statement would begin; both Parse and
        /// ParseBlock use that null to stop. ParseExpression also calls this method when a command
        /// word starts an expression, so a statement can appear where a value is expected.
        /// </summary>
        private Statement? ParseStatement()
        {
            // End of input is tested by peeking, so nothing is consumed when the script simply
            // ends between statements.
            if (IsEOF)
                return null;

            // Note the case of statement that starts with a block.
            //
            if (CheckNextToken(TokenType.Delimiter, "{"))
                return ParseBlock();

            // Every non-block statement must begin with a Symbol token. Anything else, such as a
            // number or a stray '}' at top level, makes ParseSymbol throw. The switch below
            // compares the word's exact text, so command words are case-sensitive.
            Token tokModifier = ParseSymbol();

            // The start of the command word is passed to every sub-parser, so each statement's
            // range covers its keyword as well as its clauses.
            var startPosition = tokModifier.StartPosition;

            Statement modelCommandStatement;
            switch (tokModifier.Text)
            {
                // Create
                //
                case "create":
                    modelCommandStatement = ParseCreateStatement(startPosition);
                    break;


                // Redefine
                //
                case "redefine":
                    modelCommandStatement = ParseRedefineStatement(startPosition);
                    break;


                // Alter
                //
                case "alter":
                    modelCommandStatement = ParseAlterStatement(startPosition);
                    break;


                // Drop
                //
                case "drop":
                    modelCommandStatement = ParseDropStatement(startPosition);
                    break;


                // Seal/Unseal
                //
                case "seal":
                    modelCommandStatement = ParseSealStatement(startPosition);
                    break;
                case "unseal":
                    modelCommandStatement = ParseUnsealStatement(startPosition);
                    break;


                // With
                //
                case "with":
                    modelCommandStatement = ParseWithStatement(startPosition);
                    break;


                // Load/Save/Unload
                //
                case "load":
                    modelCommandStatement = ParseLoadModelStatement(startPosition);
                    break;
                case "save":
                    modelCommandStatement = ParseSaveModelStatement(startPosition);
                    break;
                case "unload":
                    modelCommandStatement = ParseUnloadModelStatement(startPosition);
                    break;


                // Merge
                //
                case "merge":
                    modelCommandStatement = ParseMergeModelStatement(startPosition);
                    break;


                // Validate
                //
                case "validate":
                    modelCommandStatement = ParseValidateModelStatement(startPosition);
                    break;


                // Compare
                //
                case "compare":
                    modelCommandStatement = ParseCompareModelStatement(startPosition);
                    break;


                // Clone
                //
                case "clone":
                    modelCommandStatement = ParseCloneModelStatement(startPosition);
                    break;


                // Var
                //
                case "var":
                    modelCommandStatement = ParseVarStatement(startPosition);
                    break;


                // Set
                //
                case "set":
                    modelCommandStatement = ParseSetStatement(startPosition);
                    break;


                // Write
                //
                case "write":
                    modelCommandStatement = ParseWriteStatement(startPosition);
                    break;


                // A symbol that is not one of the listed command words is rejected here and
                // reported at that word's range.
                default:
                    throw new SyntaxErrorException($"Unknown command '{tokModifier.Text}'.", tokModifier.Range);
            }

            // The terminating ';' is consumed here, once, for every command, and never by the
            // sub-parsers. That is why the drop, unload, seal, validate and clone parsers can peek
            // for ';' to detect an omitted name: it is still unread when they look. A block
            // returns earlier and needs no ';'. When a command is parsed as an expression, its ';'
            // is consumed here as well.
            AcceptToken(TokenType.Mark, ";");
            return modelCommandStatement;
        }

        //==========================================================================================

        private Statement ParseCreateStatement(StreamPosition posStart)
        {
            // The second word selects the kind of element to create. "type" and "instance" must be
            // followed by "model", as in "create type model X", while the other kinds go straight
            // to their own parsers.
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "type":
                    AcceptToken(TokenType.Symbol, "model");
                    return ParseCreateTypeModelStatement(posStart);

                case "instance":
                    AcceptToken(TokenType.Symbol, "model");
                    return ParseCreateInstanceModelStatement(posStart);

                case "language":
                    return ParseCreateLanguageStatement(posStart);

                case "tag":
                    return ParseCreateTagStatement(posStart);

                case "package":
                    return ParseCreatePackageStatement(posStart);

                case "enum":
                    // "enum" needs a third word, either "type" or "item", before its clauses can
                    // be read.
                    Token tokCase2 = ParseSymbol();
                    switch (tokCase2.Text)
                    {
                        case "type":
                            return ParseCreateEnumTypeStatement(posStart);

                        case "item":
                            return ParseCreateEnumItemStatement(posStart);

                        default:
                            throw new SyntaxErrorException($"Unknown modifier '{tokCase2.Text}'.", tokCase2.Range);
                    }

                case "class":
                    return ParseCreateClassStatement(posStart);

                case "generalization":
                    return ParseCreateGeneralizationStatement(posStart);

                case "property":
                    return ParseCreatePropertyStatement(posStart);

                case "attribute":
                    return ParseCreateAttributeStatement(posStart);

                case "association":
                    return ParseCreateAssociationStatement(posStart);

                default:
                    // An unknown second word is reported at that word, not at the command keyword.
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private LoadModelStatement ParseLoadModelStatement(StreamPosition posStart)
        {
            // A load statement reads "load type model from ..." or "load instance model from ...".
            // The word "model" is required after the kind in both cases.
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "type":
                    AcceptToken(TokenType.Symbol, "model");
                    return ParseLoadTypeModelStatement(posStart);

                case "instance":
                    AcceptToken(TokenType.Symbol, "model");
                    return ParseLoadInstanceModelStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private Statement ParseRedefineStatement(StreamPosition posStart)
        {
            // Only properties, attributes and semi-associations can be redefined. Any other word
            // after "redefine" is a syntax error.
            Token tokModifier = ParseSymbol();
            switch (tokModifier.Text)
            {
                case "property":
                    return ParseRedefinePropertyStatement(posStart);

                case "attribute":
                    return ParseRedefineAttributeStatement(posStart);

                case "semiassociation":
                    return ParseRedefineSemiAssociationStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private Statement ParseAlterStatement(StreamPosition posStart)
        {
            // Alter takes the widest set of kinds, including "model", "semiassociation" and
            // "association". Each kind's parser then reads an optional target name followed by the
            // required word "as".
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "model":
                    return ParseAlterModelStatement(posStart);

                case "language":
                    return ParseAlterLanguageStatement(posStart);

                case "tag":
                    return ParseAlterTagStatement(posStart);

                case "package":
                    return ParseAlterPackageStatement(posStart);

                case "enum":
                    Token tokCase2 = ParseSymbol();
                    switch (tokCase2.Text)
                    {
                        case "type":
                            return ParseAlterEnumTypeStatement(posStart);

                        case "item":
                            return ParseAlterEnumItemStatement(posStart);

                        default:
                            throw new SyntaxErrorException($"Unknown modifier '{tokCase2.Text}'.", tokCase2.Range);
                    }

                case "class":
                    return ParseAlterClassStatement(posStart);

                case "generalization":
                    return ParseAlterGeneralizationStatement(posStart);

                case "property":
                    return ParseAlterPropertyStatement(posStart);

                case "attribute":
                    return ParseAlterAttributeStatement(posStart);

                case "semiassociation":
                    return ParseAlterSemiAssociationStatement(posStart);

                case "association":
                    return ParseAlterAssociationStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private DropStatement ParseDropStatement(StreamPosition posStart)
        {
            // Drop has no "model" or "semiassociation" kind. Each drop parser reads an optional
            // name and leaves the closing ';' for ParseStatement.
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "language":
                    return ParseDropLanguageStatement(posStart);

                case "tag":
                    return ParseDropTagStatement(posStart);

                case "package":
                    return ParseDropPackageStatement(posStart);

                case "enum":
                    Token tokCase2 = ParseSymbol();
                    switch (tokCase2.Text)
                    {
                        case "type":
                            return ParseDropEnumTypeStatement(posStart);

                        case "item":
                            return ParseDropEnumItemStatement(posStart);

                        default:
                            throw new SyntaxErrorException($"Unknown modifier '{tokCase2.Text}'.", tokCase2.Range);
                    }

                case "class":
                    return ParseDropClassStatement(posStart);

                case "generalization":
                    return ParseDropGeneralizationStatement(posStart);

                case "property":
                    return ParseDropPropertyStatement(posStart);

                case "attribute":
                    return ParseDropAttributeStatement(posStart);

                case "association":
                    return ParseDropAssociationStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private WithStatement ParseWithStatement(StreamPosition posStart)
        {
            // Every with-form requires a name. None of them peeks for ';' the way the drop parsers
            // do.
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "model":
                    return ParseWithModelStatement(posStart);

                case "language":
                    return ParseWithLanguageStatement(posStart);

                case "tag":
                    return ParseWithTagStatement(posStart);

                case "package":
                    return ParseWithPackageStatement(posStart);

                case "enum":
                    Token tokCase2 = ParseSymbol();
                    switch (tokCase2.Text)
                    {
                        case "type":
                            return ParseWithEnumTypeStatement(posStart);

                        case "item":
                            return ParseWithEnumItemStatement(posStart);

                        default:
                            throw new SyntaxErrorException($"Unknown modifier '{tokCase2.Text}'.", tokCase2.Range);
                    }

                case "class":
                    return ParseWithClassStatement(posStart);

                case "property":
                    return ParseWithPropertyStatement(posStart);

                case "attribute":
                    return ParseWithAttributeStatement(posStart);

                case "semiassociation":
                    return ParseWithSemiAssociationStatement(posStart);

                case "association":
                    return ParseWithAssociationStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private Block ParseBlock()
        {
            // Position comes from the scanner, which has already read the '{' that the caller
            // peeked. This start is taken before the brace is formally consumed, but it is
            // measured at the scanner's read point.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Delimiter, "{");

            NodeCollection<Statement> statements = new NodeCollection<Statement>();

            while (true)
            {
                // The loop ends at the closing brace or at end of input. At end of input
                // ParseStatement returns null, and the AcceptToken below then fails with the
                // "input stream ended unexpectedly" message.
                if (CheckNextToken(TokenType.Delimiter, "}"))
                    break;

                // Nested statements consume their own ';', and a nested '{' recurses back into
                // this method through ParseStatement, so blocks can nest to any depth.
                Statement statement = ParseStatement();
                if (statement == null)
                    break;

                statements.Add(statement);
            }

            AcceptToken(TokenType.Delimiter, "}");

            StreamPosition posEnd = this.Position;

            // The block's range runs from the opening brace to the point after the closing brace
            // has been accepted.
            return new Block(new StreamRange(posStart, posEnd), statements);
        }

        //==========================================================================================

        private CreateTypeModelStatement ParseCreateTypeModelStatement(StreamPosition posStart)
        {
            // The grammar read here is: name expression, optional "version" expression, optional
            // "extends" model name, optional "language" spec. The name is a full expression, so a
            // variable or a computed value is allowed. The clauses must appear in this order,
            // because each is tested only once.
            Expression exprModelName = ParseExpression();
            Expression? exprModelVersion = null;
            if (CheckNextToken(TokenType.Symbol, "version"))
            {
                AcceptToken(TokenType.Symbol, "version");
                exprModelVersion = ParseExpression();
            }

            ModelName? modelnameBaseType = null;
            if (CheckNextToken(TokenType.Symbol, "extends"))
            {
                AcceptToken(TokenType.Symbol, "extends");
                modelnameBaseType = ParseModelName();
            }

            (Expression, Expression) langspecLanguage = (null, null);
            // The language spec stays (null, null) when the clause is absent. The check below
            // relies on Item1 being null to recognise that absence.
            if (CheckNextToken(TokenType.Symbol, "language"))
            {
                AcceptToken(TokenType.Symbol, "language");
                langspecLanguage = ParseLanguageSpec();
            }

            // Extending a base model and naming a language cannot be combined. The error range
            // spans from the command word to the current position, covering the whole statement
            // read so far.
            if (modelnameBaseType != null && langspecLanguage.Item1 != null)
            {
                throw new SyntaxErrorException($"A language clause cannot be specified for extended models.", new StreamRange(posStart, Position));
            }

            return new CreateTypeModelStatement(new StreamRange(posStart, Position), exprModelName, exprModelVersion, modelnameBaseType, langspecLanguage);
        }

        //==========================================================================================

        private CreateInstanceModelStatement ParseCreateInstanceModelStatement(StreamPosition posStart)
        {
            // An instance model takes the same name and optional version as a type model, but the
            // "on" clause naming its type model is mandatory and has no "extends" form.
            Expression exprModelName = ParseExpression();
            Expression? exprModelVersion = null;
            if (CheckNextToken(TokenType.Symbol, "version"))
            {
                AcceptToken(TokenType.Symbol, "version");
                exprModelVersion = ParseExpression();
            }

            AcceptToken(TokenType.Symbol, "on");
            ModelName? modelnameTypeModel = ParseModelName();

            (Expression, Expression) langspecLanguage = (null, null);
            if (CheckNextToken(TokenType.Symbol, "language"))
            {
                AcceptToken(TokenType.Symbol, "language");
                langspecLanguage = ParseLanguageSpec();
            }

            return new CreateInstanceModelStatement(new StreamRange(posStart, Position), exprModelName, exprModelVersion, modelnameTypeModel, langspecLanguage);
        }

        //==========================================================================================

        private CreateLanguageStatement ParseCreateLanguageStatement(StreamPosition posStart)
        {
            // The language spec is two expressions written back to back with no separator. The
            // first expression ends at the first token that is not a binary operator, and the
            // second one starts there.
            var langspecLanguage = ParseLanguageSpec();

            // The word "default" gives true. Both "!default" and no flag at all give false,
            // because the ?? operator collapses the missing case, so the cast below never sees
            // null.
            bool? isDefault = this.ParseOptionalFlagSymbol("default") ?? false;

            return new CreateLanguageStatement(new StreamRange(posStart, Position), langspecLanguage.Item1, langspecLanguage.Item2, (bool)isDefault);
        }

        //==========================================================================================

        private CreateTagStatement ParseCreateTagStatement(StreamPosition posStart)
        {
            // A tag is created from just a name expression and takes no other clauses.
            Expression exprTagName = ParseExpression();

            return new CreateTagStatement(new StreamRange(posStart, Position), exprTagName);
        }

        //==========================================================================================

        private CreatePackageStatement ParseCreatePackageStatement(StreamPosition posStart)
        {
            // The optional "in" clause names the containing package. Without it, the container is
            // null.
            Expression exprPackageName = ParseExpression();

            PackageName? packagenameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "in"))
            {
                AcceptToken(TokenType.Symbol, "in");
                packagenameContainer = ParsePackageName();
            }

            return new CreatePackageStatement(new StreamRange(posStart, Position), exprPackageName, packagenameContainer);
        }

        //==========================================================================================

        private CreateEnumTypeStatement ParseCreateEnumTypeStatement(StreamPosition posStart)
        {
            // "specializes" must come before "in" when both are given, because each clause is
            // tested once in this order.
            Expression exprEnumName = ParseExpression();

            EnumTypeName? enumnameBaseType = null;
            if (CheckNextToken(TokenType.Symbol, "specializes"))
            {
                AcceptToken(TokenType.Symbol, "specializes");
                enumnameBaseType = ParseEnumTypeName();
            }

            PackageName? packagenameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "in"))
            {
                AcceptToken(TokenType.Symbol, "in");
                packagenameContainer = ParsePackageName();
            }

            return new CreateEnumTypeStatement(new StreamRange(posStart, Position), exprEnumName, enumnameBaseType, packagenameContainer);
        }

        //==========================================================================================

        private CreateEnumItemStatement ParseCreateEnumItemStatement(StreamPosition posStart)
        {
            // The "under" clause is read before "of" but is passed to the constructor last, after
            // the enum type container. Keep this argument order in mind when either clause
            // changes.
            Expression exprEnumItemName = ParseExpression();

            EnumItemName? enumitemnameInsertAfter = null;
            if (CheckNextToken(TokenType.Symbol, "under"))
            {
                AcceptToken(TokenType.Symbol, "under");
                enumitemnameInsertAfter = ParseEnumItemName();
            }

            EnumTypeName? enumnameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "of"))
            {
                AcceptToken(TokenType.Symbol, "of");
                enumnameContainer = ParseEnumTypeName();
            }

            return new CreateEnumItemStatement(new StreamRange(posStart, Position), exprEnumItemName, enumnameContainer, enumitemnameInsertAfter);
        }

        //==========================================================================================

        private CreateClassStatement ParseCreateClassStatement(StreamPosition posStart)
        {
            // The class clauses are optional and order-sensitive: "(" class markers, then "["
            // aspect list, then "in" package. Round brackets hold class markers and square
            // brackets hold aspects.
            Expression exprClassName = ParseExpression();

            ClassMarkerList? classmarkerlistFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                classmarkerlistFlags = ParseClassMarkerList();
            }

            AspectList? aspectlistAspects = null;
            if (CheckNextToken(TokenType.Delimiter, "["))
            {
                aspectlistAspects = ParseAspectList("[", "]");
            }

            PackageName? packagenameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "in"))
            {
                AcceptToken(TokenType.Symbol, "in");
                packagenameContainer = ParsePackageName();
            }

            return new CreateClassStatement(new StreamRange(posStart, Position), exprClassName, classmarkerlistFlags, aspectlistAspects, packagenameContainer);
        }

        //==========================================================================================

        private CreateGeneralizationStatement ParseCreateGeneralizationStatement(StreamPosition posStart)
        {
            // The grammar read here is "create generalization [root C] on Super into Sub
            // [dominant], ...". The superclass is a general expression, while "root" takes a class
            // name.
            ClassName? classnameRoot = null;
            if (CheckNextToken(TokenType.Symbol, "root"))
            {
                AcceptToken(TokenType.Symbol, "root");
                classnameRoot = ParseClassName();
            }

            AcceptToken(TokenType.Symbol, "on");
            Expression exprSuperclass = ParseExpression();

            AcceptToken(TokenType.Symbol, "into");
            List<SpecializedClassSpec> subclassesSpecs = new List<SpecializedClassSpec>();
            SpecializedClassSpec subclassSpec = ParseSpecializedClassSpec();
            // At least one subclass spec is required after "into", and further specs are separated
            // by commas. The list ends at the first token that is not a comma.
            while (true)
            {
                subclassesSpecs.Add(subclassSpec);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    subclassSpec = ParseSpecializedClassSpec();
                    continue;
                }

                break;
            }

            return new CreateGeneralizationStatement(
                new StreamRange(posStart, Position),
                classnameRoot, exprSuperclass, subclassesSpecs
            );
        }

        //==========================================================================================

        private CreatePropertyStatement ParseCreatePropertyStatement(StreamPosition posStart)
        {
            // The grammar read here is "name : cardinality [^] [(aspects)] [of Class]". The colon
            // and the cardinality are required; the rest is optional and must keep this order.
            Expression exprPropertyName = ParseExpression();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality crd = ParseCardinality();

            bool isFunctional = false;
            // The '^' mark makes the property functional. It is recognised only directly after the
            // cardinality.
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isFunctional = true;
            }

            AspectList? flags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                flags = ParseAspectList("(", ")");
            }

            ClassName? classnameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "of"))
            {
                AcceptToken(TokenType.Symbol, "of");
                classnameContainer = ParseClassName();
            }

            return new CreatePropertyStatement(new StreamRange(posStart, Position), classnameContainer, exprPropertyName, crd, isFunctional, flags);
        }

        //==========================================================================================

        private CreateAttributeStatement ParseCreateAttributeStatement(StreamPosition posStart)
        {
            // An attribute follows the property grammar but also needs a data type after the
            // optional '^'.
            Expression exprAttributeName = ParseExpression();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality crd = ParseCardinality();

            bool isFunctional = false;
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isFunctional = true;
            }

            BaseDataType? dtpDataType = null;
            EnumTypeName? enumnameDataType = null;

            // Either "enum" followed by an enum type name, or one of the base type words. Exactly
            // one of the two data type variables ends up non-null, and a word that is neither is
            // rejected by ParseBaseDataType.
            if (CheckNextToken(TokenType.Symbol, "enum"))
            {
                AcceptToken(TokenType.Symbol, "enum");
                enumnameDataType = ParseEnumTypeName();
            }
            else
            {
                dtpDataType = ParseBaseDataType();
            }

            AspectList? aspectsFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aspectsFlags = ParseAspectList("(", ")");
            }

            ClassName? classnameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "of"))
            {
                AcceptToken(TokenType.Symbol, "of");
                classnameContainer = ParseClassName();
            }

            return new CreateAttributeStatement(new StreamRange(posStart, Position), classnameContainer, exprAttributeName, crd, isFunctional, dtpDataType, enumnameDataType, aspectsFlags);
        }

        //==========================================================================================

        private CreateAssociationStatement ParseCreateAssociationStatement(StreamPosition posStart)
        {
            // The main role is read first: name, ':', cardinality, optional '^', optional "role"
            // identifier, then the class at the other end. The inverse role follows only when that
            // class is not "symmetric".
            Expression exprMainRoleName = ParseExpression();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality mainCard = ParseCardinality();

            bool isMainFunctional = false;
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isMainFunctional = true;
            }

            Expression? exprMainRoleIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "role"))
            {
                AcceptToken(TokenType.Symbol, "role");
                exprMainRoleIdentifier = ParseExpression();
            }

            // The class name is read as an ordinary identifier chain. The word "symmetric" in that
            // place then marks a symmetric association, and the class is cleared so the inverse
            // clause is skipped.
            ClassName? classnameMain = ParseClassName();
            if (classnameMain.Name == "symmetric")
            {
                classnameMain = null;
            }

            // "whole" must come before "strong", because each is tested once in this order;
            // "strong whole" leaves "whole" unread and fails later. Both flags collapse a missing
            // word to false.
            bool? isMainWhole = this.ParseOptionalFlagSymbol("whole") ?? false;
            bool? isMainStrong = this.ParseOptionalFlagSymbol("strong") ?? false;

            AspectList? aslMainFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aslMainFlags = ParseAspectList("(", ")");
            }

            // The "of" container clause belongs to the main role and has to appear before
            // "inverse".
            ClassName? classnameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "of"))
            {
                AcceptToken(TokenType.Symbol, "of");
                classnameContainer = ParseClassName();
            }

            // These defaults describe a symmetric association, which has no inverse role. They are
            // only used when the branch below fills them in.
            Expression? exprInverseRoleName = null;
            Cardinality inverseCard = Cardinality.Empty;
            bool? isInverseFunctional = false;
            Expression? exprInverseRoleIdentifier = null;
            bool? isInverseWhole = false;
            bool? isInverseStrong = false;
            AspectList? aslInverseFlags = null;

            if (classnameMain != null)
            {
                // For a non-symmetric association the "inverse" clause is mandatory, and its parts
                // follow the same order as the main role's, except that it has no class name.
                AcceptToken(TokenType.Symbol, "inverse");

                exprInverseRoleName = ParseExpression();

                AcceptToken(TokenType.Punctuator, ":");

                inverseCard = ParseCardinality();

                if (CheckNextToken(TokenType.Mark, "^"))
                {
                    AcceptToken(TokenType.Mark, "^");
                    isInverseFunctional = true;
                }

                if (CheckNextToken(TokenType.Symbol, "role"))
                {
                    AcceptToken(TokenType.Symbol, "role");
                    exprInverseRoleIdentifier = ParseExpression();
                }

                isInverseWhole = this.ParseOptionalFlagSymbol("whole") ?? false;
                isInverseStrong = this.ParseOptionalFlagSymbol("strong") ?? false;

                if (CheckNextToken(TokenType.Delimiter, "("))
                {
                    aslInverseFlags = ParseAspectList("(", ")");
                }

                // The longer constructor carries both roles and the main role's class. The
                // symmetric case below uses the shorter overload, which takes no inverse data.
                return new CreateAssociationStatement(
                    new StreamRange(posStart, Position),
                    classnameContainer,
                    exprMainRoleName, mainCard, isMainFunctional, exprMainRoleIdentifier,
                    isMainWhole, isMainStrong, aslMainFlags, classnameMain,
                    exprInverseRoleName, inverseCard, isInverseFunctional, exprInverseRoleIdentifier,
                    isInverseWhole, isInverseStrong, aslInverseFlags
                );
            }
            else
            {
                return new CreateAssociationStatement(
                    new StreamRange(posStart, Position),
                    classnameContainer,
                    exprMainRoleName, mainCard, isMainFunctional, exprMainRoleIdentifier,
                    isMainWhole, isMainStrong, aslMainFlags
                );
            }
        }

        //==========================================================================================

        private RedefinePropertyStatement ParseRedefinePropertyStatement(StreamPosition posStart)
        {
            // The grammar read here is "redefine property C.p as id : cardinality [^]
            // [(aspects)]". The parsed property name is split into its class and name parts for
            // the node.
            PropertyName propertynameHandled = ParsePropertyName();

            AcceptToken(TokenType.Symbol, "as");
            // After "as" comes either a bare identifier or a bracketed dictionary, which lets the
            // new identifier be one value or a set of keyed values.
            DictionaryExpression dictexpIdentifier = ParseIdentifierOrDictionary();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality crd = ParseCardinality();

            bool isFunctional = false;
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isFunctional = true;
            }

            AspectList? aslFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aslFlags = ParseAspectList("(", ")");
            }

            return new RedefinePropertyStatement(new StreamRange(posStart, Position), propertynameHandled.ClassName, propertynameHandled.Name, dictexpIdentifier, crd, isFunctional, aslFlags);
        }

        //==========================================================================================

        private RedefineAttributeStatement ParseRedefineAttributeStatement(StreamPosition posStart)
        {
            // This is the same as a property redefinition, plus a required data type that is read
            // just as in create attribute.
            AttributeName atrn = ParseAttributeName();

            AcceptToken(TokenType.Symbol, "as");
            DictionaryExpression dictexpIdentifier = ParseIdentifierOrDictionary();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality crd = ParseCardinality();

            bool isFunctional = false;
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isFunctional = true;
            }

            BaseDataType? dtpDataType = null;
            EnumTypeName? enumnameDataType = null;

            if (CheckNextToken(TokenType.Symbol, "enum"))
            {
                AcceptToken(TokenType.Symbol, "enum");
                enumnameDataType = ParseEnumTypeName();
            }
            else
            {
                dtpDataType = ParseBaseDataType();
            }

            AspectList? aslFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aslFlags = ParseAspectList("(", ")");
            }

            return new RedefineAttributeStatement(new StreamRange(posStart, Position), atrn.ClassName, atrn.Name, dictexpIdentifier, crd, isFunctional, dtpDataType, enumnameDataType, aslFlags);
        }

        //==========================================================================================

        private RedefineSemiAssociationStatement ParseRedefineSemiAssociationStatement(StreamPosition posStart)
        {
            // A semi-association redefinition also reads an optional "role" identifier and a
            // required class for the other member after the cardinality.
            SemiAssociationName semiassociationnameHandled = ParseSemiAssociationName();

            AcceptToken(TokenType.Symbol, "as");
            DictionaryExpression dictexpIdentifier = ParseIdentifierOrDictionary();

            AcceptToken(TokenType.Punctuator, ":");

            Cardinality crd = ParseCardinality();

            bool isFunctional = false;
            if (CheckNextToken(TokenType.Mark, "^"))
            {
                AcceptToken(TokenType.Mark, "^");
                isFunctional = true;
            }

            Expression? exprRoleIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "role"))
            {
                AcceptToken(TokenType.Symbol, "role");
                exprRoleIdentifier = ParseExpression();
            }

            ClassName? classnameOtherMember = ParseClassName();

            // Unlike create association, these flags are not collapsed with ?? false. They stay
            // null when absent, true for the word, and false for its '!' form.
            bool? isWhole = ParseOptionalFlagSymbol("whole");
            bool? isStrong = ParseOptionalFlagSymbol("strong");

            AspectList? aslFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aslFlags = ParseAspectList("(", ")");
            }

            return new RedefineSemiAssociationStatement(new StreamRange(posStart, Position), semiassociationnameHandled.ClassName, semiassociationnameHandled.Name, dictexpIdentifier, crd, isFunctional, exprRoleIdentifier, classnameOtherMember, isWhole, isStrong, aslFlags);
        }

        //==========================================================================================

        private AlterModelStatement ParseAlterModelStatement(StreamPosition posStart)
        {
            // The word "as" separates the optional target from the changes. If "as" comes first,
            // no model is named and the handled name stays null.
            ModelName? modelnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                modelnameHandled = ParseModelName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            // A new name is given with "name" followed by an identifier or dictionary. The version
            // clause and the description clause that follow are also optional and order-sensitive.
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Expression? exprModelVersion = null;
            if (CheckNextToken(TokenType.Symbol, "version"))
            {
                AcceptToken(TokenType.Symbol, "version");
                exprModelVersion = ParseExpression();
            }

            Expression? exprDescription = ParseOptionalExpressionClause("description");

            return new AlterModelStatement(new StreamRange(posStart, Position), modelnameHandled, dictexpIdentifier, exprModelVersion, exprDescription);
        }

        //==========================================================================================

        private AlterLanguageStatement ParseAlterLanguageStatement(StreamPosition posStart)
        {
            // A language has only a description and the default flag to change. Both are optional
            // after the required "as".
            LanguageName? langnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                langnameHandled = ParseLanguageName();
            }

            AcceptToken(TokenType.Symbol, "as");

            Expression? exprDescription = null;
            if (CheckNextToken(TokenType.Symbol, "description"))
            {
                AcceptToken(TokenType.Symbol, "description");
                exprDescription = ParseExpression();
            }

            // This flag is tri-state: null when the word is absent, true for "default", false for
            // "!default".
            bool? isDefault = ParseOptionalFlagSymbol("default");

            return new AlterLanguageStatement(new StreamRange(posStart, Position), langnameHandled, exprDescription, isDefault);
        }

        //==========================================================================================

        private AlterTagStatement ParseAlterTagStatement(StreamPosition posStart)
        {
            // A tag can only be renamed. If "name" is omitted, the statement changes nothing that
            // this parser records.
            TagName? tagnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                tagnameHandled = ParseTagName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            return new AlterTagStatement(new StreamRange(posStart, Position), tagnameHandled, dictexpIdentifier);
        }

        //==========================================================================================

        private AlterPackageStatement ParseAlterPackageStatement(StreamPosition posStart)
        {
            // The package clauses are optional and read in this order: "name", "description",
            // "comments", then "tagged".
            PackageName? packagenameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                packagenameHandled = ParsePackageName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Expression? exprDescription = ParseOptionalExpressionClause("description");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            // The tagged clause always returns two lists, possibly empty: removed tags first, then
            // added tags.
            var taggms = ParseTaggedClause();

            return new AlterPackageStatement(new StreamRange(posStart, Position), packagenameHandled, dictexpIdentifier, exprDescription, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterEnumTypeStatement ParseAlterEnumTypeStatement(StreamPosition posStart)
        {
            // Enum types can also be moved with "in" and take "definition" instead of
            // "description". The remaining clauses follow the package pattern.
            EnumTypeName? enumnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                enumnameHandled = ParseEnumTypeName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            PackageName? packagenameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "in"))
            {
                AcceptToken(TokenType.Symbol, "in");
                packagenameContainer = ParsePackageName();
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterEnumTypeStatement(new StreamRange(posStart, Position), enumnameHandled, dictexpIdentifier, packagenameContainer, exprDefinition, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterEnumItemStatement ParseAlterEnumItemStatement(StreamPosition posStart)
        {
            // Enum items take the same clauses as enum types, except for the package move.
            EnumItemName? enumitemnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                enumitemnameHandled = ParseEnumItemName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterEnumItemStatement(new StreamRange(posStart, Position), enumitemnameHandled, dictexpIdentifier, exprDefinition, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterClassStatement ParseAlterClassStatement(StreamPosition posStart)
        {
            // The optional class clauses keep the same order as in create class: markers, aspects,
            // then "in". After them come definition, comments and tags.
            ClassName? classnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                classnameHandled = ParseClassName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            ClassMarkerList? classmarkerlistFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                classmarkerlistFlags = ParseClassMarkerList();
            }

            AspectList? aspectlistAspects = null;
            if (CheckNextToken(TokenType.Delimiter, "["))
            {
                aspectlistAspects = ParseAspectList("[", "]");
            }

            PackageName? packagenameContainer = null;
            if (CheckNextToken(TokenType.Symbol, "in"))
            {
                AcceptToken(TokenType.Symbol, "in");
                packagenameContainer = ParsePackageName();
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterClassStatement(new StreamRange(posStart, Position), classnameHandled, dictexpIdentifier, classmarkerlistFlags, aspectlistAspects, packagenameContainer, exprDefinition, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterGeneralizationStatement ParseAlterGeneralizationStatement(StreamPosition posStart)
        {
            // A generalization is identified only through the optional "root" clause. After the
            // required "as", "on" reads an identifier or dictionary.
            ClassName? classnameRoot = null;
            if (CheckNextToken(TokenType.Symbol, "root"))
            {
                AcceptToken(TokenType.Symbol, "root");
                classnameRoot = ParseClassName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "on"))
            {
                AcceptToken(TokenType.Symbol, "on");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            List<ClassName> removedSubclasses = new List<ClassName>();
            // "without" lists the subclasses to remove as plain class names separated by commas.
            // When the clause is absent, the list stays empty rather than null.
            if (CheckNextToken(TokenType.Symbol, "without"))
            {
                AcceptToken(TokenType.Symbol, "without");
                ClassName classnameRemovedSub = ParseClassName();
                while (true)
                {
                    removedSubclasses.Add(classnameRemovedSub);

                    if (CheckNextToken(TokenType.Punctuator, ","))
                    {
                        AcceptToken(TokenType.Punctuator, ",");
                        classnameRemovedSub = ParseClassName();
                        continue;
                    }

                    break;
                }
            }

            List<SpecializedClassSpec> revisedSubclasses = new List<SpecializedClassSpec>();
            // "with" lists subclass specs, each of which can carry "dominant". This list is also
            // empty, not null, when the clause is missing.
            if (CheckNextToken(TokenType.Symbol, "with"))
            {
                AcceptToken(TokenType.Symbol, "with");
                SpecializedClassSpec subclassSpec = ParseSpecializedClassSpec();
                while (true)
                {
                    revisedSubclasses.Add(subclassSpec);

                    if (CheckNextToken(TokenType.Punctuator, ","))
                    {
                        AcceptToken(TokenType.Punctuator, ",");
                        subclassSpec = ParseSpecializedClassSpec();
                        continue;
                    }

                    break;
                }
            }

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterGeneralizationStatement(new StreamRange(posStart, Position), classnameRoot, dictexpIdentifier, removedSubclasses, revisedSubclasses, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterPropertyStatement ParseAlterPropertyStatement(StreamPosition posStart)
        {
            // A property alteration names its target before "as", just like the other alter forms.
            PropertyName? propertynameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                propertynameHandled = ParsePropertyName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Cardinality crd = Cardinality.Empty;
            bool isFunctional = false;
            // The cardinality section is optional and starts with ':'. Without it the cardinality
            // stays Cardinality.Empty and the property is not functional, and '^' is only
            // recognised after a cardinality.
            if (CheckNextToken(TokenType.Punctuator, ":"))
            {
                AcceptToken(TokenType.Punctuator, ":");
                crd = ParseCardinality();

                if (CheckNextToken(TokenType.Mark, "^"))
                {
                    AcceptToken(TokenType.Mark, "^");
                    isFunctional = true;
                }
            }

            AspectList? aspectlistFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aspectlistFlags = ParseAspectList("(", ")");
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterPropertyStatement(new StreamRange(posStart, Position), propertynameHandled, dictexpIdentifier, crd, isFunctional, aspectlistFlags, exprDefinition, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterAttributeStatement ParseAlterAttributeStatement(StreamPosition posStart)
        {
            // An attribute's target is optional, as in the other alter forms.
            AttributeName? atrn = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                atrn = ParseAttributeName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Cardinality crd = Cardinality.Empty;
            bool isFunctional = false;
            BaseDataType? dtpDataType = null;
            EnumTypeName? enumnameDataType = null;

            // After ':' the data type is required, just as in create attribute. Without ':'
            // neither the cardinality nor the data type can be changed, and both data type
            // variables stay null.
            if (CheckNextToken(TokenType.Punctuator, ":"))
            {
                AcceptToken(TokenType.Punctuator, ":");
                crd = ParseCardinality();

                if (CheckNextToken(TokenType.Mark, "^"))
                {
                    AcceptToken(TokenType.Mark, "^");
                    isFunctional = true;
                }

                if (CheckNextToken(TokenType.Symbol, "enum"))
                {
                    AcceptToken(TokenType.Symbol, "enum");
                    enumnameDataType = ParseEnumTypeName();
                }
                else
                {
                    dtpDataType = ParseBaseDataType();
                }
            }

            AspectList? aspectlistFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aspectlistFlags = ParseAspectList("(", ")");
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterAttributeStatement(new StreamRange(posStart, Position), atrn, dictexpIdentifier, crd, isFunctional, dtpDataType, enumnameDataType, aspectlistFlags, exprDefinition, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private AlterSemiAssociationStatement ParseAlterSemiAssociationStatement(StreamPosition posStart)
        {
            // A semi-association's target is optional, as in the other alter forms.
            SemiAssociationName? semiassociationnameHandled = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                semiassociationnameHandled = ParseSemiAssociationName();
            }

            AcceptToken(TokenType.Symbol, "as");

            DictionaryExpression? dictexpIdentifier = null;
            if (CheckNextToken(TokenType.Symbol, "name"))
            {
                AcceptToken(TokenType.Symbol, "name");
                dictexpIdentifier = ParseIdentifierOrDictionary();
            }

            Cardinality crd = Cardinality.Empty;
            bool isFunctional = false;
            Expression? exprRoleIdentifier = null;
            ClassName? classnameOtherMember = null;

            // The ':' section holds the cardinality, '^', an optional role identifier and the
            // other member's class, which is required inside this section. The whole/strong flags
            // and the later clauses are read whether or not the section is present.
            if (CheckNextToken(TokenType.Punctuator, ":"))
            {
                AcceptToken(TokenType.Punctuator, ":");
                crd = ParseCardinality();

                if (CheckNextToken(TokenType.Mark, "^"))
                {
                    AcceptToken(TokenType.Mark, "^");
                    isFunctional = true;
                }

                if (CheckNextToken(TokenType.Symbol, "role"))
                {
                    AcceptToken(TokenType.Symbol, "role");
                    exprRoleIdentifier = ParseExpression();
                }

                classnameOtherMember = ParseClassName();
            }

            // Both flags stay null when absent, as in redefine, so the alteration can leave them
            // unchanged.
            bool? isWhole = ParseOptionalFlagSymbol("whole");
            bool? isStrong = ParseOptionalFlagSymbol("strong");

            AspectList? aspectlistFlags = null;
            if (CheckNextToken(TokenType.Delimiter, "("))
            {
                aspectlistFlags = ParseAspectList("(", ")");
            }

            Expression? exprDefinition = ParseOptionalExpressionClause("definition");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterSemiAssociationStatement(new StreamRange(posStart, Position), semiassociationnameHandled, dictexpIdentifier,
                crd, isFunctional, exprRoleIdentifier, classnameOtherMember, isWhole, isStrong, aspectlistFlags,
                exprDefinition, exprComments, taggms.Item1, taggms.Item2
            );
        }

        //==========================================================================================

        private AlterAssociationStatement ParseAlterAssociationStatement(StreamPosition posStart)
        {
            // Only comments and tags can be altered on an association as a whole. Its roles are
            // changed through the semi-association forms.
            AssociationName? astn = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                astn = ParseAssociationName();
            }

            AcceptToken(TokenType.Symbol, "as");

            Expression? exprComments = ParseOptionalExpressionClause("comments");

            var taggms = ParseTaggedClause();

            return new AlterAssociationStatement(new StreamRange(posStart, Position), astn, exprComments, taggms.Item1, taggms.Item2);
        }

        //==========================================================================================

        private DropLanguageStatement ParseDropLanguageStatement(StreamPosition posStart)
        {
            LanguageName? langnameHandled = null;
            // The ';' is peeked, not consumed, so ParseStatement can still accept it. A bare "drop
            // language;" therefore leaves the name null.
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                langnameHandled = ParseLanguageName();
            }

            return new DropLanguageStatement(new StreamRange(posStart, Position), langnameHandled);
        }

        //==========================================================================================

        private DropTagStatement ParseDropTagStatement(StreamPosition posStart)
        {
            TagName? tagnameHandled = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                tagnameHandled = ParseTagName();
            }

            return new DropTagStatement(new StreamRange(posStart, Position), tagnameHandled);
        }

        //==========================================================================================

        private DropPackageStatement ParseDropPackageStatement(StreamPosition posStart)
        {
            PackageName? packagenameContainerName = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                packagenameContainerName = ParsePackageName();
            }

            return new DropPackageStatement(new StreamRange(posStart, Position), packagenameContainerName);
        }

        //==========================================================================================

        private DropEnumTypeStatement ParseDropEnumTypeStatement(StreamPosition posStart)
        {
            EnumTypeName? enumnameHandled = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                enumnameHandled = ParseEnumTypeName();
            }

            return new DropEnumTypeStatement(new StreamRange(posStart, Position), enumnameHandled);
        }

        //==========================================================================================

        private DropEnumItemStatement ParseDropEnumItemStatement(StreamPosition posStart)
        {
            EnumItemName? enumitemnameHandled = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                enumitemnameHandled = ParseEnumItemName();
            }

            return new DropEnumItemStatement(new StreamRange(posStart, Position), enumitemnameHandled);
        }

        //==========================================================================================

        private DropClassStatement ParseDropClassStatement(StreamPosition posStart)
        {
            ClassName? classnameHandled = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                classnameHandled = ParseClassName();
            }

            return new DropClassStatement(new StreamRange(posStart, Position), classnameHandled);
        }

        //==========================================================================================

        private DropGeneralizationStatement ParseDropGeneralizationStatement(StreamPosition posStart)
        {
            ClassName? classnameRootHandled = null;
            // When anything follows "drop generalization", it must start with the word "root". A
            // class name alone is rejected by the AcceptToken below.
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                AcceptToken(TokenType.Symbol, "root");
                classnameRootHandled = ParseClassName();
            }

            return new DropGeneralizationStatement(new StreamRange(posStart, Position), classnameRootHandled);
        }

        //==========================================================================================

        private DropPropertyStatement ParseDropPropertyStatement(StreamPosition posStart)
        {
            PropertyName? propertynameHandled = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                propertynameHandled = ParsePropertyName();
            }

            return new DropPropertyStatement(new StreamRange(posStart, Position), propertynameHandled);
        }

        //==========================================================================================

        private DropAttributeStatement ParseDropAttributeStatement(StreamPosition posStart)
        {
            AttributeName? atrn = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                atrn = ParseAttributeName();
            }

            return new DropAttributeStatement(new StreamRange(posStart, Position), atrn);
        }

        //==========================================================================================

        private DropAssociationStatement ParseDropAssociationStatement(StreamPosition posStart)
        {
            AssociationName? astn = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                astn = ParseAssociationName();
            }

            return new DropAssociationStatement(new StreamRange(posStart, Position), astn);
        }

        //==========================================================================================

        private LoadTypeModelStatement ParseLoadTypeModelStatement(StreamPosition posStart)
        {
            // Both load forms take a path expression after the required "from", so the path can be
            // a literal or a computed value.
            AcceptToken(TokenType.Symbol, "from");

            Expression exprInputTypeModelPath = ParseExpression();

            return new LoadTypeModelStatement(new StreamRange(posStart, Position), exprInputTypeModelPath);
        }

        //==========================================================================================

        private LoadInstanceModelStatement ParseLoadInstanceModelStatement(StreamPosition posStart)
        {
            AcceptToken(TokenType.Symbol, "from");

            Expression exprInputInstanceModelPath = ParseExpression();

            return new LoadInstanceModelStatement(new StreamRange(posStart, Position), exprInputInstanceModelPath);
        }

        //==========================================================================================

        private SaveModelStatement ParseSaveModelStatement(StreamPosition posStart)
        {
            // The first identifier is read as a model name even when it turns out to be the
            // keyword "to". If its name is "to", no model was given; otherwise "to" must follow.
            // For example, "save to p" gives a null model and path p, while "save M to p" gives
            // model M. The word "to" in this place is therefore always taken as the keyword.
            ModelName modelnameHandled = ParseModelName();
            ModelName? modelnameHandled2;

            if (modelnameHandled.Name == "to")
            {
                modelnameHandled2 = null;
            }
            else
            {
                modelnameHandled2 = modelnameHandled;
                AcceptToken(TokenType.Symbol, "to");
            }

            Expression exprOutputModelPath = ParseExpression();

            return new SaveModelStatement(new StreamRange(posStart, Position), modelnameHandled2, exprOutputModelPath);
        }

        //==========================================================================================

        private UnloadModelStatement ParseUnloadModelStatement(StreamPosition posStart)
        {
            // The model name is optional. A bare "unload;" leaves it null.
            ModelName? mnm = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                mnm = ParseModelName();
            }

            return new UnloadModelStatement(new StreamRange(posStart, Position), mnm);
        }

        //==========================================================================================

        private WithModelStatement ParseWithModelStatement(StreamPosition posStart)
        {
            // Every with-form requires exactly one name of its kind. None of them checks for ';'
            // the way the drop forms do.
            ModelName mnm = ParseModelName();

            return new WithModelStatement(new StreamRange(posStart, Position), mnm);
        }

        //==========================================================================================

        private WithLanguageStatement ParseWithLanguageStatement(StreamPosition posStart)
        {
            LanguageName langn = ParseLanguageName();

            return new WithLanguageStatement(new StreamRange(posStart, Position), langn);
        }

        //==========================================================================================

        private WithTagStatement ParseWithTagStatement(StreamPosition posStart)
        {
            TagName tagn = ParseTagName();

            return new WithTagStatement(new StreamRange(posStart, Position), tagn);
        }

        //==========================================================================================

        private WithPackageStatement ParseWithPackageStatement(StreamPosition posStart)
        {
            PackageName packn = ParsePackageName();

            return new WithPackageStatement(new StreamRange(posStart, Position), packn);
        }

        //==========================================================================================

        private WithEnumTypeStatement ParseWithEnumTypeStatement(StreamPosition posStart)
        {
            EnumTypeName enmtn = ParseEnumTypeName();

            return new WithEnumTypeStatement(new StreamRange(posStart, Position), enmtn);
        }

        //==========================================================================================

        private WithEnumItemStatement ParseWithEnumItemStatement(StreamPosition posStart)
        {
            EnumItemName emintmn = ParseEnumItemName();

            return new WithEnumItemStatement(new StreamRange(posStart, Position), emintmn);
        }

        //==========================================================================================

        private WithClassStatement ParseWithClassStatement(StreamPosition posStart)
        {
            ClassName classn = ParseClassName();

            return new WithClassStatement(new StreamRange(posStart, Position), classn);
        }

        //==========================================================================================

        private WithPropertyStatement ParseWithPropertyStatement(StreamPosition posStart)
        {
            PropertyName pron = ParsePropertyName();

            return new WithPropertyStatement(new StreamRange(posStart, Position), pron);
        }

        //==========================================================================================

        private WithAttributeStatement ParseWithAttributeStatement(StreamPosition posStart)
        {
            AttributeName atrn = ParseAttributeName();

            return new WithAttributeStatement(new StreamRange(posStart, Position), atrn);
        }

        //==========================================================================================

        private WithSemiAssociationStatement ParseWithSemiAssociationStatement(StreamPosition posStart)
        {
            SemiAssociationName ssscn = ParseSemiAssociationName();

            return new WithSemiAssociationStatement(new StreamRange(posStart, Position), ssscn);
        }

        //==========================================================================================

        private WithAssociationStatement ParseWithAssociationStatement(StreamPosition posStart)
        {
            AssociationName astn = ParseAssociationName();

            return new WithAssociationStatement(new StreamRange(posStart, Position), astn);
        }

        //==========================================================================================

        private VarDeclStatement ParseVarStatement(StreamPosition posStart)
        {
            // One or more declarations are separated by commas, and each declaration starts with
            // '%'. The statement range ends at the last declaration.
            List<VarDeclSpec> specs = new List<VarDeclSpec>();

            VarDeclSpec vds = ParseVarDeclSpec();
            while (true)
            {
                specs.Add(vds);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    vds = ParseVarDeclSpec();
                    continue;
                }

                break;
            }

            return new VarDeclStatement(new StreamRange(posStart, this.Position), specs);
        }

        //==========================================================================================

        private VarSetStatement ParseSetStatement(StreamPosition posStart)
        {
            // Assignments follow the declaration list pattern, but each item must have the form
            // "%name = expression".
            List<VarSetSpec> specs = new List<VarSetSpec>();

            VarSetSpec vss = ParseVarSetSpec();
            while (true)
            {
                specs.Add(vss);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    vss = ParseVarSetSpec();
                    continue;
                }

                break;
            }

            return new VarSetStatement(new StreamRange(posStart, this.Position), specs);
        }

        //==========================================================================================

        private MergeModelStatement ParseMergeModelStatement(StreamPosition posStart)
        {
            // The grammar read here is "merge [A] into B [package P]". The source model is
            // optional, the target after "into" is required, and "package" chooses the package
            // that the merge is rooted at.
            ModelName? mnmMergee = null;
            if (!CheckNextToken(TokenType.Symbol, "into"))
            {
                mnmMergee = ParseModelName();
            }

            AcceptToken(TokenType.Symbol, "into");

            ModelName mnmMerger = ParseModelName();

            PackageName? packnMergeRoot = null;
            if (CheckNextToken(TokenType.Symbol, "package"))
            {
                AcceptToken(TokenType.Symbol, "package");
                packnMergeRoot = ParsePackageName();
            }

            return new MergeModelStatement(new StreamRange(posStart, this.Position), mnmMergee, mnmMerger, packnMergeRoot);
        }

        //==========================================================================================

        private ValidateModelStatement ParseValidateModelStatement(StreamPosition posStart)
        {
            // The model name is optional; a bare "validate;" leaves it null.
            ModelName? mnm = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                mnm = ParseModelName();
            }

            return new ValidateModelStatement(new StreamRange(posStart, Position), mnm);
        }

        //==========================================================================================

        private CompareModelStatement ParseCompareModelStatement(StreamPosition posStart)
        {
            // A comparison requires a mode word, either "lexical" or "semantic", before the model
            // names.
            Token tokModifier = ParseSymbol();

            switch (tokModifier.Text)
            {
                case "lexical":
                    return ParseCompareModelLexicalStatement(posStart);

                case "semantic":
                    return ParseCompareModelSemanticStatement(posStart);

                default:
                    throw new SyntaxErrorException($"Unknown modifier '{tokModifier.Text}'.", tokModifier.Range);
            }
        }

        //==========================================================================================

        private CompareModelLexicalStatement ParseCompareModelLexicalStatement(StreamPosition posStart)
        {
            // In "compare lexical [A] to B", the first model is optional and the model after "to"
            // is required.
            ModelName? mnm1 = null;
            if (!CheckNextToken(TokenType.Symbol, "to"))
            {
                mnm1 = ParseModelName();
            }

            AcceptToken(TokenType.Symbol, "to");

            ModelName mnm2 = ParseModelName();

            return new CompareModelLexicalStatement(new StreamRange(posStart, Position), mnm1, mnm2);
        }

        //==========================================================================================

        private CompareModelSemanticStatement ParseCompareModelSemanticStatement(StreamPosition posStart)
        {
            // The semantic form takes exactly the same names as the lexical one.
            ModelName? mnm1 = null;
            if (!CheckNextToken(TokenType.Symbol, "to"))
            {
                mnm1 = ParseModelName();
            }

            AcceptToken(TokenType.Symbol, "to");

            ModelName mnm2 = ParseModelName();

            return new CompareModelSemanticStatement(new StreamRange(posStart, Position), mnm1, mnm2);
        }

        //==========================================================================================

        private CloneModelStatement ParseCloneModelStatement(StreamPosition posStart)
        {
            // Four forms are accepted: "clone;", "clone keep guid;", "clone M;" and "clone M keep
            // guid;". The words "keep guid" always come as a pair.
            ModelName? mnm = null;
            bool isKeepGuids = false;

            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                if (CheckNextToken(TokenType.Symbol, "keep"))
                {
                    AcceptToken(TokenType.Symbol, "keep");
                    AcceptToken(TokenType.Symbol, "guid");

                    isKeepGuids = true;
                }
                else
                {
                    mnm = ParseModelName();

                    if (CheckNextToken(TokenType.Symbol, "keep"))
                    {
                        AcceptToken(TokenType.Symbol, "keep");
                        AcceptToken(TokenType.Symbol, "guid");

                        isKeepGuids = true;
                    }
                }
            }

            return new CloneModelStatement(new StreamRange(posStart, Position), mnm, isKeepGuids);
        }

        //==========================================================================================

        private WriteStatement ParseWriteStatement(StreamPosition posStart)
        {
            // At least one expression is required, and further expressions are separated by
            // commas. They keep the order in which they were written.
            List<Expression> exprs = new List<Expression>();

            Expression expr = ParseExpression();
            while (true)
            {
                exprs.Add(expr);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    expr = ParseExpression();
                    continue;
                }

                break;
            }

            return new WriteStatement(new StreamRange(posStart, Position), exprs);
        }

        //==========================================================================================

        private SealStatement ParseSealStatement(StreamPosition posStart)
        {
            // The model name is optional; a bare "seal;" leaves it null.
            ModelName? mnm = null;
            if (!CheckNextToken(TokenType.Mark, ";"))
            {
                mnm = ParseModelName();
            }

            return new SealStatement(new StreamRange(posStart, Position), mnm);
        }

        //==========================================================================================

        private UnsealStatement ParseUnsealStatement(StreamPosition posStart)
        {
            // In "unseal [M] as password", the password is a general expression and is required
            // after "as".
            ModelName? mnm = null;
            if (!CheckNextToken(TokenType.Symbol, "as"))
            {
                mnm = ParseModelName();
            }

            AcceptToken(TokenType.Symbol, "as");

            Expression exprUnsealPassword = ParseExpression();

            return new UnsealStatement(new StreamRange(posStart, Position), mnm, exprUnsealPassword);
        }

        //==========================================================================================

        private ModelName ParseModelName()
        {
            // A model name is a single identifier, not a dotted chain. An optional "version" may
            // follow it.
            Token tokIdentifier = ParseIdentifier();

            StructLiteral? strlitVersion = null;
            if (CheckNextToken(TokenType.Symbol, "version"))
            {
                AcceptToken(TokenType.Symbol, "version");
                // The version must be a quoted struct literal starting with a single quote. A
                // variable or any other expression is rejected by ParseStructLiteral.
                strlitVersion = ParseStructLiteral();
                // The literal is not among the statements' root expressions, so no analysis types
                // it; after "version" it can only be a version.
                strlitVersion.DataType = DataTypeInfo.Version;
            }

            return new ModelName(tokIdentifier.Range, tokIdentifier.Text, strlitVersion);
        }

        //==========================================================================================

        private LanguageName ParseLanguageName()
        {
            // Language names are single identifiers with no dots and no version.
            Token tokIdentifier = ParseIdentifier();
            return new LanguageName(tokIdentifier.Range, tokIdentifier.Text);
        }

        //==========================================================================================

        private TagName ParseTagName()
        {
            // Tag names are single identifiers with no dots.
            Token tokIdentifier = ParseIdentifier();
            return new TagName(tokIdentifier.Range, tokIdentifier.Text);
        }

        //==========================================================================================

        private PackageName ParsePackageName()
        {
            // A package name is a dotted chain. The last identifier is the package itself, and the
            // identifiers taken by GetHead(1) form its container path.
            IdentifierChain idchainName = ParseIdentifierChain();

            string pknmLeaf = idchainName.GetFromTail(0);
            bool isPointerToRoot = false;
            // A chain ending in "none" points at the root package. The root form of PackageName is
            // used, and any container path written before "none" is dropped.
            if (pknmLeaf == "none")
            {
                pknmLeaf = string.Empty;
                isPointerToRoot = true;
            }

            if (isPointerToRoot)
            {
                return new PackageName(idchainName.Range);
            }
            else
            {
                return new PackageName(idchainName.Range, idchainName.GetHead(1).ToList(), pknmLeaf);
            }
        }

        //==========================================================================================

        private EnumTypeName ParseEnumTypeName()
        {
            // For an enum type, the last identifier is the type's name. A longer chain puts the
            // package at tail offset 1 and that package's container path at GetHead(2).
            IdentifierChain idchainName = ParseIdentifierChain();

            string enmtnLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            // A single identifier carries no package, so the enum type is resolved without a
            // package qualifier.
            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(2).ToList(), idchainName.GetFromTail(1));
            }
            
            return new EnumTypeName(idchainName.Range, pknmRoot, enmtnLeaf);
        }

        //==========================================================================================

        private EnumItemName ParseEnumItemName()
        {
            IdentifierChain idchainName = ParseIdentifierChain();

            EnumTypeName? enumt;
            PackageName? pkgnm;

            // The chain length decides how much context is given. One identifier names only the
            // item, two add the enum type, and three or more add the package before the enum type
            // as well.
            if (idchainName.Identifiers.Count == 1)
            {
                pkgnm = null;
                enumt = null;
            }
            else if (idchainName.Identifiers.Count == 2)
            {
                pkgnm = null;
                enumt = new EnumTypeName(idchainName.Range, pkgnm, idchainName.GetFromTail(1));
            }
            else
            {
                pkgnm = new PackageName(idchainName.Range, idchainName.GetHead(3).ToList(), idchainName.GetFromTail(2));
                enumt = new EnumTypeName(idchainName.Range, pkgnm, idchainName.GetFromTail(1));
            }

            // Further path segments are separated by '/' after the chain. For example "E.a/b/c"
            // gives the enum type E, ancestors [a, b] and the item name c, with the range extended
            // to the end of c.
            List<string> identifierItems = new List<string>();
            string identifier = idchainName.GetFromTail(0);
            StreamPosition positionLastEnd = idchainName.Range.End;
            while (true)
            {
                identifierItems.Add(identifier);

                if (CheckNextToken(TokenType.Punctuator, "/"))
                {
                    AcceptToken(TokenType.Punctuator, "/");

                    Token tokIdentifier = ParseIdentifier();
                    identifier = tokIdentifier.Text;
                    positionLastEnd = tokIdentifier.EndPosition;

                    continue;
                }

                break;
            }

            // Every segment except the last is an ancestor. With no '/' the ancestor list is
            // empty, because the range starts at 0 and has a length of 0.
            List<string> lstAncestorNames = identifierItems.GetRange(0, identifierItems.Count - 1);
            string identifierName = identifierItems[identifierItems.Count - 1];

            return new EnumItemName(new StreamRange(idchainName.Range.Start, positionLastEnd), enumt, lstAncestorNames, identifierName);
        }

        //==========================================================================================

        private ClassName ParseClassName()
        {
            // A class name follows the enum type name shape: its leaf is at tail offset 0, and a
            // longer chain adds a package built from tail offset 1 and GetHead(2).
            IdentifierChain idchainName = ParseIdentifierChain();

            string clsnLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(2).ToList(), idchainName.GetFromTail(1));
            }

            return new ClassName(idchainName.Range, pknmRoot, clsnLeaf);
        }

        //==========================================================================================

        private PropertyName ParsePropertyName()
        {
            // Member names are split by chain length: one identifier gives just the member, two
            // give class.member, and three or more give package.class.member, with the package
            // built from tail offset 2 and GetHead(3).
            IdentifierChain idchainName = ParseIdentifierChain();

            string ppnmLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            ClassName? clsnLeaf;

            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
                clsnLeaf = null;
            }
            else if (idchainName.Identifiers.Count == 2)
            {
                pknmRoot = null;
                clsnLeaf = new ClassName(idchainName.Range, null, idchainName.GetFromTail(1));
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(3).ToList(), idchainName.GetFromTail(2));
                clsnLeaf = new ClassName(idchainName.Range, pknmRoot, idchainName.GetFromTail(1));
            }
            return new PropertyName(idchainName.Range, clsnLeaf, ppnmLeaf);
        }

        //==========================================================================================

        private AttributeName ParseAttributeName()
        {
            // The attribute name split is the same as the one used for property names.
            IdentifierChain idchainName = ParseIdentifierChain();

            string cnmLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            ClassName? clsnLeaf;

            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
                clsnLeaf = null;
            }
            else if (idchainName.Identifiers.Count == 2)
            {
                pknmRoot = null;
                clsnLeaf = new ClassName(idchainName.Range, null, idchainName.GetFromTail(1));
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(3).ToList(), idchainName.GetFromTail(2));
                clsnLeaf = new ClassName(idchainName.Range, pknmRoot, idchainName.GetFromTail(1));
            }
            return new AttributeName(idchainName.Range, clsnLeaf, cnmLeaf);
        }

        //==========================================================================================

        private SemiAssociationName ParseSemiAssociationName()
        {
            // The same length-based split is used as for properties and attributes, but the leaf
            // "inverse" is checked afterwards.
            IdentifierChain idchainName = ParseIdentifierChain();

            string ssnmLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            ClassName? clsnLeaf;

            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
                clsnLeaf = null;
            }
            else if (idchainName.Identifiers.Count == 2)
            {
                pknmRoot = null;
                clsnLeaf = new ClassName(idchainName.Range, null, idchainName.GetFromTail(1));
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(3).ToList(), idchainName.GetFromTail(2));
                clsnLeaf = new ClassName(idchainName.Range, pknmRoot, idchainName.GetFromTail(1));
            }

            bool isInverse = false;
            // A leaf of "inverse" selects the inverse semi-association form. Any class part parsed
            // before it is discarded, so "C.inverse" and "inverse" give the same node.
            if (ssnmLeaf == "inverse")
            {
                clsnLeaf = null;
                ssnmLeaf = string.Empty;
                isInverse = true;
            }

            if (isInverse)
            {
                return new SemiAssociationName(idchainName.Range);
            }
            else
            {
                return new SemiAssociationName(idchainName.Range, clsnLeaf, ssnmLeaf);
            }
        }

        //==========================================================================================

        private AssociationName ParseAssociationName()
        {
            // The association name split is the same as the one used for property names, with no
            // special leaf words.
            IdentifierChain idchainName = ParseIdentifierChain();

            string asnmLeaf = idchainName.GetFromTail(0);

            PackageName? pknmRoot;
            ClassName? clsnLeaf;

            if (idchainName.Identifiers.Count == 1)
            {
                pknmRoot = null;
                clsnLeaf = null;
            }
            else if (idchainName.Identifiers.Count == 2)
            {
                pknmRoot = null;
                clsnLeaf = new ClassName(idchainName.Range, null, idchainName.GetFromTail(1));
            }
            else
            {
                pknmRoot = new PackageName(idchainName.Range, idchainName.GetHead(3).ToList(), idchainName.GetFromTail(2));
                clsnLeaf = new ClassName(idchainName.Range, pknmRoot, idchainName.GetFromTail(1));
            }

            return new AssociationName(idchainName.Range, clsnLeaf, asnmLeaf);
        }

        //==========================================================================================

        private DictionaryExpression ParseIdentifierOrDictionary()
        {
            // A '[' starts a bracketed dictionary. Otherwise a single identifier is read and
            // wrapped by Ast.Dictionary.CreateDictionary, so callers always receive a
            // DictionaryExpression.
            if (this.CheckNextToken(TokenType.Delimiter, "["))
            {
                return ParseDictionaryExpression();
            }
            else
            {
                Token tokIdentifier = ParseIdentifier();
                return new DictionaryExpression(tokIdentifier.Range, Ast.Dictionary.CreateDictionary(tokIdentifier));
            }
        }

        //==========================================================================================

        private Token ParseIdentifier()
        {
            // An identifier is any Symbol token, command words included. Reserved meaning comes
            // only from the places that check for specific words before reading a name.
            Token tokIdentifier = ParseSymbol();
            return tokIdentifier;
        }

        //==========================================================================================

        private (Expression, Expression) ParseLanguageSpec()
        {
            // The language spec is two expressions with no separator between them. The first is
            // passed as the language and the second as the local name.
            Expression exprLanguageName = ParseExpression();
            Expression exprLocalName = ParseExpression();
            return (exprLanguageName, exprLocalName);
        }

        //==========================================================================================

        private IdentifierChain ParseIdentifierChain()
        {
            // Identifiers are joined by '.' punctuators. The range runs from the first
            // identifier's start to the last identifier's end, and the chain always holds at least
            // one item.
            List<string> identifierItems = new List<string>();

            Token tokIdentifier = ParseIdentifier();

            StreamPosition positionStart = tokIdentifier.StartPosition;
            StreamPosition positionLastEnd = tokIdentifier.EndPosition;

            while (true)
            {
                identifierItems.Add(tokIdentifier.Text);

                if (CheckNextToken(TokenType.Punctuator, "."))
                {
                    AcceptToken(TokenType.Punctuator, ".");

                    tokIdentifier = ParseIdentifier();
                    positionLastEnd = tokIdentifier.EndPosition;

                    continue;
                }

                break;
            }

            return new IdentifierChain(new StreamRange(positionStart, positionLastEnd), identifierItems);
        }

        //==========================================================================================

        private Expression? ParseOptionalExpressionClause(string strKeyword)
        {
            // This helper is used for "description", "definition" and "comments". It returns null
            // when the keyword is absent and otherwise requires an expression after the keyword.
            Expression? exprClause = null;
            if (CheckNextToken(TokenType.Symbol, strKeyword))
            {
                AcceptToken(TokenType.Symbol, strKeyword);
                exprClause = ParseExpression();
            }
            return exprClause;
        }

        //==========================================================================================

        private (IEnumerable<TagName>, IEnumerable<TagName>) ParseTaggedClause()
        {
            IEnumerable<TagName>? tagnamesRemoved = null;
            IEnumerable<TagName>? tagnamesAdded = null;

            // The grammar read here is "tagged [without t1, t2] [with t3, ...]". Both parts are
            // optional, but "without" must come first, and a bare "tagged" yields two empty lists.
            if (this.CheckNextToken(TokenType.Symbol, "tagged"))
            {
                AcceptToken(TokenType.Symbol, "tagged");

                if (CheckNextToken(TokenType.Symbol, "without"))
                {
                    AcceptToken(TokenType.Symbol, "without");
                    tagnamesRemoved = ParseTagList("with");
                }

                if (CheckNextToken(TokenType.Symbol, "with"))
                {
                    AcceptToken(TokenType.Symbol, "with");
                    tagnamesAdded = ParseTagList();
                }
            }

            // Missing lists are replaced by empty ones, so every alter node receives non-null tag
            // collections.
            if (tagnamesRemoved == null)
            {
                tagnamesRemoved = new List<TagName>();
            }

            if (tagnamesAdded == null)
            {
                tagnamesAdded = new List<TagName>();
            }

            return (tagnamesRemoved, tagnamesAdded);
        }

        //==========================================================================================

        private List<TagName> ParseTagList(params string[] strsStopList)
        {
            // At least one tag is read, and further tags are separated by commas. The list ends at
            // a stop-list word or at the first token that is not a comma.
            List<TagName> names = new List<TagName>();

            TagName tagnameItem = ParseTagName();
            while (true)
            {
                names.Add(tagnameItem);

                if (CheckNextToken(TokenType.Symbol, strsStopList))
                {
                    break;
                }

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    tagnameItem = ParseTagName();
                    continue;
                }

                break;
            }

            return names;
        }

        //==========================================================================================

        private (bool, Token) ParseMarkerSpec()
        {
            // A marker is a symbol with an optional leading '!'. The flag returned is true when
            // the '!' was present.
            bool isNegation = false;
            if (CheckNextToken(TokenType.Punctuator, "!"))
            {
                isNegation = true;
                AcceptToken(TokenType.Punctuator, "!");
            }

            Token tokMarker = ParseSymbol();
            return (isNegation, tokMarker);
        }

        //==========================================================================================

        private ClassMarkerList ParseClassMarkerList()
        {
            // This reads a bracketed list such as "(A)" or "(!A)". Commas between markers are
            // optional and an empty "()" is allowed, which leaves IsAbstract null.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Delimiter, "(");

            bool? isAbstract = null;

            while (true)
            {
                if (PeekNextToken().Text == ")") break;

                var (isNegation, tokMarker) = ParseMarkerSpec();

                switch (tokMarker.Text)
                {
                    case "A":
                        // A later marker overrides an earlier one, so "(A, !A)" ends with
                        // IsAbstract set to false.
                        isAbstract = !isNegation;
                        break;

                    default:
                        throw new SyntaxErrorException($"Unknown class marker '{tokMarker.Text}' was found.", tokMarker.Range);
                }

                // A comma is skipped when present but is not required, so "(A A)" parses the same
                // as "(A, A)".
                if (PeekNextToken().Text == ",")
                {
                    AcceptToken(TokenType.Punctuator, ",");
                }
            }

            // The end is read before ')' is formally consumed, but Position comes from the
            // scanner, which already read the ')' when the loop peeked it.
            StreamPosition posEnd = this.Position;

            AcceptToken(TokenType.Delimiter, ")");

            ClassMarkerList classmarkerlist = new ClassMarkerList(new StreamRange(posStart, posEnd))
            {
                IsAbstract = isAbstract,
            };

            return classmarkerlist;
        }

        //==========================================================================================

        private bool? ParseOptionalFlagSymbol(string strText)
        {
            // A '!' counts only when the given word follows it, so "!strong" read while checking
            // for "whole" is left for the strong flag.
            if (CheckNextToken(TokenType.Symbol, strText) || (CheckNextToken(TokenType.Punctuator, "!") && PeekNextToken(2)?.TokenType == TokenType.Symbol && PeekNextToken(2)?.Text == strText))
            {
                // Both branches of the test above guarantee that the next tokens are either the
                // word or '!' followed by the word, so ParseMarkerSpec consumes exactly those
                // tokens.
                var (isNegation, _) = ParseMarkerSpec();
                return !isNegation;
            }
            else
            {
                // Returning null leaves the tokens untouched, so the caller can test for another
                // flag word at the same spot.
                return null;
            }
        }

        //==========================================================================================

        private BaseDataType ParseBaseDataType()
        {
            // Only these five case-sensitive words are base data types. Other scripting types such
            // as Identifier or Version are rejected here and are accepted only by
            // ParseScriptingDataType.
            Token tokSymbol = ParseSymbol();
            switch (tokSymbol.Text)
            {
                case "Boolean":
                    return BaseDataType.Boolean;

                case "Number":
                    return BaseDataType.Number;

                case "Time":
                    return BaseDataType.Time;

                case "Text":
                    return BaseDataType.Text;

                case "Data":
                    return BaseDataType.Data;

                default:
                    throw new SyntaxErrorException($"A base data type was expected, but '{tokSymbol.Text}' was found instead.", tokSymbol.Range);
            }
        }

        //==========================================================================================

        private ScriptingDataType ParseScriptingDataType()
        {
            // These words name the types usable in variable declarations. Matching is exact and
            // case-sensitive, and each word maps to the ScriptingDataType member of the same name,
            // with the exception noted below.
            Token tokSymbol = ParseSymbol();
            switch (tokSymbol.Text)
            {
                case "Boolean": return ScriptingDataType.Boolean;
                case "Number": return ScriptingDataType.Number;
                case "Time": return ScriptingDataType.Time;
                case "Text": return ScriptingDataType.Text;
                case "Identifier": return ScriptingDataType.Identifier;
                case "Enum": return ScriptingDataType.Enum;
                case "Version": return ScriptingDataType.Version;

                case "Model": return ScriptingDataType.Model;
                case "Language": return ScriptingDataType.Language;
                case "Tag": return ScriptingDataType.Tag;
                case "TypeModel": return ScriptingDataType.TypeModel;
                // The word "BaseType" maps to ScriptingDataType.SimpleDataType, so the script word
                // and the enum member have different names.
                case "BaseType": return ScriptingDataType.SimpleDataType;

                case "Package": return ScriptingDataType.Package;
                case "EnumeratedType": return ScriptingDataType.EnumeratedType;
                case "EnumeratedItem": return ScriptingDataType.EnumeratedItem;
                case "Class": return ScriptingDataType.Class;
                case "Generalization": return ScriptingDataType.Generalization;
                case "Property": return ScriptingDataType.Property;
                case "Attribute": return ScriptingDataType.Attribute;
                case "SemiAssociation": return ScriptingDataType.SemiAssociation;
                case "Association": return ScriptingDataType.Association;
                case "InstanceModel": return ScriptingDataType.InstanceModel;
                case "Object": return ScriptingDataType.Object;
                case "ValueSet": return ScriptingDataType.ValueSet;
                case "Value": return ScriptingDataType.Value;
                case "ReferenceSet": return ScriptingDataType.ReferenceSet;
                case "Reference": return ScriptingDataType.Reference;
                case "Link": return ScriptingDataType.Link;

                default: throw new SyntaxErrorException($"A scripting data type was expected, but '{tokSymbol.Text}' was found instead.", tokSymbol.Range);
            }
        }

        //==========================================================================================

        private AspectList ParseAspectList(string strStartDelimiter, string strEndDelimiter)
        {
            // The delimiters are passed in because create class and alter class use '[' ']' while
            // member statements use '(' ')'. Commas are optional, as in the class marker list.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Delimiter, strStartDelimiter);

            // Each aspect stays null when not mentioned, becomes true for its letter and false for
            // the '!' form. A later mention of the same letter overrides an earlier one.
            bool? hasSubj = null;
            bool? hasCons = null;
            bool? hasTemp = null;
            bool? hasMult = null;

            while (true)
            {
                if (PeekNextToken().Text == strEndDelimiter) break;

                var (isNegation, tokMarker) = ParseMarkerSpec();

                switch (tokMarker.Text)
                {
                    case "S":
                        hasSubj = !isNegation;
                        break;

                    case "K":
                        hasCons = !isNegation;
                        break;

                    case "T":
                        hasTemp = !isNegation;
                        break;

                    case "L":
                        hasMult = !isNegation;
                        break;

                    default:
                        throw new SyntaxErrorException($"Unknown aspect marker '{tokMarker.Text}' was found.", tokMarker.Range);
                }

                if (PeekNextToken().Text == ",")
                {
                    AcceptToken(TokenType.Punctuator, ",");
                }
            }

            StreamPosition posEnd = this.Position;

            AcceptToken(TokenType.Delimiter, strEndDelimiter);

            AspectList aspectlist = new AspectList(new StreamRange(posStart, posEnd))
            {
                HasSubjective = hasSubj,
                HasConstant = hasCons,
                HasTemporal = hasTemp,
                HasMultilingual = hasMult,
            };

            return aspectlist;
        }

        //==========================================================================================

        private SpecializedClassSpec ParseSpecializedClassSpec()
        {
            // This reads a class name followed by an optional "dominant". It is shared by create
            // generalization and by alter generalization's "with" list.
            ClassName classn = ParseClassName();

            bool isDominant = false;
            if (CheckNextToken(TokenType.Symbol, "dominant"))
            {
                AcceptToken(TokenType.Symbol, "dominant");
                isDominant = true;
            }

            // The range starts at the class name and ends at the scanner position, which covers
            // "dominant" when it is present.
            return new SpecializedClassSpec(new StreamRange(classn.Range.Start, Position), classn, isDominant);
        }

        //==========================================================================================

        private Cardinality ParseCardinality()
        {
            // ParseAny accepts any token type, so a bound that is neither a number nor '*' is
            // rejected only by GetCardFromToken.
            Token tokCardinality1 = ParseAny();

            Token tokCardinality2 = tokCardinality1;            
            // A single bound is used for both ends. For example "3" gives lower 3 and upper 3,
            // while "0..*" gives lower 0 and upper int.MaxValue.
            if (CheckNextToken(TokenType.Punctuator, ".."))
            {
                AcceptToken(TokenType.Punctuator, "..");
                tokCardinality2 = ParseAny();
            }

            int lowerBound = GetCardFromToken(tokCardinality1);
            int upperBound = GetCardFromToken(tokCardinality2);

            // Whether a lower bound above the upper bound, such as "5..2", is accepted is decided
            // by Cardinality.FromRange, not here.
            Cardinality crd = Cardinality.FromRange(lowerBound, upperBound);

            return crd;
        }

        //==========================================================================================

        private int GetCardFromToken(Token tokCard)
        {
            switch (tokCard.TokenType)
            {
                case TokenType.Number:
                    try
                    {
                        // The bare catch turns any int.Parse failure, including values beyond the
                        // int range such as 99999999999, into a syntax error at the bound's token.
                        return int.Parse(tokCard.Text);
                    }
                    catch
                    {
                        throw new SyntaxErrorException($"Invalid cardinality format.", tokCard.Range);
                    }

                case TokenType.Punctuator:
                    if (tokCard.Text == "*")
                    {
                        // '*' stands for an unbounded upper limit and is encoded as int.MaxValue.
                        return int.MaxValue;
                    }
                    else
                    {
                        throw new SyntaxErrorException($"Invalid cardinality format.", tokCard.Range);
                    }

                default:
                    throw new SyntaxErrorException($"Invalid cardinality format.", tokCard.Range);
            }
        }

        //==========================================================================================

        private VarDeclSpec ParseVarDeclSpec()
        {
            // A declaration is "%name" followed by either ": type" or "= expression". After the
            // chosen branch the method returns, so a single declaration cannot carry both a type
            // and an initial value.
            StreamPosition posStart = this.Position;

            // Explicit variable declaration ...
            //
            AcceptToken(TokenType.Punctuator, "%");
            Token tokVarName = ParseIdentifier();

            List<CollectionKind> collKinds = new List<CollectionKind>();
            ScriptingDataType sdtArgType = ScriptingDataType.Unknown;
            EnumTypeName? enumnameContainer = null;
            ClassName? classnameContainer = null;
            Expression? exprInitialValue = null;
            switch (this.PeekNextToken().Text)
            {
                case ":":
                    AcceptToken(TokenType.Punctuator, ":");
                    var tokDataType = this.PeekNextToken();
                    // Any number of "seq" and "dic" prefixes can precede the type, recorded from
                    // outermost to innermost. For example "seq dic Number" gives [Sequence,
                    // Dictionary] with the element type Number.
                    while (tokDataType.Text == "seq" || tokDataType.Text == "dic")
                    {
                        switch (tokDataType.Text)
                        {
                            case "seq":
                                AcceptToken(TokenType.Symbol, "seq");
                                collKinds.Add(CollectionKind.Sequence);
                                break;

                            case "dic":
                                AcceptToken(TokenType.Symbol, "dic");
                                collKinds.Add(CollectionKind.Dictionary);
                                break;
                        }
                        tokDataType = this.PeekNextToken();
                    }
                    sdtArgType = ParseScriptingDataType();
                    // A Symbol right after the type is read as a qualifying name, which is allowed
                    // only for EnumeratedItem (naming its enum type) and Object (naming its
                    // class). After any other type, such a symbol is reported at that token.
                    if (this.CheckNextType(TokenType.Symbol))
                    {
                        switch (sdtArgType)
                        {
                            case ScriptingDataType.EnumeratedItem:
                                enumnameContainer = ParseEnumTypeName();
                                break;

                            case ScriptingDataType.Object:
                                classnameContainer = ParseClassName();
                                break;

                            default:
                                throw new SyntaxErrorException($"'{this.PeekNextToken().Text}' not expected here.", this.PeekNextToken().Range);
                        }
                    }
                    break;

                // An initialised declaration leaves sdtArgType as Unknown and collKinds empty. The
                // type can then come only from the initial expression.
                case "=":
                    AcceptToken(TokenType.Punctuator, "=");
                    exprInitialValue = ParseExpression();
                    break;

                default:
                    throw new SyntaxErrorException($"':' or '=' was expected, but '{this.PeekNextToken().Text}' was found instead.", this.PeekNextToken().Range);
            }
            // The end position is read after the last clause, so the range covers the whole
            // declaration.
            StreamPosition posEnd = this.Position;

            VarDeclSpec vds = new VarDeclSpec(new StreamRange(posStart, posEnd), tokVarName.Text, collKinds, sdtArgType, enumnameContainer, classnameContainer, exprInitialValue);
            return vds;
        }

        //==========================================================================================

        private VarSetSpec ParseVarSetSpec()
        {
            // An assignment must use '=' and an existing variable name. Its range ends at the end
            // of the assigned expression rather than at the scanner position.
            StreamPosition posStart = this.Position;

            // Explicit variable setting ...
            //
            AcceptToken(TokenType.Punctuator, "%");
            Token tokVarName = ParseIdentifier();

            AcceptToken(TokenType.Punctuator, "=");
            Expression exprInitialValue = ParseExpression();

            VarSetSpec vss = new VarSetSpec(new StreamRange(posStart, exprInitialValue.Range.End), tokVarName.Text, exprInitialValue);
            return vss;
        }

        //==========================================================================================

        private Expression ParseExpression(bool bAllowCompound = true)
        {
            // The expression parser first reads one prefix term chosen by the next token's type
            // and text. Unless compounds are disabled, it then handles a single binary operator
            // whose right side is parsed recursively.
            Token tok = this.PeekNextToken();
            if (tok == null)
            {
                // The error range is a single point at the scanner position, since there is no
                // token to point at.
                throw new SyntaxErrorException($"An expression was expected, but the input stream ended unexpectedly.", new StreamRange(this.Position));
            }
            Expression prefixExpression;
            switch (tok.TokenType)
            {
                case TokenType.Symbol:
                    switch (tok.Text)
                    {
                        case "null":
                            prefixExpression = ParseNullLiteral();
                            break;

                        case "unknown":
                            prefixExpression = ParseUnknownLiteral();
                            break;

                        case "true":
                        case "false":
                            prefixExpression = ParseBoolLiteral();
                            break;

                        case "enum":
                            prefixExpression = ParseEnumLiteral();
                            break;

                        // A command word where a value is expected parses a whole statement
                        // through ParseStatement, including its closing ';'. The cast requires the
                        // resulting node to be an Expression at run time; otherwise an
                        // InvalidCastException is thrown.
                        case "create":
                        case "redefine":
                        case "alter":
                        case "drop":
                        case "seal":
                        case "unseal":
                        case "with":
                        case "load":
                        case "save":
                        case "unload":
                        case "merge":
                        case "validate":
                        case "compare":
                        case "clone":
                        case "var":
                        case "set":
                        case "write":
                            prefixExpression = (Expression) ParseStatement();
                            break;

                        default:
                            // Any other symbol becomes an identifier literal, so words like "as"
                            // or "version" that are keywords elsewhere are ordinary values here.
                            prefixExpression = ParseIdentifierLiteral();
                            break;
                    }
                    break;

                case TokenType.Quotation:
                    switch (tok.Text)
                    {
                        // A single quote starts a struct literal and a double quote starts a text
                        // literal. The quoted content itself is a separate Quoted token between
                        // the quotation marks.
                        case "'":
                            prefixExpression = ParseStructLiteral();
                            break;

                        case "\"":
                            prefixExpression = ParseTextLiteral();
                            break;

                        default:
                            throw new SyntaxErrorException($"An expression was expected, but {tok.TokenType} {tok.Text} was found instead.", tok.Range);
                    }
                    break;

                case TokenType.Delimiter:
                    switch (tok.Text)
                    {
                        case "{":
                            // A '{' parses a block, so a block can also be used as a value.
                            prefixExpression = ParseBlock();
                            break;

                        case "[":
                            // A '[' is resolved to a sequence or a dictionary by looking further
                            // ahead, and a '(' parses a parenthesised expression.
                            prefixExpression = ParseCollectionExpression();
                            break;

                        case "(":
                            prefixExpression = ParseParenthesizedExpression();
                            break;

                        default:
                            throw new SyntaxErrorException($"An expression was expected, but {tok.TokenType} {tok.Text} was found instead.", tok.Range);
                    }
                    break;

                case TokenType.Number:
                    prefixExpression = ParseNumberLiteral();
                    break;

                case TokenType.Punctuator:
                    // Among punctuators, '%' starts a variable reference and '#' a pick
                    // expression. Any other punctuator must be a unary operator in the engine's
                    // table.
                    if (tok.Text == "%")
                    {
                        prefixExpression = ParseVarExpression();
                    }
                    else if (tok.Text == "#")
                    {
                        prefixExpression = ParsePickExpression();
                    }
                    else if (IsUnaryOperator(tok.Text))
                    {
                        prefixExpression = ParseUnaryOpExpression();
                    }
                    else
                    {
                        throw new SyntaxErrorException($"An expression was expected, but {tok.TokenType} {tok.Text} was found instead.", tok.Range);
                    }
                    break;

                default:
                    throw new SyntaxErrorException($"An expression was expected, but {tok.TokenType} {tok.Text} was found instead.", tok.Range);
            }

            // Unary operands are parsed with compounds disabled, so the operator applies only to
            // the term right after it. For example "-a + b" becomes (-a) + b.
            if (!bAllowCompound)
            {
                return prefixExpression;
            }

            // A following token that is not a binary operator ends the expression and is left
            // unread for the caller.
            Token? tokInfix = this.PeekNextToken();
            if (tokInfix == null || !IsBinaryOperator(tokInfix.Text))
            {
                return prefixExpression;
            }

            // ParseBinaryOperator requires the operator to be a punctuator token. A non-punctuator
            // whose text appears in the operator table throws here instead of ending the
            // expression.
            BinaryOperator binop = ParseBinaryOperator();
            // The right side is parsed to the end first, which makes the raw tree right-nested.
            // The rotation below then regroups it so that precedence and left-to-right order hold.
            Expression exprRight = ParseExpression(true);

            bool bMayNeedProperPrecedence = false;
            CompoundExpression? cexpRightMost = null;
            // A parenthesised right operand is a ParenthesizedExpression, not a
            // CompoundExpression, so it is never rotated and keeps its grouping.
            if (exprRight is CompoundExpression)
            {
                cexpRightMost = (CompoundExpression) exprRight;
                // When the right operator binds no tighter than this one, the tree is rotated to
                // (a op1 b) op2 c. With equal precedence, "1 - 2 + 3" becomes (1 - 2) + 3 = 2
                // instead of 1 - (2 + 3) = -4. The left spine of the right subtree is followed
                // down as far as its operators bind no tighter than this one.
                bMayNeedProperPrecedence = cexpRightMost.BinaryOperator.Precedence <= binop.Precedence;
            }

            if (bMayNeedProperPrecedence)
            {
                return AttachLeftOperand(prefixExpression, binop, exprRight);
            }
            else
            {
                // Without rotation, the right subtree stays intact, as in "a + b * c", which
                // becomes a + (b * c) when '*' has the higher precedence.
                return new CompoundExpression(prefixExpression.Range, prefixExpression, binop, exprRight);
            }
        }

        //==========================================================================================

        private Expression AttachLeftOperand(Expression exprPrefix, BinaryOperator binop, Expression exprRight)
        {
            // The left operand is pushed down the right subtree's left spine for as long as each
            // operator there binds no tighter than binop. For example, "a - b * c + d" first gives
            // right = (b * c) + d; a is then attached below '+' but above '*', giving (a - (b *
            // c)) + d. Likewise "a - b - c - d" ends as ((a - b) - c) - d.
            if (exprRight is CompoundExpression cexp && cexp.BinaryOperator.Precedence <= binop.Precedence)
            {
                Expression exprLeft = AttachLeftOperand(exprPrefix, binop, cexp.Left);
                // Each rebuilt node's range spans from its new left operand's start to its right
                // operand's end, so ranges stay correct after the rotation.
                return new CompoundExpression(new StreamRange(exprLeft.Range.Start, cexp.Right.Range.End), exprLeft, cexp.BinaryOperator, cexp.Right);
            }
            return new CompoundExpression(new StreamRange(exprPrefix.Range.Start, exprRight.Range.End), exprPrefix, binop, exprRight);
        }

        //==========================================================================================

        private Parenthesized ParseParenthesizedExpression()
        {
            // The node keeps the whole bracketed span, and the inner expression keeps its own
            // range.
            StreamPosition posStart = this.Position;
            AcceptToken(TokenType.Delimiter, "(");

            Expression expr = ParseExpression();

            AcceptToken(TokenType.Delimiter, ")");
            StreamPosition posEnd = this.Position;

            return new Parenthesized(new StreamRange(posStart, posEnd), expr);
        }

        //==========================================================================================

        private UnaryOpExpression ParseUnaryOpExpression()
        {
            StreamPosition posStart = this.Position;

            UnaryOperator uop = ParseUnaryOperator();

            // Because the operand is a single term, a unary operator followed by a compound needs
            // parentheses, as in "-(a + b)".
            Expression expr = ParseExpression(false);           // Only atoms and parentheses are allowed as unary operands!

            StreamPosition posEnd = this.Position;

            return new UnaryOpExpression(new StreamRange(posStart, posEnd), uop, expr);
        }

        //==========================================================================================

        private NullLiteral ParseNullLiteral()
        {
            // The dispatching switch has already matched the word "null", so this check only
            // guards other callers.
            Token tokNull = ParseSymbol();
            if (tokNull.Text != "null")
            {
                throw new SyntaxErrorException($"A null literal was expected, but {tokNull.TokenType} {tokNull.Text} was found instead.", tokNull.Range);
            }

            return new NullLiteral(tokNull.Range);
        }

        //==========================================================================================

        private UnknownLiteral ParseUnknownLiteral()
        {
            Token tokUnknown = ParseSymbol();
            if (tokUnknown.Text != "unknown")
            {
                throw new SyntaxErrorException($"An unknown literal was expected, but {tokUnknown.TokenType} {tokUnknown.Text} was found instead.", tokUnknown.Range);
            }

            return new UnknownLiteral(tokUnknown.Range);
        }

        //==========================================================================================

        private BoolLiteral ParseBoolLiteral()
        {
            // Matching is case-sensitive, so only the lowercase words "true" and "false" reach
            // this method from ParseExpression.
            Token tokBool = ParseSymbol();

            bool value;
            switch (tokBool.Text)
            {
                case "true":
                    value = true;
                    break;

                case "false":
                    value = false;
                    break;

                default:
                    throw new SyntaxErrorException($"A boolean literal was expected, but {tokBool.TokenType} {tokBool.Text} was found instead.", tokBool.Range);
            }

            return new BoolLiteral(tokBool.Range, value);
        }

        //==========================================================================================

        private NumberLiteral ParseNumberLiteral()
        {
            Token tokNumber = ParseNumber();

            decimal value;
            try
            {
                // The invariant culture makes '.' the decimal separator on every machine, so 2.5
                // reads the same regardless of locale. Malformed or out-of-range text becomes a
                // syntax error at the number token.
                value = decimal.Parse(tokNumber.Text, CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new SyntaxErrorException($"A number literal was expected, but {tokNumber.TokenType} {tokNumber.Text} was found instead.", tokNumber.Range);
            }

            return new NumberLiteral(tokNumber.Range, value);
        }

        //==========================================================================================

        private StructLiteral ParseStructLiteral()
        {
            // The opening quote, the content and the closing quote are three tokens, and all of
            // them are required. Even an empty literal needs a Quoted token between the quotes.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Quotation, "'");

            Token tokQuoted = ParseQuoted();

            AcceptToken(TokenType.Quotation, "'");

            StreamPosition posEnd = this.Position;

            return new StructLiteral(new StreamRange(posStart, posEnd), tokQuoted.Text);
        }

        //==========================================================================================

        private TextLiteral ParseTextLiteral()
        {
            // A text literal uses double quotes and has the same three-token shape as a struct
            // literal.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Quotation, "\"");

            Token tokQuoted = ParseQuoted();

            AcceptToken(TokenType.Quotation, "\"");

            StreamPosition posEnd = this.Position;

            return new TextLiteral(new StreamRange(posStart, posEnd), tokQuoted.Text);
        }

        //==========================================================================================

        private IdentifierLiteral ParseIdentifierLiteral()
        {
            // The range is taken from scanner positions around the identifier and is not the
            // token's own range.
            StreamPosition posStart = this.Position;

            Token tokIdentifier = ParseIdentifier();

            StreamPosition posEnd = this.Position;

            return new IdentifierLiteral(new StreamRange(posStart, posEnd), tokIdentifier.Text);
        }

        //==========================================================================================

        private EnumLiteral ParseEnumLiteral()
        {
            // The word "enum" prefixes a full enum item name, so literals such as "enum E.a/b" can
            // carry both an enum type and an ancestor path.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Symbol, "enum");
            EnumItemName emintm = ParseEnumItemName();

            StreamPosition posEnd = this.Position;

            return new EnumLiteral(new StreamRange(posStart, posEnd), emintm);
        }

        //==========================================================================================

        private CollectionExpression ParseCollectionExpression()
        {
            // Looks two and three tokens ahead of '['. A symbol followed by the punctuator ':'
            // selects a dictionary, and anything else selects a sequence.
            var tokSpecial = PeekNextToken(2);
            // Lookahead 1 is the '[' itself, so offset 2 is the first item and offset 3 the token
            // after it. For example "[a: 1]" gives a dictionary, while "[a, b]" and "[]" give
            // sequences.
            if (tokSpecial?.TokenType != TokenType.Symbol)
            {
                return ParseSequenceExpression();
            }

            var tokSpecial2 = PeekNextToken(3);
            if (tokSpecial2?.TokenType == TokenType.Punctuator && tokSpecial2.Text == ":")
            {
                return ParseDictionaryExpression();
            }

            return ParseSequenceExpression();
        }

        //==========================================================================================

        private SequenceExpression ParseSequenceExpression()
        {
            // Items are full expressions, and commas between them are optional because the loop
            // also continues without one. An empty "[]" yields an empty sequence.
            List<Expression> exprs = new List<Expression>();

            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Delimiter, "[");

            while (true)
            {
                if (CheckNextToken(TokenType.Delimiter, "]"))
                    break;

                Expression expr = ParseSequenceItem();
                exprs.Add(expr);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    continue;
                }
            }

            AcceptToken(TokenType.Delimiter, "]");

            StreamPosition posEnd = this.Position;

            return new SequenceExpression(new StreamRange(posStart, posEnd), exprs);
        }

        //==========================================================================================

        private DictionaryExpression ParseDictionaryExpression()
        {
            // Keys must be identifiers followed by ':', and values are full expressions. Commas
            // between entries are optional, as in sequences.
            Dictionary<string, Expression> dic = new Dictionary<string, Expression>();

            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Delimiter, "[");

            while (true)
            {
                if (CheckNextToken(TokenType.Delimiter, "]"))
                    break;

                var item = ParseDictionaryItem();
                // A repeated key makes Dictionary.Add throw an ArgumentException.
                dic.Add(item.Item1, item.Item2);

                if (CheckNextToken(TokenType.Punctuator, ","))
                {
                    AcceptToken(TokenType.Punctuator, ",");
                    continue;
                }
            }

            AcceptToken(TokenType.Delimiter, "]");

            StreamPosition posEnd = this.Position;

            return new DictionaryExpression(new StreamRange(posStart, posEnd), dic);
        }

        //==========================================================================================

        private VarExpression ParseVarExpression()
        {
            // A variable reference is '%' followed by a name. Its range ends at the name token's
            // end.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Punctuator, "%");

            Token tokID = ParseIdentifier();

            return new VarExpression(new StreamRange(posStart, tokID.EndPosition), tokID.Text);
        }

        //==========================================================================================

        private PickExpression ParsePickExpression()
        {
            // Two forms are accepted: '#' followed by a quoted format expression with an optional
            // ":digits", or '#' followed directly by a number. For example #"0.0":2 gives both a
            // format and a digit count, while #3 gives only the digit count 3.
            StreamPosition posStart = this.Position;

            AcceptToken(TokenType.Punctuator, "#");

            Expression? exprFormat = null;
            NumberLiteral? numFracDigits = null;

            if (CheckNextType(TokenType.Quotation))
            {
                exprFormat = ParseExpression();
                if (CheckNextToken(TokenType.Punctuator, ":"))
                {
                    AcceptToken(TokenType.Punctuator, ":");
                    numFracDigits = ParseNumberLiteral();
                }
            }
            else
            {
                numFracDigits = ParseNumberLiteral();
            }

            StreamPosition posEnd = this.Position;

            // Convert.ToInt32 rounds the decimal to the nearest integer, with ties going to the
            // even value, so 2.5 becomes 2 and 3.5 becomes 4. Values beyond the int range throw an
            // OverflowException.
            return new PickExpression(new StreamRange(posStart, posEnd), exprFormat, numFracDigits == null ? null : (int?)Convert.ToInt32(numFracDigits.Value));
        }

        //==========================================================================================

        private Expression ParseSequenceItem()
        {
            Expression expr = ParseExpression();
            return expr;
        }

        //==========================================================================================

        private (string, Expression) ParseDictionaryItem()
        {
            // The key is the identifier's text. Its range is not kept, because only the string
            // goes into the dictionary.
            Token tokKey = ParseIdentifier();

            AcceptToken(TokenType.Punctuator, ":");

            Expression expr = ParseExpression();

            return (tokKey.Text, expr);
        }

        //==========================================================================================

        private bool IsUnaryOperator(string strText)
        {
            // An operator is recognised by looking its text up in the engine's table, where a
            // non-null entry means the text is an operator. Only the text is compared; the token
            // type is checked later.
            return ScriptingEngine.UnaryOperators[strText] != null;
        }

        //==========================================================================================

        private bool IsBinaryOperator(string strText)
        {
            // This is called on whatever token follows a complete operand, so the operator table
            // alone decides where an expression ends.
            return ScriptingEngine.BinaryOperators[strText] != null;
        }

        //==========================================================================================

        private bool IsEOF
        {
            // Peeking can pull a token from the scanner into the buffer, but nothing is consumed.
            get { return this.PeekNextToken() == null; }
        }

        /// <summary>
        /// The params array lets one call test several alternative texts; ParseTagList passes its
        /// stop list this way. End of input gives false, so optional clauses simply stay absent
        /// there.
        /// </summary>
        private bool CheckNextToken(TokenType tty, params string[] astrText)
        {
            Token? tok = PeekNextToken();
            if (tok == null)
                return false;

            return tok.TokenType == tty && astrText.Contains(tok.Text);
        }

        //==========================================================================================

        private bool CheckNextType(TokenType tty)
        {
            // This checks only the token's category and ignores its text. It is used when any
            // quotation mark or any symbol is acceptable.
            Token? tok = this.PeekNextToken();
            if (tok == null)
                return false;

            return tok.TokenType == tty;
        }

        //==========================================================================================

        private void AcceptToken(TokenType tty, string strText)
        {
            // The token is consumed before it is checked, and nothing in this class catches the
            // resulting exception, so a mismatch ends the parse.
            Token? tok = this.GetNextToken();

            if (tok == null)
            {
                throw new SyntaxErrorException($"{tty} '{strText}' was expected, but the input stream ended unexpectedly.", new StreamRange(this.Position));
            }

            if (tok.TokenType != tty || tok.Text != strText)
            {
                throw new SyntaxErrorException($"{tty} '{strText}' was expected, but {tok.TokenType} '{tok.Text}' was found instead.", tok.Range);
            }
        }

        //==========================================================================================

        private Token ParseSymbol()
        {
            // These wrappers differ only in the token type they require; each consumes exactly one
            // token.
            return ParseSpecificImpl(TokenType.Symbol);
        }

        //==========================================================================================

        private Token ParseNumber()
        {
            return ParseSpecificImpl(TokenType.Number);
        }

        //==========================================================================================

        private Token ParsePunctuator()
        {
            return ParseSpecificImpl(TokenType.Punctuator);
        }

        //==========================================================================================

        private Token ParseQuoted()
        {
            return ParseSpecificImpl(TokenType.Quoted);
        }

        //==========================================================================================

        private UnaryOperator ParseUnaryOperator()
        {
            // Reads a punctuator and returns the engine's operator object for its text.
            Token tok = ParsePunctuator();

            UnaryOperator unop = ScriptingEngine.UnaryOperators[tok.Text];
            if (unop == null)
            {
                throw new SyntaxErrorException($"Unary operator was expected, but '{tok.Text}' found instead.", new StreamRange(this.Position, unop.Text.Length));
            }

            return unop;
        }

        //==========================================================================================

        private BinaryOperator ParseBinaryOperator()
        {
            // The operator object carries the Precedence that ParseExpression and
            // AttachLeftOperand compare.
            Token tok = ParsePunctuator();

            BinaryOperator binop = ScriptingEngine.BinaryOperators[tok.Text];
            if (binop == null)
            {
                throw new SyntaxErrorException($"Binary operator was expected, but '{tok.Text}' found instead.", new StreamRange(this.Position, tok.Length));
            }

            return binop;
        }

        //==========================================================================================

        private Token ParseAny()
        {
            // This consumes one token of any type and fails only at end of input. Callers validate
            // the token themselves.
            Token tok = GetNextToken();
            if (tok == null)
            {
                throw new SyntaxErrorException($"The input stream ended unexpectedly.", new StreamRange(this.Position));
            }
            return tok;
        }

        //==========================================================================================

        private Token ParseSpecificImpl(TokenType tty)
        {
            // The error message names the expected type but not its text, because any token of
            // that type is acceptable here.
            Token tok = GetNextToken();
            if (tok == null)
            {
                throw new SyntaxErrorException($"{tty} was expected, but the input stream ended unexpectedly.", new StreamRange(this.Position));
            }

            if (tok.TokenType != tty)
            {
                throw new SyntaxErrorException($"{tty} was expected, but {tok.TokenType} was found instead.", tok.Range);
            }

            return tok;
        }

        //==========================================================================================

        private StreamPosition Position
        {
            // This reads the scanner's position, not the parser's. After a peek the scanner has
            // already produced the buffered tokens, so a range taken right after CheckNextToken or
            // PeekNextToken is measured at the scanner's read point, which can lie past tokens
            // still waiting in m_toksBuffer.
            get { return m_scanner.Position; }
        }

        private Token? GetNextToken()
        {
            Token? tok;
            // Buffered tokens come first so that peeked tokens are returned in their original
            // order before anything new is read.
            if (m_toksBuffer.Count > 0)
            {
                tok = m_toksBuffer.Dequeue();
            }
            else
            {
                tok = m_scanner.GetNextToken();
            }
            return tok;
        }

        /// <summary>
        /// This tops the queue up from the scanner until it holds iPos tokens, then returns the one
        /// at position iPos, counting from 1, without removing it. For example, PeekNextToken(3)
        /// with one token buffered pulls two more. A null from the scanner is queued like a token,
        /// so a peek past the end returns null.
        /// </summary>
        private Token? PeekNextToken(int iPos)
        {
            for (int i = m_toksBuffer.Count; i < iPos; i++)
            {
                m_toksBuffer.Enqueue(m_scanner.GetNextToken());
            }

            Token? tok = m_toksBuffer.ElementAt(iPos - 1);
            return tok;
        }

        /// <summary>
        /// Looking at one token ahead is the common case behind CheckNextToken, CheckNextType and
        /// IsEOF.
        /// </summary>
        private Token? PeekNextToken()
        {
            return PeekNextToken(1);
        }

        //==========================================================================================

        public void Dispose()
        {
            // Delegates to Dispose(true) and then tells the GC that finalization is no longer
            // needed, following the standard .NET dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the scanner. A false argument touches no managed
        /// objects.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing == true)
            {
                m_scanner.Dispose();
            }
        }
    }
}
