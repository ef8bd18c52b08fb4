/*
 * Callback signature for output events, receiving the sender and OutputEventArgs.
 */
using Eldevia.Selsaria.Scripting.Ast;

namespace Eldevia.Selsaria.Scripting {
	public delegate void OutputEventHandler (object sender, OutputEventArgs e);
}
