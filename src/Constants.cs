namespace Autodesk.UIModel
{   
    /// <summary>
    /// Well-known ids and strings shared between the model and the host.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Used during property panel generation to add preset/customization buttons to the command panel.
        /// </summary>
        public const string UIMCommandControlGroupId = "UIMCommandControlGroupId";

        /// <summary>
        /// Defines the systemwide random preset ID which retrieve presets from the app, does not store any values. 
        /// Model is also hard-coded to respond accordingly if Preset Manager does exist within the model space.
        /// </summary>
        public const string UIMPresetId = "PRESET_SELECTOR";

        /// <summary>
        /// Constant suffix of a preset revised name
        /// </summary>
        public const string PresetRevisedNameSuffix = "(1)";

        /// <summary>
        /// The regular expression pattern of the suffix of a preset revised name
        /// </summary>
        public const string PresetRevisedNameSuffixPattern = "\\(\\d*\\)$";

        /// <summary>
        /// Id of the UIMPreset which creates this UI model, with suffix "_PRESET_SELECTOR"
        /// </summary>
        public const string LastUsedPresetId = "A9D066F2-1C7D-4E18-AEED-F7BC21143FA4";

        /// <summary>
        /// Id of the suffix "_NO_PRESET".
        /// Id of the UIMPreset is defined in UIMDefinition, with suffix "_PRESET_SELECTOR"
        /// </summary>
        public const string NoPresetPresetId = "750F72AD-C960-4A64-B60F-623F6301144E";

        /// <summary>
        /// Preset Id associated with "Sync" Preset.
        /// Matches the ULinkingChange command.
        /// </summary>
        public const string SyncPresetId = "9FDDC34C-8FD3-4E28-A338-680F363B3D82";

        /// <summary>
        /// Id of Color picker EyeDropper button.
        /// </summary>
        public const string EyeDropperButtonId = "EyeDropperButtonId";

        /// <summary>
        /// Event name between DocumentTab and SessionCC for persistent data
        /// </summary>
        public const string DocumentTab = "DocumentTab";
    }
}
