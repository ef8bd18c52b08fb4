/*
 * Base for context and corpus view settings, holding bookmark and comment display flags that start
 * on.
 */
using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Desktop.Settings;

internal abstract record DatasetOptions
{
   public DatasetOptions()
   {
      ShowBookmarks = true;
      ShowComments = true;
   }

   public bool ShowBookmarks { get; set; }

   public bool ShowComments { get; set; }
}
