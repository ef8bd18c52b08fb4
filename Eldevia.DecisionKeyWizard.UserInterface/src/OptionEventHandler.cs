using Eldevia.DecisionKeyWizard.Engine;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    /// <summary>
    /// Handles the choice of an option in an OptionPanel. It carries the option only, no sender.
    /// </summary>
    internal delegate void OptionEventHandler(Option op);
}
