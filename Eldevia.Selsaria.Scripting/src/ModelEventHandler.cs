/*
 * Callback signature for model events, receiving the sender and ModelEventArgs.
 */
using Eldevia.Selsaria.Scripting.Ast;

namespace Eldevia.Selsaria.Scripting {
	public delegate void ModelEventHandler (object sender, ModelEventArgs e);
}
