using System.Collections.Generic;

namespace Autodesk.UIModel
{
    /// <summary>
    /// The template of a list view's rows.
    /// </summary>
    public class UIMListViewColumnDefinition
    {
        public bool RowsDeletableByDefault { get; set; }

        /// <summary>
        /// The template cells of one row.
        /// </summary>
        public List<UIMItem> Items { get; } = new List<UIMItem>();
    }
}
