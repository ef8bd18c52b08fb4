/*
 * Evaluates script expressions and runs the unseal statement for the interpreter.
 * EvaluateExpression picks a handler from the runtime type of each AST node and recurses through
 * literals, collection literals, variables, picks, unary and binary operators, and statements used
 * as values. The special values Null and Unknown pass through operators: if either operand is
 * special, the result is Null when either is Null, and Unknown otherwise. When the left operand is
 * a sequence or dictionary, an operator is applied to each element at every nesting level against
 * one simple right operand, and keys and order are kept. The script session m_scrses is shared
 * state: picks and default model resolution read its context model, and unseal replaces it.
 */
using System;
using Eldevia.Selsaria.DataTypes;
using System.Collections.Generic;
using Eldevia.Selsaria.ModellingEngine;
using System.Linq;

namespace Eldevia.Selsaria.Scripting
{
	internal partial class Executer
	{
		/// <summary>
		/// Resolves the source model, falling back to the context model when none is named. It
		/// evaluates the target version and copies the model through ModelManager. The copy is
		/// registered in the session's type or instance list according to its runtime type, then
		/// becomes the context model, and only then is the change event raised.
		/// </summary>
		private object ExecuteStatement_Unseal(Eldevia.Selsaria.Scripting.Ast.UnsealStatement sta)
		{
			Model moOld = ResolveModelName(sta.ModelName, sta, true);
			// The cast requires the version expression to yield a VersionInfo.
			VersionInfo verNew = (VersionInfo)EvaluateExpression(sta.NewVersion);
			Model moNew = null;
			try
			{
				moNew = ModelManager.UnsealAndCopy(moOld, verNew);
			}
			catch (Exception exc)
			{
				// Any failure during the copy is rethrown as an execution exception located at
				// this statement, keeping only the inner message.
				throw NewExecutionException(sta, "The model could not be unsealed: {0}", exc.Message);
			}

			// Only TypeModel and InstanceModel copies are registered. Any other subtype throws
			// here, after the copy exists but before the context is touched.
			switch (moNew)
			{
				case TypeModel tmTypeModel:
					m_scrses.TypeModels.Add(tmTypeModel);
					break;

				case InstanceModel imInstanceModel:
					m_scrses.InstanceModels.Add(imInstanceModel);
					break;

				default:
					throw new ArgumentOutOfRangeException("moNew");
			}

			// Later statements that name no model act on this new copy, and listeners are notified
			// once the switch has happened.
			m_scrses.ExecutionContext.Model = moNew;
			m_scrses.RaiseModelChanged(moNew);
			return moNew;
		}

		/// <summary>
		/// A missing expression yields SpecialValue.Null instead of throwing. A Statement node in
		/// expression position is executed, and its result becomes the value.
		/// </summary>
		private object EvaluateExpression(Ast.Expression ex)
		{
			if (ex == null)
			{
				return SpecialValue.Null;
			}
			switch (ex)
			{
				case Ast.SimpleExpression sex:
					return EvaluateSimpleExpression(sex);
				case Ast.UnaryOpExpression unopex:
					return EvaluateUnaryOpExpression(unopex);
				case Ast.ParenthesizedExpression pex:
					return EvaluateParenthesizedExpression(pex);
				case Ast.CompoundExpression cex:
					return EvaluateCompoundExpression(cex);
				case Ast.Statement sta:
					return EvaluateStatementExpression(sta);
				default:
					throw new ArgumentOutOfRangeException("ex");
			}
		}

		/// <summary>
		/// Dispatches leaf expressions. An unrecognised subtype throws ArgumentOutOfRangeException.
		/// </summary>
		private object EvaluateSimpleExpression(Ast.SimpleExpression sex)
		{
			switch (sex)
			{
				case Ast.Literal lex:
					return EvaluateLiteral(lex);

				case Ast.SequenceExpression sqex:
					return EvaluateSequenceExpression(sqex);
				case Ast.DictionaryExpression dicex:
					return EvaluateDictionaryExpression(dicex);

				case Ast.VarExpression vex:
					return EvaluateVarExpression(vex);
				case Ast.PickExpression pex:
					return EvaluatePickExpression(pex);

				default:
					throw new ArgumentOutOfRangeException("sex");
			}
		}

