/*
 * One variable declaration: name, collection kinds wrapped around a base type, an optional enum or
 * class subtype and an optional initial value. DeclaredDataType builds the type from the inside
 * out; SubTypeName prefers the enum type, then the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class VarDeclSpec : VarSpec {
		internal VarDeclSpec (StreamRange ran, string strVarName, IEnumerable<CollectionKind> cks, ScriptingDataType datyBase,
			EnumTypeName etnSubType, ClassName cnSubType, Expression exInitialValue)
			: base(ran, strVarName) {
			this.CollectionKinds = cks;
			this.BaseDataType = datyBase;
			this.EnumItemType = etnSubType;
			this.ObjectType = cnSubType;
			this.InitialValue = exInitialValue;
		}
		public override string ToString() {
			// Without an initial value the type is shown; SubTypeName is read only when a
			// subtype is set.
			if (this.InitialValue == null) {
				return string.Format("{0}: {1} {2} {3}", base.ToString(), string.Join(" ", this.CollectionKinds), this.BaseDataType,
					(this.EnumItemType != null || this.ObjectType != null) ? this.SubTypeName : string.Empty);
			}
			return string.Format("{0} = {1}", base.ToString(), this.InitialValue);
		}
		internal IEnumerable<CollectionKind> CollectionKinds { get; }
		internal ScriptingDataType BaseDataType { get; }
		internal EnumTypeName EnumItemType { get; }
		internal ClassName ObjectType { get; }
		internal string SubTypeName {
			get {
				if (this.EnumItemType != null) {
					return this.EnumItemType.FullName;
				}
				else if (this.ObjectType != null) {
					return this.ObjectType.FullName;
				}
				else {
					// Throws when neither subtype is set, so callers check both first, as ToString
					// does.
					throw new InvalidOperationException("Invalid state: neither enum item type or object type have been provided.");
				}
			}
		}
		internal Expression InitialValue { get; }
		/// <summary>
		/// The type that the collection kinds and base type declare.
		/// </summary>
		internal DataTypeInfo DeclaredDataType {
			get {
				// The subtype names do not enter the built type.
				DataTypeInfo dti = new SimpleDataTypeInfo(this.BaseDataType);
				// Reversing makes the first listed kind outermost: kinds [Sequence, Dictionary] on
				// base B give Sequence of (Dictionary of B).
				foreach (CollectionKind coknd in Enumerable.Reverse(this.CollectionKinds)) {
					dti = new CollectionDataTypeInfo(coknd, dti);
				}
				return dti;
			}
		}
	}
}
