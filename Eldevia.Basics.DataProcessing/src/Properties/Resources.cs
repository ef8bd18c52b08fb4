/*
 * Exposes the library's embedded resources through a ResourceManager that is built once and looks
 * up entries by name in this assembly. The Basics and BuildDateTime properties both read through
 * that manager and pass the Culture value. Culture stays null until it is set, so the manager
 * falls back to the current UI culture.
 */
using System.Resources;

namespace Eldevia.Basics.DataProcessing.Properties  {
  /// <summary>
  /// Resource manager for this library.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class Resources  {
    
    private static System.Resources.ResourceManager? resourceMan;
    
    private static System.Globalization.CultureInfo? resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager {
      get {
        // The manager is built on the first access and reused for every later lookup.
        if (object.ReferenceEquals(resourceMan, null)) {
          System.Resources.ResourceManager temp = new("Eldevia.Basics.DataProcessing.Properties.Resources", typeof(Eldevia.Basics.DataProcessing.Properties.Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo? Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    /// Gets the Basics resource.
    /// </summary>
    internal static byte[] Basics {
      get {
        object? obj = ResourceManager.GetObject("Basics", resourceCulture);
        // A missing resource gives null here, and casting null to byte[] lets it through, so
        // callers receive null rather than an exception.
        return ((byte[])(obj!));
      }
    }

    /// <summary>
    /// Gets the build date and time.
    /// </summary>
    internal static string? BuildDateTime {
      get {
        // GetString returns null when no string has that name, which is why the property is
        // nullable.
        return ResourceManager.GetString("BuildDateTime", resourceCulture);
      }
    }
  }
}
