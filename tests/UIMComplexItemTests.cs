/*
 * Checks two behaviours of list-view rows that hold a complex item: cloning a row is expected to
 * build new copies of nested children whose parents point into the copy, and row text set by
 * column index is expected to reach the editor nested in the group once the data item collection
 * is set up.
 */
using Autodesk.UIModel;
using Xunit;

namespace UIModel.Tests
{
    public class UIMComplexItemTests
    {
        [Fact]
        public void CloneCopiesTheChildrenIntoItsOwnItems()
        {
            UIMListViewItem template = new UIMListViewItem { Id = "Row" };
            UIMComplexItem group = new UIMComplexItem { Id = "Size" };
            template.Items.Add(group);
            group.Items.Add(new UIMEditor { Id = "Width" });

            // The clone is expected to be deep: neither the group nor its editor is shared, and
            // the template still holds exactly one child afterwards.
            UIMListViewItem row = (UIMListViewItem)template.Clone();
            UIMComplexItem clonedGroup = (UIMComplexItem)row.Items[0];
            UIMItem clonedCell = clonedGroup.Items[0];

            Assert.NotSame(group, clonedGroup);
            Assert.NotSame(group.Items[0], clonedCell);
            Assert.Same(row, clonedGroup.Parent);
            Assert.Same(clonedGroup, clonedCell.Parent);
            Assert.Single(template.Items);
        }

        [Fact]
        public void RowTextGoesToItsValueCells()
        {
            UIMListViewItem row = new UIMListViewItem();
            UIMComplexItem group = new UIMComplexItem();
            row.Items.Add(new UIMItem());
            row.Items.Add(group);
            group.Items.Add(new UIMEditor());
            // The test expects this to yield two data items, the plain item at index 0 and the
            // editor inside the group at index 1, so SetItemText(1, ...) lands in the editor's
            // Value rather than on the group.
            row.SetupDataItemCollection();

            row.SetItemText(0, "Hole 1");
            row.SetItemText(1, "5 mm");

            Assert.Equal(2, row.DataItems.Count);
            Assert.Equal("Hole 1", row.Items[0].Text);
            Assert.Equal("5 mm", ((UIMEditor)group.Items[0]).Value);
        }
    }
}
