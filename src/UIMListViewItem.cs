using System.Collections.Generic;

namespace Autodesk.UIModel
{
    /// <summary>
    /// One row of a list view; Items are its cells.
    /// </summary>
    public class UIMListViewItem : UIMComplexItem
    {
        public bool Deletable { get; set; }

        /// <summary>
        /// The row's value cells, filled by SetupDataItemCollection.
        /// </summary>
        public List<UIMItem> DataItems { get; private set; } = new List<UIMItem>();

        /// <summary>
        /// Fills DataItems anew with every descendant that is not itself a UIMComplexItem, in
        /// order.
        /// </summary>
        public void SetupDataItemCollection()
        {
            DataItems = new List<UIMItem>();
            ForEach(item =>
            {
                if (!(item is UIMComplexItem))
                {
                    DataItems.Add(item);
                }
            });
        }

        /// <summary>
        /// Writes a UIMEditor cell's Value, any other cell's Text.
        /// </summary>
        public void SetItemText(int index, string text)
        {
            UIMItem item = DataItems[index];
            if (item is UIMEditor editor)
            {
                editor.Value = text;
            }
            else
            {
                item.Text = text;
            }
        }
    }
}
