/*
 * String-keyed value map tagged with a data type, comparable by its keys and values; a helper
 * builds a one-entry expression map from a token.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class Dictionary : Dictionary<string, object>, IEquatable<Dictionary> {
		internal Dictionary (DataTypeInfo datyi)
			: base() {
			this.DataType = datyi;
		}

		/// <summary>
		/// Makes a map with a single empty-string key holding an identifier literal built from the
		/// token's range and text.
		/// </summary>
		internal static Dictionary<string, Expression> CreateDictionary (Token tok) {
			Dictionary<string, Expression> dic = new Dictionary<string, Expression>();
			dic.Add(string.Empty, new IdentifierLiteral(tok.Range, tok.Text));
			return dic;
		}

		public override string ToString() {
			return string.Format("[{0}] (of {1})", string.Join(", ", this.Select(kvp => kvp.Key + ": " + kvp.Value.ToString())),
				this.DataType);
		}
		public bool Equals(Dictionary dicOther) {
			if (dicOther == null) {
				return false;
			}
			if (object.ReferenceEquals(this, dicOther)) {
				return true;
			}
			// Both key checks together prove equal key sets, so the value loop below cannot hit a
			// missing key; DataType is ignored.
			if (this.Keys.Any(strKey => !dicOther.Keys.Contains(strKey))) {
				return false;
			}
			if (dicOther.Keys.Any(strKey => !this.Keys.Contains(strKey))) {
				return false;
			}
			foreach (string strKey in this.Keys) {
				// Values are compared with object.Equals, meaning by value where the type supports it.
				if (!object.Equals(this[strKey], dicOther[strKey])) {
					return false;
				}
			}
			return true;
		}

		internal DataTypeInfo DataType { get; }
	} // class Dictionary
}
