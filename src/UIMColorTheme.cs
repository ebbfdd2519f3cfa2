namespace Autodesk.UIModel
{
    /// <summary>
    /// The color theme a control renders with.
    /// </summary>
    public class UIMColorTheme
    {
    }
}
