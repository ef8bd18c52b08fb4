namespace Eldevia.LogosLink.ContextEngine.Properties;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Eldevia.LogosLink.ContextEngine.Properties;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode()]
internal class Resources {

  private static global::System.Resources.ResourceManager resourceMan;

  private static global::System.Globalization.CultureInfo resourceCulture;

  internal Resources() {
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static global::System.Resources.ResourceManager ResourceManager {
    get {
      if (object.ReferenceEquals(resourceMan, null)) {
        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Eldevia.LogosLink.ContextEngine.Properties.Resources", typeof(Resources).Assembly);
        resourceMan = temp;
      }
      return resourceMan;
    }
  }

  /// <summary>
  ///   Overrides the current thread's CurrentUICulture property for all
  ///   resource lookups using this strongly typed resource class.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static global::System.Globalization.CultureInfo Culture {
    get {
      return resourceCulture;
    }
    set {
      resourceCulture = value;
    }
  }

  /// <summary>
  ///   Looks up a localized string similar to 2023-11-20T22:13:40.0390931Z.
  /// </summary>
	internal static string BuildDateTime => ResourceManager.GetString("BuildDateTime", resourceCulture);

  /// <summary>
  ///   Looks up a localized resource of type System.Byte[].
  /// </summary>
	internal static byte[] LogosLink => (byte[])ResourceManager.GetObject("LogosLink", resourceCulture);
}
