using System;
using Eldevia.Selsaria.ModellingEngine;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Event diagnostics when reporting a model-related event.
	/// </summary>
	public class ModelEventArgs : EventArgs
	{
		internal ModelEventArgs(Model moTarget)
		{
			this.Target = moTarget;
		}
		
		/// <summary>
		/// The model that was the target of the event.
		/// </summary>
		public Model Target { get; }
	}
}
