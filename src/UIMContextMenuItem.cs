namespace Autodesk.UIModel
{
    /// <summary>
    /// A menu item, optionally checkable.
    /// </summary>
    public class UIMContextMenuItem : UIMItem, ICheckableItem
    {
        public bool IsCheckable { get; set; }

        public bool? IsChecked { get; set; }

        /// <summary>
        /// An option kept once for all panels, under SharedOptions.
        /// </summary>
        public bool IsShared { get; set; }
    }
}