		private object EvaluateLiteral(Ast.Literal lex)
		{
			switch (lex)
			{
				// The Null and Unknown literals map to the shared special values that every
				// operator below propagates.
				case Ast.NullLiteral nllex:
					return SpecialValue.Null;
				case Ast.UnknownLiteral ulex:
					return SpecialValue.Unknown;

				case Ast.BoolLiteral blex:
					return EvaluateBoolLiteral(blex);
				case Ast.NumberLiteral nlex:
					return EvaluateNumberLiteral(nlex);
				case Ast.TextLiteral tlex:
					return EvaluateTextLiteral(tlex);
				case Ast.IdentifierLiteral idlex:
					return EvaluateIdentifierLiteral(idlex);
				case Ast.StructLiteral slex:
					return EvaluateStructLiteral(slex);
				case Ast.EnumLiteral elex:
					return EvaluateEnumLiteral(elex);

				default:
					throw new ArgumentOutOfRangeException("lex");
			}
		}

		/// <summary>
		/// Bool, number, text and identifier literals already carry their parsed value, so
		/// evaluation just returns it.
		/// </summary>
		private object EvaluateBoolLiteral(Ast.BoolLiteral blex)
		{
			return blex.Value;
		}

		private object EvaluateNumberLiteral(Ast.NumberLiteral nlex)
		{
			return nlex.Value;
		}

		private object EvaluateTextLiteral(Ast.TextLiteral tlex)
		{
			return tlex.Value;
		}

		private object EvaluateIdentifierLiteral(Ast.IdentifierLiteral idlex)
		{
			return idlex.Value;
		}

		/// <summary>
		/// Parses the literal's text according to its declared simple data type. Parse errors
		/// surface as the exceptions of those constructors, for example FormatException from Guid.
		/// </summary>
		private object EvaluateStructLiteral(Ast.StructLiteral slex)
		{
			ScriptingDataType sdat = ((SimpleDataTypeInfo)slex.DataType).DataType;
			switch (sdat)
			{
				case ScriptingDataType.Time:
					return Selsaria.DataTypes.FuzzyDateTime.FromDisplayable(slex.Value);
				case ScriptingDataType.Version:
					return new Selsaria.ModellingEngine.VersionInfo(slex.Value);
				case ScriptingDataType.Guid:
					return new Guid(slex.Value);
				default:
					throw new ArgumentOutOfRangeException("sdaty");
			}
		}

		/// <summary>
		/// An enum item that resolves to null evaluates to SpecialValue.Null rather than failing.
		/// </summary>
		private object EvaluateEnumLiteral(Ast.EnumLiteral elex)
		{
			EnumeratedType etyOf = ResolveEnumTypeName(elex.Value.EnumTypeName, elex.Value, true);
			EnumeratedItem eiValue = ResolveEnumItemName(elex.Value, elex.Value, etyOf, false);
			return (object)eiValue ?? SpecialValue.Null;
		}

		/// <summary>
		/// Builds a fresh dictionary typed by the declared item type. Each value expression is
		/// evaluated in enumeration order and stored under its key, and nested collections stay as
		/// Ast values.
		/// </summary>
		private object EvaluateDictionaryExpression(Ast.DictionaryExpression dex)
		{
			if (dex == null)
			{
				return SpecialValue.Null;
			}
			Ast.Dictionary dic = new Ast.Dictionary(((CollectionDataTypeInfo)dex.DataType).TypeOfItems);
			foreach (KeyValuePair<string, Ast.Expression> kvpair in dex.Dictionary)
			{
				object oValue = EvaluateExpression(kvpair.Value);
				dic.Add(kvpair.Key, oValue);
			}
			return (object)dic ?? SpecialValue.Null;
		}

