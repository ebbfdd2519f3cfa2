namespace Autodesk.UIModel
{
    /// <summary>
    /// An item whose content is a text value.
    /// </summary>
    public class UIMEditor : UIMItem
    {
        public string? Value { get; set; }
    }
}
