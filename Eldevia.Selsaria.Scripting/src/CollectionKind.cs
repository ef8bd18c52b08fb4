/*
 * Collection shapes a declared variable may wrap around its base type; zero means unknown.
 */
namespace Eldevia.Selsaria.Scripting {
	public enum CollectionKind {
		Unknown = 0,
		Sequence = 1,
		Dictionary = 2,
	} // enum CollectionKind
}