		/// <summary>
		/// Builds a fresh sequence typed by the declared item type. Elements are evaluated in list
		/// order, so side effects of statement elements happen in that order.
		/// </summary>
		private object EvaluateSequenceExpression(Ast.SequenceExpression sqex)
		{
			if (sqex == null)
			{
				return SpecialValue.Null;
			}
			Ast.Sequence seq = new Ast.Sequence(((CollectionDataTypeInfo)sqex.DataType).TypeOfItems);
			foreach (Ast.Expression ex in sqex.List)
			{
				object oValue = EvaluateExpression(ex);
				seq.Add(oValue);
			}
			return (object)seq ?? SpecialValue.Null;
		}

		/// <summary>
		/// Looks the variable up by name in the session. A null lookup result means the variable is
		/// missing and raises an execution exception naming it.
		/// </summary>
		private object EvaluateVarExpression(Ast.VarExpression vex)
		{
			Variable var = m_scrses.Variables[vex.VarName];
			if (var == null)
			{
				throw NewExecutionException(vex, "Variable '{0}' not found.", vex.VarName);
			}
			// The resolved Variable is stored on the node before its value is read.
			vex.Variable = var;

			object oValue =  vex.Variable.Value;
			// Unless there is a bug, the variable's value cannot be null
			// but just in case...
			return oValue ?? SpecialValue.Null;
		}

		/// <summary>
		/// Has two modes. Without an Id it picks a whole model by GUID. With an Id it picks a part
		/// whose key is "&lt;model guid&gt;:&lt;id&gt;". A lookup that finds nothing yields
		/// SpecialValue.Null, and the node's DataType is still set from the null result.
		/// </summary>
		private object EvaluatePickExpression(Ast.PickExpression pex)
		{
			object oPicked = null;
			if (pex.Id == null)
			{
				// Pick a model itself
				Guid guidModel = (Guid)EvaluateExpression(pex.ModelGuid);
				// Models keep their GUID as a string, so it is formatted as "D" (hyphenated, no
				// braces) to match.
				string strGuid = guidModel.ToString("D");
				Model mo = m_scrses.Models.FirstOrDefault(moFind => moFind.Guid == strGuid);
				oPicked = mo;
				// The node's DataType is assigned during evaluation, so it reflects the model
				// found by the latest evaluation.
				pex.DataType = GetDataTypeInfoFromModel(mo);
			}
			else
			{
				// A part pick needs a model in context. The lookup below searches the context
				// model's parts unless a model is named.
				EnsureModelContext(pex);

				// Defaults to the context model, which is replaced below if the pick names a
				// model.
				Model moParts = m_scrses.ExecutionContext.Model;
				string strKey = "";
				// Explicit model name
				if (pex.ModelGuid != null)
				{
					Guid guidModel = (Guid)EvaluateExpression(pex.ModelGuid);
					strKey = guidModel.ToString("D");
					string strModelGuid = strKey;
					// If the named model is absent from the session, moParts becomes null and the
					// null-conditional lookup below yields no part.
					moParts = m_scrses.Models.FirstOrDefault(moFind => moFind.Guid == strModelGuid);
				}
				else
				{
					strKey = m_scrses.ExecutionContext.Model.Guid;
				}
				// For example, a context model whose Guid string is G and an Id of 7 give the key
				// "G:7".
				strKey += ":" + pex.Id.ToString();
				ModelPart mop = moParts?.ModelParts.FirstOrDefault(mopFind => mopFind.Key == strKey);
				oPicked = mop;
				pex.DataType = GetDataTypeInfoFromModelPart(mop);
			}

			return oPicked ?? SpecialValue.Null;
		}

		private object EvaluateParenthesizedExpression(Ast.ParenthesizedExpression pex)
		{
			object oValue = EvaluateExpression(pex.Inner);
			return oValue;
		}

		/// <summary>
		/// Chooses the overload from the node's declared data type, not from the runtime value.
		/// Dictionaries and sequences are mapped element by element, and anything else is treated
		/// as a simple value.
		/// </summary>
		private object EvaluateUnaryOpExpression(Ast.UnaryOpExpression unopex)
		{
			object oValue = EvaluateExpression(unopex.Inner);
			if (unopex.DataType.IsDictionary)
			{
				return ApplyUnaryOp(unopex.UnaryOperator.UnaryOp, (Ast.Dictionary)oValue);
			}
			if (unopex.DataType.IsSequence)
			{
				return ApplyUnaryOp(unopex.UnaryOperator.UnaryOp, (Ast.Sequence)oValue);
			}
			return ApplyUnaryOp((SimpleDataTypeInfo)unopex.DataType, unopex.UnaryOperator.UnaryOp, oValue);
		}

