namespace Autodesk.UIModel.Preset
{
    /// <summary>
    /// Describes what an item stores in a preset.
    /// </summary>
    public class PresetDefinition
    {
    }
}
