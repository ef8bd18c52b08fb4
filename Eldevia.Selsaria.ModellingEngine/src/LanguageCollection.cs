/*
 * Collection of languages, with all behavior taken from ModelPartCollectionBase.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
	public class LanguageCollection : ModelPartCollectionBase<Language>
	{
	}
}