		/// <summary>
		/// Returns a new sequence with the same underlying type and nesting level, leaving the
		/// input untouched. Nested collections recurse, and leaf elements use this sequence's
		/// DataType as their simple type.
		/// </summary>
		private Ast.Sequence ApplyUnaryOp(Ast.UnaryOp unop, Ast.Sequence seqValue)
		{
			Ast.Sequence seq = new Ast.Sequence(DataTypeInfo.Create(seqValue.DataType.UnderlyingDataType, CollectionKind.Sequence, seqValue.DataType.NestingLevel));
			foreach (object oValue in seqValue)
			{
				switch (oValue)
				{
					case Ast.Sequence subSeqValue:
						seq.Add(ApplyUnaryOp(unop, subSeqValue));
						break;
					case Ast.Dictionary subDicValue:
						seq.Add(ApplyUnaryOp(unop, subDicValue));
						break;
					default:
						seq.Add(ApplyUnaryOp((SimpleDataTypeInfo)seqValue.DataType, unop, oValue));
						break;
				}
			}
			return seq;
		}

		/// <summary>
		/// Dictionary counterpart of the sequence overload. Keys are copied unchanged, and each
		/// value is mapped recursively or as a leaf.
		/// </summary>
		private Ast.Dictionary ApplyUnaryOp(Ast.UnaryOp unop, Ast.Dictionary dicValue)
		{
			Ast.Dictionary dic = new Ast.Dictionary(DataTypeInfo.Create(dicValue.DataType.UnderlyingDataType, CollectionKind.Dictionary, dicValue.DataType.NestingLevel));
			foreach (KeyValuePair<string, object> kvpair in dicValue)
			{
				switch (kvpair.Value)
				{
					case Ast.Sequence subSeqValue:
						dic.Add(kvpair.Key, ApplyUnaryOp(unop, subSeqValue));
						break;
					case Ast.Dictionary subDicValue:
						dic.Add(kvpair.Key, ApplyUnaryOp(unop, subDicValue));
						break;
					default:
						dic.Add(kvpair.Key, ApplyUnaryOp((SimpleDataTypeInfo)dicValue.DataType, unop, kvpair.Value));
						break;
				}
			}
			return dic;
		}

		/// <summary>
		/// A special value is returned unchanged. Boolean supports only Not and Number supports
		/// only Minus on decimal, so -(3.5) gives -3.5. Any other type or operator throws.
		/// </summary>
		private object ApplyUnaryOp(SimpleDataTypeInfo sdatyi, Ast.UnaryOp unop, object oValue)
		{
			object oResult;
			if (IsSpecialValue(oValue))
			{
				oResult = oValue;
			}
			else
			{
				switch (sdatyi.DataType)
				{
					case ScriptingDataType.Boolean:
						switch (unop)
						{
							case Ast.UnaryOp.Not:
								oResult = !(bool)oValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("unop");
						}
						break;
					case ScriptingDataType.Number:
						switch (unop)
						{
							case Ast.UnaryOp.Minus:
								oResult = -(decimal)oValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("unop");
						}
						break;
					default:
						throw new ArgumentOutOfRangeException("DataType");
				}
			}
			return oResult;
		}

		/// <summary>
		/// Both operands are fully evaluated, left then right, before types are checked, so
		/// statement side effects in both happen even when the types turn out to be incompatible. A
		/// collection on the right is never accepted: sequence = sequence falls through to the
		/// "Incompatible data types" error.
		/// </summary>
		private object EvaluateCompoundExpression(Ast.CompoundExpression cex)
		{
			object oLeftValue = EvaluateExpression(cex.Left);
			object oRightValue = EvaluateExpression(cex.Right);

