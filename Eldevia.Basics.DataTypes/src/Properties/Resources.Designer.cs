using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Eldevia.Basics.DataTypes.Properties {
    // Strongly-typed resource class for looking up resources
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources() {
            }

        // The cached resource manager for this class
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Eldevia.Basics.DataTypes.Properties.Resources",
                        typeof(Resources).Assembly);
                    }
                return resourceMan;
                }
            }

        // Overrides the current thread's culture for resource lookups
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
            }

        // The embedded binary resource
        internal static byte[] Basics {
            get => (byte[])ResourceManager.GetObject("Basics", resourceCulture);
            }

        // The build date and time
        internal static string BuildDateTime {
            get => ResourceManager.GetString("BuildDateTime", resourceCulture);
            }
        }
    }
