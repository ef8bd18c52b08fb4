 using Eldevia.Basics.DataTypes; using Eldevia.LogosLink.ContextEngine;
namespace Eldevia.LogosLink.Desktop {
	/// <summary>
	/// Encapsulates different possible strings forming the name of a (sub-)kind of context element.
	/// </summary>
	internal record ItemTypeName
	{
		/// <summary>
		/// Record equality compares these three fields, so two instances built from the same
		/// strings are equal.
		/// </summary>
		private readonly string m_strSingular;
		private readonly string m_strPlural;
		private readonly string m_strSubType;

		/// <summary>
		/// A new instance is built on every access, but being a record it still compares equal to
		/// any other empty name.
		/// </summary>
		internal static ItemTypeName Empty { get { return new ItemTypeName(string.Empty, string.Empty, string.Empty); } }

		/// <summary>
		/// Singular and plural come from the enum item's Text and TextPlural, so renaming the enum
		/// texts renames the kind everywhere.
		/// </summary>
		internal static ItemTypeName FromKindEnum<T>(BetterEnumItem<T> bei, string strSubType = "") where T : System.Enum
		{
			return new ItemTypeName(bei.Text, bei.TextPlural, strSubType);
		}

		/// <param name="strSingular">The unique (within a context) name of a context element(sub-)kind.</param>
		/// <param name="strPlural">The corresponding plural name.</param>
		/// <param name="strSubType">
		/// Optional only for the few ambiguous kinds: <see cref="BigIdea"/>/<see cref="Advantage"/>/<see cref="Disadvantage"/>,
		/// <see cref="Query"/>/<see cref="Metaquery"/>.
		/// </param>
		internal ItemTypeName(string strSingular, string strPlural, string strSubType = "")
		{
			m_strSingular = strSingular;
			m_strPlural = strPlural;
			m_strSubType = strSubType;
		}

		/// <summary>The unique (within a context) name of a context element (sub-)kind.</summary>
		internal string Singular { get { return m_strSingular; } }

		/// <summary>The plural of <see cref="Singular"/>.</summary>
		internal string Plural { get { return m_strPlural; } }

		/// <summary>The pattern <c><see cref="Singular"/> (<see cref="SubType"/>)</c>, or <see cref="Singular"/> if <see cref="SubType"/> is empty.</summary>
		internal string SingularFull { get { return (SubType.Length != 0) ? $"{Singular} ({SubType})" : Singular; } }

		/// <summary>The pluralisation of <see cref="SingularFull"/>.</summary>
		internal string PluralFull { get { return (SubType.Length != 0) ? $"{Plural} ({SubType})" : Plural; } }

		/// <summary>This is <see cref="Singular"/> without blanks.</summary>
		internal string AsIdentifier { get { return Singular.Replace(" ", ""); } }

		/// <summary>
		/// Empty means no subtype, and the "Full" forms then drop the parentheses. For example,
		/// Singular "Foo Bar" with SubType "X" gives SingularFull "Foo Bar (X)", while AsIdentifier
		/// gives "FooBar".
		/// </summary>
		internal string SubType { get { return m_strSubType; } }
	}
}
