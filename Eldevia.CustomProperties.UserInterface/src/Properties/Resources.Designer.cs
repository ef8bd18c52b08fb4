namespace Eldevia.CustomProperties.UserInterface.Properties;


/// <summary>
/// Strongly typed access to the part's resources (Resources.resx).
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class Resources
{
	private static global::System.Resources.ResourceManager resourceMan;

	internal static global::System.Resources.ResourceManager ResourceManager {
		get {
			return resourceMan ??= new global::System.Resources.ResourceManager("Eldevia.CustomProperties.UserInterface.Properties.Resources", typeof(Resources).Assembly);
		}
	}

	internal static global::System.Globalization.CultureInfo Culture {
		get; set;
	}

	internal static global::System.Drawing.Bitmap Pick {
		get {
			return (global::System.Drawing.Bitmap) ResourceManager.GetObject("Pick", Culture);
		}
	}
}