			if (cex.BinaryOperator.IsRelational)
			{
				if (!cex.Left.DataType.IsCollection && !cex.Right.DataType.IsCollection)
				{
					// Relational operators pass the left operand's type, because the result type
					// is Boolean while the comparison needs the operand type.
					return ApplyCompoundRelational((SimpleDataTypeInfo)cex.Left.DataType, cex.BinaryOperator.BinaryOp, oLeftValue, oRightValue);
				}
				if (cex.Left.DataType.IsSequence && !cex.Right.DataType.IsCollection)
				{
					return ApplyCompoundRelational(cex.BinaryOperator.BinaryOp, (Ast.Sequence)oLeftValue, oRightValue);
				}
				if (cex.Left.DataType.IsDictionary && !cex.Right.DataType.IsCollection)
				{
					return ApplyCompoundRelational(cex.BinaryOperator.BinaryOp, (Ast.Dictionary)oLeftValue, oRightValue);
				}
				throw new ExecutionException(string.Format("Incompatible data types: {0} and {1}.", cex.Left.DataType, cex.Right.DataType), cex.Range);
			}
			else
			{
				if (!cex.Left.DataType.IsCollection && !cex.Right.DataType.IsCollection)
				{
					// Arithmetic and logical operators pass the expression's own type, which is
					// also the result type.
					return ApplyCompoundNotRelational((SimpleDataTypeInfo)cex.DataType, cex.BinaryOperator.BinaryOp, oLeftValue, oRightValue);
				}
				if (cex.Left.DataType.IsSequence && !cex.Right.DataType.IsCollection)
				{
					return ApplyCompoundNotRelational(cex.BinaryOperator.BinaryOp, (Ast.Sequence)oLeftValue, oRightValue);
				}
				if (cex.Left.DataType.IsDictionary && !cex.Right.DataType.IsCollection)
				{
					return ApplyCompoundNotRelational(cex.BinaryOperator.BinaryOp, (Ast.Dictionary)oLeftValue, oRightValue);
				}
				throw new ExecutionException(string.Format("Incompatible data types: {0} and {1}.", cex.Left.DataType, cex.Right.DataType), cex.Range);
			}
		}

		/// <summary>
		/// Compares every leaf with the same right value and yields a Boolean sequence with the
		/// same nesting level. For example, [1, 5, 3] &gt; 2 gives [false, true, true].
		/// </summary>
		private Ast.Sequence ApplyCompoundRelational(Ast.BinaryOp binop, Ast.Sequence seqLeft, object oRightValue)
		{
			Ast.Sequence seq = new Ast.Sequence(DataTypeInfo.Create(ScriptingDataType.Boolean, CollectionKind.Sequence, seqLeft.DataType.NestingLevel));

			foreach (object oLeftValue in seqLeft)
			{
				switch (oLeftValue)
				{
					case Ast.Sequence subSeqLeft:
						seq.Add(ApplyCompoundRelational(binop, subSeqLeft, oRightValue));
						break;
					case Ast.Dictionary subDicLeft:
						seq.Add(ApplyCompoundRelational(binop, subDicLeft, oRightValue));
						break;
					default:
						seq.Add(ApplyCompoundRelational((SimpleDataTypeInfo)seqLeft.DataType, binop, oLeftValue, oRightValue));
						break;
				}
			}
			return seq;
		}

		/// <summary>
		/// Same as the sequence version, but keeps each key, so {a: 1, b: 4} &lt; 3 gives {a: true,
		/// b: false}.
		/// </summary>
		private Ast.Dictionary ApplyCompoundRelational(Ast.BinaryOp binop, Ast.Dictionary dicLeft, object oRightValue)
		{
			Ast.Dictionary dic = new Ast.Dictionary(DataTypeInfo.Create(ScriptingDataType.Boolean, CollectionKind.Dictionary, dicLeft.DataType.NestingLevel));

			foreach (KeyValuePair<string, object> kvpair in dicLeft)
			{
				switch (kvpair.Value)
				{
					case Ast.Sequence subSeqLeft:
						dic.Add(kvpair.Key, ApplyCompoundRelational(binop, subSeqLeft, oRightValue));
						break;
					case Ast.Dictionary subDicLeft:
						dic.Add(kvpair.Key, ApplyCompoundRelational(binop, subDicLeft, oRightValue));
						break;
					default:
						dic.Add(kvpair.Key, ApplyCompoundRelational((SimpleDataTypeInfo)dicLeft.DataType, binop, kvpair.Value, oRightValue));
						break;
				}
			}
			return dic;
		}

