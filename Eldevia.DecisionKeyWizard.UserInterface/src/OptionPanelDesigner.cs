using System.Windows.Forms.Design;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    /// <summary>
    /// Design-time support for OptionPanel, whose height follows its text, so it is sized
    /// horizontally only.
    /// </summary>
    internal class OptionPanelDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules =>
            SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.Moveable | SelectionRules.Visible;
    }
}
