/*
 * Runs the script statements that drop model members, load, save and unload model files, select
 * the current model element, declare and assign variables, and merge, validate, compare, clone,
 * write and seal models. Each handler resolves the names in its statement and calls into the
 * modelling engine. Any engine exception is rewrapped as an execution exception that carries the
 * statement and the engine's message. On success the handler updates the session's execution
 * context, so later statements act on the element it touched, and raises session events for
 * changes, saves and output. The object each handler returns is the statement's result value.
 */
using E = Eldevia.Selsaria.Scripting.Ast;
using ME = Eldevia.Selsaria.ModellingEngine;
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting
{
	partial class Executer
	{
		// Deletion

		private object ExecuteStatement_DropProperty (E.DropPropertyStatement sta)
		{
			// The type model context is checked before name resolution, so a drop with no type
			// model in context fails before anything is looked up or deleted.
			EnsureTypeModelContext(sta);
			ME.Property prop = ResolvePropertyName(sta.PropertyName, sta, true);
			try {
				// Only the engine call sits inside the try, so a failed delete is reported with
				// the engine's message while resolution errors propagate unchanged.
				prop.Delete();
			} catch (Exception ex) {
                throw NewExecutionException(sta, "The property could not be dropped: {0}", ex.Message);
            }
			m_scrses.ExecutionContext.Class = prop.Owner; // set before changing the property, because of event order
            // The current property selection is cleared only when it is the dropped one; a
            // selection of another property of the same class is kept.
            if (m_scrses.ExecutionContext.Property == prop) {
				m_scrses.ExecutionContext.SetPropertyToNull();
            }
            // The change event is raised for the context's type model only after the selection has
            // been repaired.
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
		}

		/// <summary>
		/// Follows the same sequence as the property drop: ensure the context, resolve, delete,
		/// select the owning class, clear a matching attribute selection, then raise the change.
		/// </summary>
		private object ExecuteStatement_DropAttribute (E.DropAttributeStatement sta)
		{
			EnsureTypeModelContext(sta);
			ME.Attribute attr = ResolveAttributeName(sta.AttributeName, sta, true);
			try {
				attr.Delete();
			} catch (Exception ex) {
                throw NewExecutionException(sta, "The attribute could not be dropped: {0}", ex.Message);
            }
			m_scrses.ExecutionContext.Class = attr.Owner; // set before changing the attribute, because of event order
			if (m_scrses.ExecutionContext.Attribute == attr) {
				m_scrses.ExecutionContext.SetAttributeToNull();
			}
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
		}

		private object ExecuteStatement_DropAssociation (E.DropAssociationStatement sta)
		{
			EnsureTypeModelContext(sta);
			ME.Association assn = ResolveAssociationName(sta.AssociationName, sta, true);
			try {
				assn.Delete();
			} catch (Exception ex) {
                throw NewExecutionException(sta, "The association could not be dropped: {0}", ex.Message);
            }
			// The class that owns the association's primary semi-association becomes the current
			// class.
			m_scrses.ExecutionContext.Class = assn.Primary.Owner; // set before changing the association, because of event order
            // Only the association selection is cleared; the current semi-association is not
            // touched by this handler.
            if (m_scrses.ExecutionContext.Association == assn) {
				m_scrses.ExecutionContext.SetAssociationToNull();
			}
            m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.TypeModel);
            return null;
		}

		// Loading and saving

		private object ExecuteStatement_LoadModel (E.LoadModelStatement sta)
		{
			// Dispatches on the concrete statement type; a load statement of any other subtype
			// throws ArgumentOutOfRangeException rather than an execution exception.
			switch (sta) {
                case E.LoadTypeModelStatement s:
                    return ExecuteStatement_LoadTypeModel(s);
                case E.LoadInstanceModelStatement s:
                    return ExecuteStatement_LoadInstanceModel(s);
				default:
					throw new ArgumentOutOfRangeException("sta");
			}
		}

		private object ExecuteStatement_LoadTypeModel (E.LoadTypeModelStatement sta)
		{
			// The filename expression must evaluate to a string; the cast throws for any other
			// value type and sits outside the try, so that error is not rewrapped.
			string filename = (string) EvaluateExpression(sta.Filename);

			ME.TypeModel model;
			try {
				// The persister is built inside the try, so a failure in its constructor is
				// reported the same way as a failure while reading.
				var persister = new ME.FileModelPersister(filename);
				model = persister.LoadTypeModel();
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The model could not be loaded: {0}", ex.Message);
			}
			// The model is attached to the session only after a successful load, so a failed load
			// leaves the session unchanged; the model then becomes the current type model.
			m_scrses.AttachModel(model);
			m_scrses.ExecutionContext.TypeModel = model;
			return model;
		}

		/// <summary>
		/// Mirrors the type model load, but reads an instance model and makes it the current
		/// instance model.
		/// </summary>
		private object ExecuteStatement_LoadInstanceModel (E.LoadInstanceModelStatement sta)
		{
			string filename = (string) EvaluateExpression(sta.Filename);

			ME.InstanceModel model;
			try {
				var persister = new ME.FileModelPersister(filename);
				model = persister.LoadInstanceModel();
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The model could not be loaded: {0}", ex.Message);
			}
			m_scrses.AttachModel(model);
			m_scrses.ExecutionContext.InstanceModel = model;
			return model;
		}

		private object ExecuteStatement_SaveModel (E.SaveModelStatement sta)
		{
			// The model name is resolved before the filename is evaluated, so an unknown model is
			// reported even when the filename expression would also fail.
			ME.Model model = ResolveModelName(sta.ModelName, sta, true);
			string filename = (string) EvaluateExpression(sta.Filename);

			try {
				var persister = new ME.FileModelPersister(model, filename);
				persister.SaveModel();
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The model could not be saved: {0}", ex.Message);
			}
			// The saved model is selected first, and the saved event is then raised for the
			// context's model.
			m_scrses.ExecutionContext.Model = model;
			m_scrses.RaiseModelSaved(m_scrses.ExecutionContext.Model);
			return model;
		}

		private object ExecuteStatement_UnloadModel (E.UnloadModelStatement sta)
		{
			// Detaching takes the model out of the session; this handler leaves the execution
			// context as it is and the statement yields null.
			ME.Model model = ResolveModelName(sta.ModelName, sta, true);
			m_scrses.DetachModel(model);
			return null;
		}

		// Selection

		private object ExecuteStatement_With (E.WithStatement sta)
		{
			// Each selection kind has its own handler, and every handler stores the resolved
			// element in the execution context and returns it as the statement's value.
			switch (sta) {
				case E.WithModelStatement s:
					return ExecuteStatement_WithModel(s);
				case E.WithLanguageStatement s:
					return ExecuteStatement_WithLanguage(s);
				case E.WithTagStatement s:
					return ExecuteStatement_WithTag(s);
				case E.WithPackageStatement s:
					return ExecuteStatement_WithPackage(s);
				case E.WithEnumTypeStatement s:
					return ExecuteStatement_WithEnumType(s);
				case E.WithEnumItemStatement s:
					return ExecuteStatement_WithEnumItem(s);
				case E.WithClassStatement s:
					return ExecuteStatement_WithClass(s);
				case E.WithPropertyStatement s:
					return ExecuteStatement_WithProperty(s);
				case E.WithAttributeStatement s:
					return ExecuteStatement_WithAttribute(s);
				case E.WithSemiAssociationStatement s:
					return ExecuteStatement_WithSemiAssociation(s);
				case E.WithAssociationStatement s:
					return ExecuteStatement_WithAssociation(s);
				default:
					throw new ArgumentOutOfRangeException("sta");
			}
		}

		private object ExecuteStatement_WithModel (E.WithModelStatement sta)
		{
			ME.Model model = ResolveModelName(sta.ModelName, sta, false);
			m_scrses.ExecutionContext.Model = model;
			return model;
		}

		private object ExecuteStatement_WithLanguage (E.WithLanguageStatement sta)
		{
			ME.Language lang = ResolveLanguageName(sta.LanguageName, sta, false);
			m_scrses.ExecutionContext.Language = lang;
			return lang;
		}

		private object ExecuteStatement_WithTag (E.WithTagStatement sta)
		{
			ME.Tag tag = ResolveTagName(sta.TagName, sta, false);
			m_scrses.ExecutionContext.Tag = tag;
			return tag;
		}

		private object ExecuteStatement_WithPackage (E.WithPackageStatement sta)
		{
			ME.Package pkg = ResolvePackageName(sta.PackageName, sta, false);
			m_scrses.ExecutionContext.Package = pkg;
			return pkg;
		}

		private object ExecuteStatement_WithEnumType (E.WithEnumTypeStatement sta)
		{
			ME.EnumeratedType enu = ResolveEnumTypeName(sta.EnumTypeName, sta, false);
			m_scrses.ExecutionContext.EnumeratedType = enu;
			return enu;
		}
		
		private object ExecuteStatement_WithEnumItem (E.WithEnumItemStatement sta)
		{
			// The enumerated type is resolved first because the item name is looked up within that
			// type; both are then selected, so the current type and item belong together.
			ME.EnumeratedType enu = ResolveEnumTypeName(sta.EnumItemName.EnumTypeName, sta, false);
			ME.EnumeratedItem enui = ResolveEnumItemName(sta.EnumItemName, sta, enu, false);
			m_scrses.ExecutionContext.EnumeratedType = enu;
			m_scrses.ExecutionContext.EnumeratedItem = enui;
			return enui;
		}

		private object ExecuteStatement_WithClass (E.WithClassStatement sta)
		{
			ME.Class cla = ResolveClassName(sta.ClassName, sta, false);
			m_scrses.ExecutionContext.Class = cla;
			return cla;
		}

		private object ExecuteStatement_WithProperty (E.WithPropertyStatement sta)
		{
			ME.Property prop = ResolvePropertyName(sta.PropertyName, sta, false);
			// The owning class is selected before the member, so after this statement the
			// context's class is the property's owner.
			m_scrses.ExecutionContext.Class = prop.Owner;
			m_scrses.ExecutionContext.Property = prop;
			return prop;
		}

		private object ExecuteStatement_WithAttribute (E.WithAttributeStatement sta)
		{
			ME.Attribute attr = ResolveAttributeName(sta.AttributeName, sta, false);
			// As with properties, the owning class is selected before the attribute itself.
			m_scrses.ExecutionContext.Class = attr.Owner;
			m_scrses.ExecutionContext.Attribute = attr;
			return attr;
		}

		private object ExecuteStatement_WithSemiAssociation (E.WithSemiAssociationStatement sta)
		{
			ME.SemiAssociation semi = ResolveSemiAssociationName(sta.SemiAssociationName, sta, false);
			// As with properties, the owning class is selected before the semi-association itself.
			m_scrses.ExecutionContext.Class = semi.Owner;
			m_scrses.ExecutionContext.SemiAssociation = semi;
			return semi;
		}

		private object ExecuteStatement_WithAssociation (E.WithAssociationStatement sta)
		{
			ME.Association assn = ResolveAssociationName(sta.AssociationName, sta, false);
			// Selecting an association also selects, in this order, the class owning its primary
			// end and that primary semi-association.
			m_scrses.ExecutionContext.Class = assn.Primary.Owner;
			m_scrses.ExecutionContext.SemiAssociation = assn.Primary;
			m_scrses.ExecutionContext.Association = assn;
			return assn;
		}

		// Variables

		private object ExecuteStatement_VarDecl (E.VarDeclStatement vdsta)
		{
			// Collects each declared name with its initial value; this dictionary is the
			// statement's result, e.g. declaring x and y yields a dictionary with two entries.
			var vars = new E.Dictionary(DataTypeInfo.Unknown);

			foreach (E.VarDeclSpec spec in vdsta.Specs) {
				// A name that is already a session variable is rejected. Each variable is added
				// before the next spec is processed, so a name repeated within one declaration
				// also fails on its second occurrence.
				if (m_scrses.Variables[spec.VarName] != null) {
					throw NewExecutionException(vdsta, "Variable '{0}' already exists.", spec.VarName);
				}
				Variable var;

				ME.EnumeratedType enuTyp = null;
				ME.Class objTyp = null;

				object value = null;
				// Without an initializer the declared data type is used as written, and an
				// optional enumerated type or class narrows what the variable may later hold.
				if (spec.InitialValue == null) {
					// Build data type information
					DataTypeInfo dti = spec.DeclaredDataType;

					// Determine enumerated item type or class of referred objects
					if (spec.EnumItemType != null) {
						// The enumerated item type takes precedence: when both are given, the else
						// branch ignores the object type.
						enuTyp = ResolveEnumTypeName(spec.EnumItemType, spec, false);
					} else if (spec.ObjectType != null) {
						objTyp = ResolveClassName(spec.ObjectType, spec, false);
					}

					// Collection variables start as an empty collection of the declared kind;
					// every other type starts as the special null value.
					if (dti is CollectionDataTypeInfo cdti) {
						value = CreateEmptyCollection(cdti);
					} else {
						value = SpecialValue.Null;
					}

					var = new Variable(spec.VarName, dti, enuTyp, objTyp, value);
				} else {
					// With an initializer the variable takes the expression's static data type,
					// and the enumerated type or class is read from the evaluated value itself.
					value = EvaluateExpression(spec.InitialValue);

					// Determine enumerated item class or type of instance
					if (spec.InitialValue.DataType.UnderlyingDataType == ScriptingDataType.EnumeratedItem) {
						enuTyp = (value as ME.EnumeratedItem).Owner;
					} else if (spec.InitialValue.DataType.UnderlyingDataType == ScriptingDataType.Object) {
						objTyp = (value as ME.Object).Type;
					}

					var = new Variable(spec.VarName, spec.InitialValue.DataType, enuTyp, objTyp, value);
				}

				// The variable is registered in the session before the next spec is handled, which
				// is what makes the duplicate check above see it.
				m_scrses.Variables.Add(var);
				vars.Add(var.Name, value);
			}

			return vars;
		}

		private object ExecuteStatement_VarSet (E.VarSetStatement vssta)
		{
			var vars = new E.Dictionary(DataTypeInfo.Unknown);

			foreach (E.VarSetSpec spec in vssta.Specs) {
				// The lookup result is stored on the spec, and the checks below read the variable
				// through spec.Variable.
				Variable var = m_scrses.Variables[spec.VarName];
				if (var == null) {
					throw NewExecutionException(spec, "Variable '{0}' not found.", spec.VarName);
				}
				spec.Variable = var;

				object value = EvaluateExpression(spec.Value);

				// Check type compatibility
				if ((spec.Value.DataType != DataTypeInfo.Unknown || !(value is SpecialValue))) {
					// The static type compatibility test runs first, then the narrower enumerated
					// type or class constraint recorded at declaration.
					if (!StaticAnalyzer.CheckTypeCompatibility(var.DataType, spec.Value.DataType)) {
						throw NewExecutionException(spec, "Expected {0} data type, but found {1}.", var.DataType.ToString(), spec.Value.DataType.ToString());
					}

					if (spec.Variable.EnumItemType != null) {
						// Special values bypass the enumerated type check, so such a variable can
						// be assigned a special value.
						if (!IsSpecialValue(value)) {
							ME.EnumeratedType enut = (value as ME.EnumeratedItem).Owner;
							if (enut != spec.Variable.EnumItemType) {
								throw NewExecutionException(spec, "Expected {0} enumerated type, but found {1}.", spec.Variable.EnumItemType.FullyQualifiedName, enut.FullyQualifiedName);
							}
						}
					} else if (spec.Variable.ObjectType != null) {
						if (!IsSpecialValue(value)) {
							ME.Class otyp = (value as ME.Object).Type;
							// Classes are compared with !=, so the value's class must be the very
							// class object recorded at declaration.
							if (otyp != spec.Variable.ObjectType) {
								throw NewExecutionException(spec, "Expected {0} class, but found {1}.", spec.Variable.ObjectType.FullyQualifiedName, otyp.FullyQualifiedName);
							}
						}
					}
				}

				// PrepareToAssign converts from the expression's type to the variable's type
				// before storing; the result dictionary below records the evaluated value, not the
				// prepared one.
				spec.Variable.Value = PrepareToAssign(value, spec.Value.DataType, spec.Variable.DataType, spec);

				vars.Add(spec.Variable.Name, value);
			}

			return vars;
		}

		// Handling

		private object ExecuteStatement_MergeModel (E.MergeModelStatement sta)
		{
			// The source is resolved with the flag set and the destination without it.
			ME.TypeModel sourceModel = ResolveTypeModelName(sta.SourceModelName, sta, true);
			ME.TypeModel destModel = ResolveTypeModelName(sta.DestinationModelName, sta, false);
			// The package that limits the merge stays null when the statement names none, and is
			// passed to the engine as null.
			ME.Package selectedPkg = null;
			if (sta.SelectedPackageName != null) {
				selectedPkg = ResolvePackageName(sta.SelectedPackageName, sta, false);
			}

			ME.MergeResults results;
			try {
				results = ME.ModelManager.Merge(sourceModel, destModel, selectedPkg);
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The merge operation failed: {0}", ex.Message);
			}

			// The destination becomes the current type model before the engine's messages are
			// written.
			m_scrses.ExecutionContext.TypeModel = destModel;

			// Each engine info message goes to the session output in order; the statement's value
			// is the merge's success flag rather than the results object.
			foreach (ME.InfoMessage msg in results.InfoMessages) {
				m_scrses.RaiseOutputWrite(msg.Text);
			}
			m_scrses.RaiseModelChanged(m_scrses.ExecutionContext.Model);
			return results.Success;
		}

		private object ExecuteStatement_ValidateModel (E.ValidateModelStatement sta)
		{
			ME.TypeModel model = ResolveTypeModelName(sta.ModelName, sta, true);
			
			ME.ValidationResults results;
			try {
				results = model.Validate();
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The validation operation failed: {0}", ex.Message);
			}
			
			// Validation selects the checked model, writes every message and yields only the
			// success flag.
			m_scrses.ExecutionContext.Model = model;

			foreach (ME.InfoMessage msg in results.InfoMessages) {
				m_scrses.RaiseOutputWrite(msg.Text);
			}
			return results.Success;
		}

		private object ExecuteStatement_CompareModel (E.CompareModelStatement sta)
		{
			switch (sta) {
                case E.CompareModelLexicalStatement s:
                    return ExecuteStatement_CompareModelLexical(s);
                case E.CompareModelSemanticStatement s:
                    return ExecuteStatement_CompareModelSemantic(s);
				default:
					throw new ArgumentOutOfRangeException("sta");
			}
		}

		private object ExecuteStatement_CompareModelLexical (E.CompareModelLexicalStatement sta)
		{
			ME.Model model = ResolveModelName(sta.ModelName1, sta, true);
			ME.Model model2 = ResolveModelName(sta.ModelName2, sta, false);

			// Models of different kinds are rejected before any comparison is attempted.
			if (model.Kind != model2.Kind) {
				throw NewExecutionException(sta, "The models to be compared must be of the same kind.");
			}

			ME.LexicalCompareResults results;
			try {
				// The switch is inside the try, so its default ArgumentOutOfRangeException is
				// caught and reported as a failed lexical comparison.
				switch (model) {
                    case ME.TypeModel tm:
                        results = ME.ModelManager.CompareLexical(tm, model2 as ME.TypeModel);
                        break;
                    case ME.InstanceModel im:
                        results = ME.ModelManager.CompareLexical(im, model2 as ME.InstanceModel);
                        break;
					default:
						throw new ArgumentOutOfRangeException("Kind");
				}
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The lexical comparison operation failed: {0}", ex.Message);
			}
			
			m_scrses.ExecutionContext.Model = model;

			foreach (ME.LexicalCompareMessage msg in results.CompareMessages) {
				m_scrses.RaiseOutputWrite(msg.Text);
			}
			// The value is whether the models are identical; the differences reach the user only
			// through the output.
			return results.AreIdentical;
		}

		private object ExecuteStatement_CompareModelSemantic (E.CompareModelSemanticStatement sta)
		{
			ME.Model model = ResolveModelName(sta.ModelName1, sta, true);
			ME.Model model2 = ResolveModelName(sta.ModelName2, sta, false);

			if (model.Kind != model2.Kind) {
				throw NewExecutionException(sta, "The models to be compared must be of the same kind.");
			}

			ME.SemanticCompareResults results;
			try {
				// As in the lexical comparison, a failure in the type switch is reported as a
				// failed semantic comparison.
				switch (model) {
                    case ME.TypeModel tm:
                        results = ME.ModelManager.CompareSemantic(tm, model2 as ME.TypeModel);
                        break;
                    case ME.InstanceModel im:
                        results = ME.ModelManager.CompareSemantic(im, model2 as ME.InstanceModel);
                        break;
					default:
						throw new ArgumentOutOfRangeException("Kind");
				}
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The semantic comparison operation failed: {0}", ex.Message);
			}
			
			m_scrses.ExecutionContext.Model = model;

			foreach (ME.SemanticCompareDifference msg in results.CompareDifferences) {
				// Each difference names both related model parts, e.g. parts A and B with text T
				// give the line "A / B: T".
				m_scrses.RaiseOutputWrite(string.Format("{0} / {1}: {2}", msg.RelatedModelPart1, msg.RelatedModelPart2, msg.Text));
			}
			return results.AreIdentical;
		}

		private object ExecuteStatement_CloneModel (E.CloneModelStatement sta)
		{
			ME.TypeModel model = ResolveTypeModelName(sta.ModelName, sta, true);
			ME.Model newModel;
			try {
				// The statement's KeepGuid flag is passed straight to the engine.
				newModel = ME.ModelManager.CloneModel(model, sta.KeepGuid);
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The clone operation failed: {0}", ex.Message);
			}
			// The clone is attached to the session and selected, and it is the statement's value.
			m_scrses.AttachModel(newModel);
			m_scrses.ExecutionContext.Model = newModel;
			return newModel;
		}

		private object ExecuteStatement_Write (E.WriteStatement sta)
		{
			// Each value is kept with its expression's data type, because FormatForWrite takes the
			// type along with the value.
			var values = new List<(object, DataTypeInfo)>();
			var seq = new E.Sequence(DataTypeInfo.Unknown);
			foreach (E.Expression expr in sta.Contents) {
				object value = EvaluateExpression(expr);
				values.Add((value, expr.DataType));
				seq.Add(value);
			}

			// Formatted pieces are joined by single spaces, e.g. three contents give three pieces
			// separated by two spaces, and the whole line goes out as one output event.
			string str = string.Join(" ", values.Select(tu => FormatForWrite(tu.Item2, tu.Item1)));
			m_scrses.RaiseOutputWrite(str);

			// The statement's value is the sequence of raw evaluated values in order, not the
			// formatted text.
			return seq;
		}

		private object ExecuteStatement_SealOrUnseal (E.SealOrUnsealStatement sta)
		{
			// Dispatches to the seal or unseal handler; any other subtype throws
			// ArgumentOutOfRangeException.
			switch (sta) {
                case E.SealStatement s:
                    return ExecuteStatement_Seal(s);
                case E.UnsealStatement s:
                    return ExecuteStatement_Unseal(s);
				default:
					throw new ArgumentOutOfRangeException("sta");
			}
		}

		private object ExecuteStatement_Seal (E.SealStatement sta)
		{
			ME.Model model = ResolveModelName(sta.ModelName, sta, true);

			try {
				ME.ModelManager.Seal(model);
			} catch (Exception ex) {
				throw NewExecutionException(sta, "The model could not be sealed: {0}", ex.Message);
			}

			// After a successful seal the model is selected and a change event is raised for it,
			// then it is returned as the statement's value.
			m_scrses.ExecutionContext.Model = model;
			m_scrses.RaiseModelChanged(model);

			return model;
		}
	}
}
