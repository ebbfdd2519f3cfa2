namespace Autodesk.UIModel.Preset
{
    /// <summary>
    /// What a preset migration works on.
    /// </summary>
    public class MigrateContext
    {
    }
}
