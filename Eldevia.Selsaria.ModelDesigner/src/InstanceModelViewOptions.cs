/*
 * Holds the instance model view's show mode and its flag for hiding abstract elements. Both are
 * read from application settings on construction and written back only when Save is called.
 */
using Eldevia.Selsaria.ModelDesigner.Properties;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Options deciding which model elements are shown and other settings.
    /// </summary>
    class InstanceModelViewOptions
    {
        internal InstanceModelViewOptions()
        {
            ShowMode = Settings.Default.InstanceModelViewOptions_ShowMode;
            HideAbstract = Settings.Default.InstanceModelViewOptions_HideAbstract;
        }

        internal InstanceModelShowMode ShowMode { get; set; }
        internal bool HideAbstract { get; set; }

        internal void Save()
        {
            Settings.Default.InstanceModelViewOptions_ShowMode = ShowMode;
            Settings.Default.InstanceModelViewOptions_HideAbstract = HideAbstract;
            // Persists the user settings; without this call the assigned values last only for the
            // current run.
            Settings.Default.Save();
        }
    }
}
