/*
 * Builds the fixed tables of unary and binary script operators that other scripting code reads
 * through the internal UnaryOperators and BinaryOperators properties, and hands out new sessions
 * and generators. The static constructor fills both tables before any member of the class is first
 * used, so the tables are never observed empty.
 */
using Eldevia.Selsaria.Scripting.Ast;
using System;

namespace Eldevia.Selsaria.Scripting
{
    public static class ScriptingEngine
    {
        /// <summary>
        /// Runs at most once, before the first access to CreateSession, CreateGenerator or either
        /// table, so callers need no explicit setup call.
        /// </summary>
        static ScriptingEngine()
        {
            InitializeData();
        }

        /// <summary>
        /// Assigned only in InitializeData; the private setter keeps other code from replacing the
        /// table.
        /// </summary>
        internal static OperatorCollection<UnaryOperator> UnaryOperators { get; private set; }

        internal static OperatorCollection<BinaryOperator> BinaryOperators { get; private set; }

        public static ScriptingSession CreateSession()
        {
            return new ScriptingSession();
        }

        public static ScriptGenerator CreateGenerator()
        {
            return new ScriptGenerator();
        }

        /// <summary>
        /// Each operator is registered with its enum value, its source token and the operand data
        /// types it accepts; binary operators also carry a precedence value and a final flag. The
        /// "-" token is in both tables, as unary Minus and binary Minus, so which one applies
        /// depends on the table consulted.
        /// </summary>
        private static void InitializeData()
        {
            OperatorCollection<UnaryOperator> uniocs = new OperatorCollection<UnaryOperator>();
            uniocs.Add(new UnaryOperator(UnaryOp.Not, "!",
                new ScriptingDataType[] { ScriptingDataType.Boolean }));
            uniocs.Add(new UnaryOperator(UnaryOp.Minus, "-",
                new ScriptingDataType[] { ScriptingDataType.Number }));

            ScriptingEngine.UnaryOperators = uniocs;

            // Precedence values: & shares 7 with * and /, | shares 5 with + and -, and all six
            // comparisons use 3; the final flag is true only for those six comparisons.
            OperatorCollection<BinaryOperator> biocs = new OperatorCollection<BinaryOperator>();
            biocs.Add(new BinaryOperator(BinaryOp.LogicalAnd, "&", 7,
                new ScriptingDataType[] { ScriptingDataType.Boolean }, false));
            biocs.Add(new BinaryOperator(BinaryOp.LogicalOr, "|", 5,
                new ScriptingDataType[] { ScriptingDataType.Boolean }, false));
            biocs.Add(new BinaryOperator(BinaryOp.Times, "*", 7,
                new ScriptingDataType[] { ScriptingDataType.Number }, false));
            biocs.Add(new BinaryOperator(BinaryOp.DividedBy, "/", 7,
                new ScriptingDataType[] { ScriptingDataType.Number }, false));
            // Plus is the only arithmetic operator that also accepts Text and Identifier operands;
            // the other three are limited to Number.
            biocs.Add(new BinaryOperator(BinaryOp.Plus, "+", 5,
                new ScriptingDataType[] { ScriptingDataType.Number, ScriptingDataType.Text, ScriptingDataType.Identifier }, false));
            biocs.Add(new BinaryOperator(BinaryOp.Minus, "-", 5,
                new ScriptingDataType[] { ScriptingDataType.Number }, false));
            biocs.Add(new BinaryOperator(BinaryOp.EqualTo, "==", 3,
                new ScriptingDataType[] { ScriptingDataType.Boolean, ScriptingDataType.Number, ScriptingDataType.Time,
                ScriptingDataType.Text, ScriptingDataType.Identifier, ScriptingDataType.Enum,
                ScriptingDataType.Version }, true));
            biocs.Add(new BinaryOperator(BinaryOp.NotEqualTo, "!=", 3,
                new ScriptingDataType[] { ScriptingDataType.Boolean, ScriptingDataType.Number, ScriptingDataType.Time,
                ScriptingDataType.Text, ScriptingDataType.Identifier, ScriptingDataType.Enum,
                ScriptingDataType.Version }, true));
            // Ordering comparisons accept Number, Time, Text, Identifier and Version, but not
            // Boolean or Enum, which only == and != take.
            biocs.Add(new BinaryOperator(BinaryOp.LessThan, "<", 3,
                new ScriptingDataType[] { ScriptingDataType.Number, ScriptingDataType.Time, ScriptingDataType.Text,
                ScriptingDataType.Identifier, ScriptingDataType.Version }, true));
            biocs.Add(new BinaryOperator(BinaryOp.LessThanOrEqualTo, "<=", 3,
                new ScriptingDataType[] { ScriptingDataType.Number, ScriptingDataType.Time, ScriptingDataType.Text,
                ScriptingDataType.Identifier, ScriptingDataType.Version }, true));
            biocs.Add(new BinaryOperator(BinaryOp.GreaterThan, ">", 3,
                new ScriptingDataType[] { ScriptingDataType.Number, ScriptingDataType.Time, ScriptingDataType.Text,
                ScriptingDataType.Identifier, ScriptingDataType.Version }, true));
            biocs.Add(new BinaryOperator(BinaryOp.GreaterThanOrEqualTo, ">=", 3,
                new ScriptingDataType[] { ScriptingDataType.Number, ScriptingDataType.Time, ScriptingDataType.Text,
                ScriptingDataType.Identifier, ScriptingDataType.Version }, true));
            ScriptingEngine.BinaryOperators = biocs;
        }
    }
}
