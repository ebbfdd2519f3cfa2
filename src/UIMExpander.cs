namespace Autodesk.UIModel
{
    /// <summary>
    /// A group of items that can be expanded or collapsed.
    /// </summary>
    public class UIMExpander : UIMComplexItem
    {
        public bool IsExpanded { get; set; }
    }
}
