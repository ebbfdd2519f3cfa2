/*
 * Builds list view rows from the column definition: each column's template item is cloned into a
 * new row and given a row-specific Id. The Id scheme depends on whether UI automation replay is
 * running a case recorded below a fixed build number. CreateItem, SetValues and CreateTestItem
 * fill rows from string arrays, one value per column.
 */
using System.Linq;
using System.Windows.Controls;

using Autodesk.UiaSupport;

namespace Autodesk.UIModel
{
    public class UIMListViewItemFactory
    {
        private static readonly long _simplify_itemId_build_number = 290042000L;
        public virtual UIMListViewItem CreateRow(UIMListView listView)
        {
            UIMListViewItem listViewItem = new UIMListViewItem();

            _InitializeRowItem(listView, ref listViewItem);
            return listViewItem;
        }

        protected void _InitializeRowItem(UIMListView listView, ref UIMListViewItem listViewItem)
        {
            // Requires a column definition; the row's deletability also comes from it.
            UIMListViewColumnDefinition colDef = listView.ColumnDefinition!;
            listViewItem.Deletable = colDef.RowsDeletableByDefault;

            // Column position of the current template item, used only by the older Id scheme.
            int nameIndex = 0;
            foreach (UIMItem item in colDef.Items)
            {
                UIMItem clonedItem = item.Clone() as UIMItem;
                // listView.Items.Count is the index the new row will take, because the row is
                // added only after creation; with three rows present, the new row gets index 3.
                ResetListViewItemsId(listView.Id!, clonedItem, listView.Items.Count, nameIndex);
                // Clones are shown even if the template item was hidden.
                clonedItem.Visibility = System.Windows.Visibility.Visible;
                listViewItem.Items.Add(clonedItem);
                ++nameIndex;
            }

            listViewItem.SetupDataItemCollection();
        }

        private void ResetListViewItemsId(string listViewId, UIMItem newItem, int nRowIndex, int oldNameIndex)
        {
            long replayVersion;
            // The older scheme applies only when replay is on, the build number parses, and it is
            // lower than the threshold; an unparsable number falls through to the current scheme.
            if (UIASupport.IsUIAReplayingEnabled && 
                long.TryParse(UIASupport.ReplayingCaseBuildNumber,out replayVersion) &&
                replayVersion < _simplify_itemId_build_number)
            {
                ResetPreR29ItemId(listViewId, newItem, oldNameIndex);
            }
            else
            {
                ResetItemId(listViewId, newItem, nRowIndex);
            }
        }

        private static void ResetPreR29ItemId(string listViewId, UIMItem newItem, int oldNameIndex)
        {
            // Produces listViewId_generatedId_columnIndex; nested items keep their Ids in this
            // scheme.
            newItem.Id = listViewId + "_" + UIMItemIDProvider.Provider.GenerateItemId(listViewId) + "_" + oldNameIndex.ToString();
        }

        private static void ResetItemId(string listViewId, UIMItem newItem, int nRowIndex)
        {
            // Derives the Id from the template's Id and the row index, then recurses so children
            // of complex items also get row-specific Ids.
            newItem.Id = UIMColumnDefintionUtil.GenerateListViewItemId(newItem.Id!, nRowIndex);
            if(newItem is UIMComplexItem complexItem)
            {
                foreach(UIMItem item in complexItem.Items)
                {
                    ResetItemId(listViewId, item, nRowIndex);
                }
            }
        }

        // Used by UI script
        public virtual UIMListViewItem? CreateItem(UIMListView parentItem, ref string[] values)
        {
            if (parentItem.ColumnDefinition == null || parentItem.ColumnDefinition.Items.Count == 0)
                return null; 

            UIMListViewItem listItem = CreateRow(parentItem);
            if (listItem == null)
                return null;

            // The row's own Id is built from the list Id, "_row_" and the list's next id,
            // separately from the cell Ids.
            listItem.Id = parentItem.Id + "_row_" + parentItem.NextId().ToString();

            return listItem;
        }

        public virtual void SetValues(UIMListViewItem item, ref string[] values)
        {
            // By default, each Row(UIMListViewItem) is a StackPanel, it can only be one dimension
            // For usage of multi-dimensions Row, please inherit from UIMListViewItemFactory and rewrite the function CreateRow to create the list view item, and then rewrite function SetValues to set the values accordingly
            for (int i = 0; i < values.Length; i++)
            {
                item.SetItemText(i, values[i]);
            }
        }
        
        // Used by test/unit test only
        public UIMListViewItem? CreateTestItem(UIMListView parentItem, ref string[] values)
        {
            // Order matters: the row is added to the list before values are written into its
            // cells.
            UIMListViewItem? listItem = CreateItem(parentItem, ref values);
            if (listItem != null)
            {
                parentItem.Items.Add(listItem);
                SetValues(listItem, ref values);
            }
            return listItem;
        }

        public virtual void CreateTestData(UIMListView parentItem)
        {
        }
        
        // For mapping Name in AE test specific. Can be overriden for app specific mapping
        public virtual string? GetMetaItemName(UIMListView listView, string key)
        {
            return key;
        }
    }
}
