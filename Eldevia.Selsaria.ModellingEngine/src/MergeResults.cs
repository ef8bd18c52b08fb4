/*
 * Information-message results produced by a merge, tied to a model through the base constructor.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    public class MergeResults : InfoMessagesResults
    {
		internal MergeResults(Model mo) : base(mo)
		{
		}
	}
}
