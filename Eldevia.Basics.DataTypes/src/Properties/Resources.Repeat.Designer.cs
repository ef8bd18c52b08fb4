namespace Eldevia.Basics.DataTypes.Properties;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;


/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static ResourceManager? resourceMan;

    private static CultureInfo? resourceCulture;

    internal Resources()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager => resourceMan
        ??= new ResourceManager("Eldevia.Basics.DataTypes.Properties.Resources", typeof(Resources).Assembly);

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static CultureInfo? Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Byte[].
    /// </summary>
    internal static byte[] Basics =>
        (byte[])ResourceManager.GetObject("Basics", resourceCulture)!;

    /// <summary>
    ///   Looks up a localized string holding the build date and time.
    /// </summary>
    internal static string BuildDateTime =>
        ResourceManager.GetString("BuildDateTime", resourceCulture)!;
}
