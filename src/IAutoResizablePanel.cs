/*
 * Three read-write flags a panel exposes about automatic resizing and oversize handling.
 */
namespace Autodesk.UIModel
{
    public interface IAutoResizablePanel
    {
        bool IsAutoResizing { get; set; }
        bool IsHandlingOversize { get; set; }
        bool AutoResizeAfterOversize { get; set; }
    }
}
