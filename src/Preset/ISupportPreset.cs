namespace Autodesk.UIModel.Preset
{
    /// <summary>
    /// If a UIM Item is defined by user API manner, user needs to provide a (list of) PublishReferenceDefinition or PublishValueDefinition
    /// </summary>
    public interface ISupportPreset
    {
        /// <summary>
        /// Builds the definition describing what this item stores in a preset.
        /// </summary>
        PresetDefinition CreatePresetDefinition();

        /// <summary>
        /// item is in preset or is selected by user
        /// will be true when item is selected for model
        /// will be false when item is selected for preset
        /// </summary>
        bool InPreset { get; set; }
        /// <summary>
        /// Key this item's values are stored under; it must be unique within one depot.
        /// </summary>
        string PersistKey { get; set; }

    }
}