		/// <summary>
		/// Null takes precedence over Unknown: Unknown = Null gives Null, and Unknown = 3 gives
		/// Unknown. Equality uses object.Equals on the boxed values. Ordering operators rely on
		/// CompareValues with the operand type.
		/// </summary>
		private object ApplyCompoundRelational(SimpleDataTypeInfo sdatyi, Ast.BinaryOp binop, object oLeftValue, object oRightValue)
		{
			object oResult;
			if (IsSpecialValue(oLeftValue) || IsSpecialValue(oRightValue))
			{
				if (IsNull(oLeftValue) || IsNull(oRightValue))
				{
					oResult = SpecialValue.Null;
				}
				else
				{
					oResult = SpecialValue.Unknown;
				}
			}
			else
			{
				switch (binop)
				{
					case Ast.BinaryOp.EqualTo:
						oResult = oLeftValue.Equals(oRightValue);
						break;
					case Ast.BinaryOp.NotEqualTo:
						oResult = !oLeftValue.Equals(oRightValue);
						break;
					case Ast.BinaryOp.LessThan:
						oResult = CompareValues(oLeftValue, oRightValue, sdatyi) < 0;
						break;
					case Ast.BinaryOp.LessThanOrEqualTo:
						oResult = CompareValues(oLeftValue, oRightValue, sdatyi) <= 0;
						break;
					case Ast.BinaryOp.GreaterThan:
						oResult = CompareValues(oLeftValue, oRightValue, sdatyi) > 0;
						break;
					case Ast.BinaryOp.GreaterThanOrEqualTo:
						oResult = CompareValues(oLeftValue, oRightValue, sdatyi) >= 0;
						break;
					default:
						throw new ArgumentOutOfRangeException("binop");
				}
			}
			return oResult;
		}

		private Ast.Sequence ApplyCompoundNotRelational(Ast.BinaryOp binop, Ast.Sequence seqLeft, object oRightValue)
		{
			// Non-relational results keep the element type, so the left sequence's DataType is
			// reused as is.
			Ast.Sequence seq = new Ast.Sequence(seqLeft.DataType);

			foreach (object oLeftValue in seqLeft)
			{
				switch (oLeftValue)
				{
					case Ast.Sequence subSeqLeft:
						seq.Add(ApplyCompoundNotRelational(binop, subSeqLeft, oRightValue));
						break;
					case Ast.Dictionary subDicLeft:
						seq.Add(ApplyCompoundNotRelational(binop, subDicLeft, oRightValue));
						break;
					default:
						seq.Add(ApplyCompoundNotRelational((SimpleDataTypeInfo)seqLeft.DataType, binop, oLeftValue, oRightValue));
						break;
				}
			}
			return seq;
		}

		private Ast.Dictionary ApplyCompoundNotRelational(Ast.BinaryOp binop, Ast.Dictionary dicLeft, object oRightValue)
		{
			// Keeps the left dictionary's DataType and keys, and applies the operator to each
			// value against the same right operand.
			Ast.Dictionary dic = new Ast.Dictionary(dicLeft.DataType);

			foreach (KeyValuePair<string, object> kvpair in dicLeft)
			{
				switch (kvpair.Value)
				{
					case Ast.Sequence subSeqLeft:
						dic.Add(kvpair.Key, ApplyCompoundNotRelational(binop, subSeqLeft, oRightValue));
						break;
					case Ast.Dictionary subDicLeft:
						dic.Add(kvpair.Key, ApplyCompoundNotRelational(binop, subDicLeft, oRightValue));
						break;
					default:
						dic.Add(kvpair.Key, ApplyCompoundNotRelational((SimpleDataTypeInfo)dicLeft.DataType, binop, kvpair.Value, oRightValue));
						break;
				}
			}
			return dic;
		}

