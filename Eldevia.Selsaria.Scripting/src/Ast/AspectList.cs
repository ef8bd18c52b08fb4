/*
 * Holds four three-state aspect flags on an AST node. Each flag starts null and is set afterward
 * through its setter. ToString renders each flag through Utils.FlagToText with a one-letter tag.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AspectList : Node
    {
        internal AspectList(StreamRange ran) : base(ran)
        {
            // Null is the starting state for every flag, which keeps an unset flag apart from an
            // explicit false.
            HasSubjective = null;
            HasConstant = null;
            HasTemporal = null;
            HasMultilingual = null;
        }

        public override string ToString() { return $"{base.ToString()}: {Utils.FlagToText(HasSubjective, "S")} {Utils.FlagToText(HasConstant, "K")} {Utils.FlagToText(HasTemporal, "T")} {Utils.FlagToText(HasMultilingual, "L")}"; }

        internal bool? HasSubjective { get; set; }
        internal bool? HasConstant { get; set; }
        internal bool? HasTemporal { get; set; }
        internal bool? HasMultilingual { get; set; }
    }
}
