namespace Autodesk.UIModel
{
    /// <summary>
    /// A selection in an editor's text.
    /// </summary>
    public class UIMEditorSelection
    {
    }
}