		/// <summary>
		/// Special values propagate under the same Null-over-Unknown rule as the relational path.
		/// Boolean allows And and Or, Number allows the four decimal operations (7 / 2 gives 3.5),
		/// and Text and Identifier allow only Plus as concatenation ("ab" + "cd" gives "abcd").
		/// Decimal division by zero or overflow throws the usual .NET exceptions.
		/// </summary>
		private object ApplyCompoundNotRelational(SimpleDataTypeInfo sdatyi, Ast.BinaryOp binop, object oLeftValue, object oRightValue)
		{
			object oResult;
			if (IsSpecialValue(oLeftValue) || IsSpecialValue(oRightValue))
			{
				if (IsNull(oLeftValue) || IsNull(oRightValue))
				{
					oResult = SpecialValue.Null;
				}
				else
				{
					oResult = SpecialValue.Unknown;
				}
			}
			else
			{
				switch (sdatyi.DataType)
				{
					case ScriptingDataType.Boolean:
						switch (binop)
						{
							case Ast.BinaryOp.LogicalAnd:
								// Both operands were already evaluated by the caller, so && and ||
								// here do not skip evaluating the right-hand expression.
								oResult = (bool)oLeftValue && (bool)oRightValue;
								break;
							case Ast.BinaryOp.LogicalOr:
								oResult = (bool)oLeftValue || (bool)oRightValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("binop");
						}
						break;
					case ScriptingDataType.Number:
						switch (binop)
						{
							case Ast.BinaryOp.Plus:
								oResult = (decimal)oLeftValue + (decimal)oRightValue;
								break;
							case Ast.BinaryOp.Minus:
								oResult = (decimal)oLeftValue - (decimal)oRightValue;
								break;
							case Ast.BinaryOp.Times:
								oResult = (decimal)oLeftValue * (decimal)oRightValue;
								break;
							case Ast.BinaryOp.DividedBy:
								oResult = (decimal)oLeftValue / (decimal)oRightValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("binop");
						}
						break;
					case ScriptingDataType.Text:
						switch (binop)
						{
							case Ast.BinaryOp.Plus:
								oResult = (string)oLeftValue + (string)oRightValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("binop");
						}
						break;
					case ScriptingDataType.Identifier:
						switch (binop)
						{
							case Ast.BinaryOp.Plus:
								oResult = (string)oLeftValue + (string)oRightValue;
								break;
							default:
								throw new ArgumentOutOfRangeException("binop");
						}
						break;

					// Guid, Time, Version and Enum have no arithmetic or logical operators and are
					// rejected like unknown types.
					case ScriptingDataType.Guid:
					case ScriptingDataType.Time:
					case ScriptingDataType.Version:
					case ScriptingDataType.Enum:
						throw new ArgumentOutOfRangeException("DataType");

					default:
						throw new ArgumentOutOfRangeException("DataType");
				}
			}
			return oResult;
		}

		/// <summary>
		/// A statement that returns null is turned into SpecialValue.Null so that expressions
		/// always get a value.
		/// </summary>
		private object EvaluateStatementExpression(Ast.Statement sta)
		{
			return ExecuteStatement(sta) ?? SpecialValue.Null;
		}

		/// <summary>
		/// With an explicit name, returns the found model or throws. With no name, returns the
		/// context model when bUseDefault is set, throwing if there is none, and otherwise returns
		/// null.
		/// </summary>
		private Model ResolveModelName(Ast.ModelName mon, Ast.Node no, bool bUseDefault)
		{
			if (mon != null)
			{
				Model mo = FindModel(mon);
				if (mo == null)
				{
					// For example, FullName Core with Version 1.2 produces "No model named Core
					// and version 1.2 could be found.", and without a version the suffix is
					// omitted.
					throw NewExecutionException(mon, "No model named {0}{1} could be found.", mon.FullName, mon.Version != null ? " and version " + mon.Version.Value : "");
				}
				return mo;
			}
			else
			{
				if (bUseDefault)
				{
					if (m_scrses.ExecutionContext.Model == null)
					{
						throw NewExecutionException(no, "No model is in context, and no model has been specified.");
					}
					return m_scrses.ExecutionContext.Model;
				}
				else
				{
					return null;
				}
			}
		}
	}
}
