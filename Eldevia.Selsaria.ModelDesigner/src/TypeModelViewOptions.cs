/*
 * Holds the type model view's show mode and its ShowInherited flag. Both are loaded from
 * application settings on construction and persisted only through Save.
 */
using Eldevia.Selsaria.ModelDesigner.Properties;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Options deciding which model elements are shown and other settings.
    /// </summary>
    class TypeModelViewOptions
    {
        internal TypeModelViewOptions()
        {
            ShowMode = Settings.Default.TypeModelViewOptions_ShowMode;
            ShowInherited = Settings.Default.TypeModelViewOptions_ShowInherited;
        }

        internal TypeModelShowMode ShowMode { get; set; }
        internal bool ShowInherited { get; set; }

        internal void Save()
        {
            Settings.Default.TypeModelViewOptions_ShowMode = ShowMode;
            Settings.Default.TypeModelViewOptions_ShowInherited = ShowInherited;
            // Without this call the assigned values are not kept beyond the current run.
            Settings.Default.Save();
        }
    }
}
