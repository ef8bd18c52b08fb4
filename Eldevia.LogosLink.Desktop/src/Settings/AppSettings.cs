using Eldevia.Basics.Infrastructure;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using System;
using System.Collections.Generic;

namespace Eldevia.LogosLink.Desktop.Settings
{
	internal record AppSettings
	{

		#region Constructor

		/// <summary>
		/// Starts with no null members: a registration prompt, an empty recent list, and fresh
		/// layout, highlights and preferences.
		/// </summary>
		public AppSettings()
		{
			this.ShowRegisterDialog = true;
			this.WindowLayout = new();
			this.RecentPathList = Array.Empty<RecentPath>();
			this.Highlights = new();
			this.Settings = new();
		}

		#endregion

		#region Properties

		/// <summary>Defines whether the application shows the registration dialog when starting up</summary>
		public bool ShowRegisterDialog { get; set; }

		/// <summary>Defines the layout of a window that has been persisted between sessions</summary>
		public WindowLayout WindowLayout { get; set; }

		/// <summary>Defines a list of file paths to users' recently used datasets</summary>
		public IReadOnlyList<RecentPath> RecentPathList { get; set; }

		/// <summary>Defines the highlights used by the application</summary>
		public Highlights Highlights { get; set; }

		/// <summary>Defines the user preferences for the application</summary>
		public Settings Settings { get; set; }

		#endregion

		#region Methods - internal

		/// <summary>
		/// WindowLayout and Settings must not be null here, since both are dereferenced; the recent
		/// paths and highlights are left as they are.
		/// </summary>
		internal void SetDefaultIfNeeded()
		{
			this.WindowLayout.SetDefaultIfNeeded();
			this.Settings.SetDefaultIfNeeded();
		}

		#endregion
	}
}
