using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Eldevia.LogosLink.ArgumentationEngine.Properties
   {
   /// <summary>
   /// A strongly-typed resource class, for looking up localized strings, etc.
   /// </summary>
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
   [DebuggerNonUserCode]
   internal class Resources
      {
      #region PRIVATE FIELDS

      private static ResourceManager resourceMan;

      private static CultureInfo resourceCulture;

      #endregion PRIVATE FIELDS

      #region CONSTRUCTORS

      internal Resources()
         {
         }

      #endregion CONSTRUCTORS

      #region PROPERTIES

      /// <summary>
      /// Get the cached resource manager used by this class.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      internal static ResourceManager ResourceManager
         {
         get
            {
            if(resourceMan == null)
               {
               resourceMan = new ResourceManager(
                  "Eldevia.LogosLink.ArgumentationEngine.Properties.Resources",
                  typeof(Resources).Assembly);
               }
            return resourceMan;
            }
         }

      /// <summary>
      /// Get (and possibly set) the culture used for resource lookups.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      internal static CultureInfo Culture
         {
         get => resourceCulture;
         set => resourceCulture = value;
         }

      /// <summary>
      /// Get the build date and time.
      /// </summary>
      internal static string BuildDateTime =>

         ResourceManager.GetString("BuildDateTime", resourceCulture);

      /// <summary>
      /// Get the binary resource named LogosLink.
      /// </summary>
      internal static byte[] LogosLink =>

         (byte[])ResourceManager.GetObject("LogosLink", resourceCulture);

      #endregion PROPERTIES
      }
   }

//eof
