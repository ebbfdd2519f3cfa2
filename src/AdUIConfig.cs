using System;
using System.IO;
using Autodesk.InventorBuilder;

namespace Autodesk.UIModel
{
    /// <summary>
    /// Where the settings files are. By default they lie in a per-user folder, which is created
    /// when its path is first given out.
    /// </summary>
    public static class AdUIConfig
    {
        private static string? _CommandSettingsFile;
        private static string? _PresetSettingsFile;

        public static string CommandSettingsFile
        {
            get { return _CommandSettingsFile ??= Path.Combine(_DefaultFolder(), "CommandSettings.xml"); }
            set { _CommandSettingsFile = value; }
        }

        public static string PresetSettingsFile
        {
            get { return _PresetSettingsFile ??= Path.Combine(_DefaultFolder(), "Presets.xml"); }
            set { _PresetSettingsFile = value; }
        }

        private static string _DefaultFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UIModel " + VersionInfo.ProductVersionYear);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
