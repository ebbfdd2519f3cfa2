namespace Autodesk.UIModel
{
    /// <summary>
    /// A bread crumb whose Items are its crumbs.
    /// </summary>
    public class UIMBreadCrumb : UIMComplexItem
    {
        public UIMItem? ActiveItem { get; set; }
    }
}
