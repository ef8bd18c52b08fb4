/*
 * Holds the three-state abstract marker for a class, starting null until set.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class ClassMarkerList : Node
    {
        internal ClassMarkerList(StreamRange ran) : base(ran)
        {
            IsAbstract = null;
        }
        public override string ToString() { return $"{base.ToString()}: {Utils.FlagToText(IsAbstract, "A")}"; }

        internal bool? IsAbstract { get; set; }
    }
}
