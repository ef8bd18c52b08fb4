namespace Eldevia.LanguageProfiler.Engine.Properties;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal partial class Resources {
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Eldevia.LanguageProfiler.Engine.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }

    internal static string BuildDateTime {
        get {
            return ResourceManager.GetString("BuildDateTime", resourceCulture);
        }
    }

    internal static string LanguageProfile_Catalan {
        get {
            return ResourceManager.GetString("LanguageProfile_Catalan", resourceCulture);
        }
    }

    internal static string LanguageProfile_English {
        get {
            return ResourceManager.GetString("LanguageProfile_English", resourceCulture);
        }
    }

    internal static string LanguageProfile_Galician {
        get {
            return ResourceManager.GetString("LanguageProfile_Galician", resourceCulture);
        }
    }

    internal static string LanguageProfile_Spanish {
        get {
            return ResourceManager.GetString("LanguageProfile_Spanish", resourceCulture);
        }
    }

    internal static byte[] LanguageProfiler {
        get {
            object obj = ResourceManager.GetObject("LanguageProfiler", resourceCulture);
            return ((byte[])(obj));
        }
    }
}
