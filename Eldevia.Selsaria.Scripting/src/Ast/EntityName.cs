/*
 * Base for named model entities, compared by full name ignoring case under the invariant culture.
 * Subclasses override FullName to add qualifiers, which equality, hashing and ToString all use.
 */
using System;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class EntityName : Node {
		internal EntityName (StreamRange ran, string strName)
			: base(ran) {
			this.Name = strName;
		}
		public override string ToString() {
			return this.FullName;
		}
		/// <summary>
		/// Hashing ignores case under the invariant culture, matching Equals.
		/// </summary>
		public override int GetHashCode() {
			return StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.FullName);
		}
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// A non-EntityName gives null from the as cast, which the typed Equals then rejects.
			EntityName e = (obj as EntityName);
			return this.Equals(e);
		}
		public bool Equals(EntityName entn) {
			if ((object)entn == null) {
				return false;
			}
			return this.FullName.Equals(entn.FullName, StringComparison.InvariantCultureIgnoreCase);
		}
		public static bool operator ==(EntityName entn1, EntityName entn2) {
			// Casting to object avoids recursing into this operator; the same reference, including
			// both null, is equal, and exactly one null is unequal.
			if ((object)entn1 == (object)entn2) {
				return true;
			}
			if ((object)entn1 == null || (object)entn2 == null) {
				return false;
			}
			return entn1.Equals(entn2);
		}
		public static bool operator !=(EntityName entn1, EntityName entn2) {
			return !(entn1 == entn2);
		}
		internal string Name { get; }
		internal virtual string FullName => this.Name;
	}
}
