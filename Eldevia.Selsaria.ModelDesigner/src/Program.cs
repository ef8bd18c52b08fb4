using System;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
	static class Program
	{
		#region main entry point
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( string[] astrParameters )
		{
			// Must run before any window is created.
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault( false );

			string strOptionalFileToOpenAtStartup = null;

			// Only optional first parameter: a filename to open
			if ( astrParameters.Length > 0 )
			{
				strOptionalFileToOpenAtStartup = astrParameters[0];
			}

			Application.Run( new WndMain( strOptionalFileToOpenAtStartup ) );
		}
		#endregion
	}
}
