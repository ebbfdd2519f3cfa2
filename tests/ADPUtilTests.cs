/*
 * Checks that ADPUtil's usage records reach the helper hooked to a panel, with the right item,
 * facet and attributes. The tests also cover the gate on IsDialogFullyInitialized, an empty
 * attribute value and the four states a context menu item can record.
 */
using System.Collections.Generic;
using Autodesk.UIModel;
using Autodesk.UIModel.Util;
using Xunit;

namespace UIModel.Tests
{
    public class ADPUtilTests
    {
        private readonly RecordingPanelHelper _Helper = new RecordingPanelHelper();
        private readonly CmdPanel _Panel;

        public ADPUtilTests()
        {
            // The helper must be installed before the panel is created, because CmdPanel's
            // constructor hooks it then. xUnit builds a new instance for each test, so Records
            // starts empty every time.
            CmdPanelUtility.x = _Helper;
            _Panel = new CmdPanel(new UIMCmdPanel { DialogName = "Extrude" }) { IsDialogFullyInitialized = true };
        }

        [Fact]
        public void RecordReachesHostWithCommandName()
        {
            UIMExpander expander = new UIMExpander { Id = "Advanced", IsExpanded = true };

            ADPUtil.PP_RecordExpander(_Panel, expander);

            UIMADPNotifyEventArgs record = Assert.Single(_Helper.Records);
            Assert.Same(expander, record.Item);
            Assert.Equal(ADPConstants.PropertyPanel_Facet_Name, record.FacetName);
            // The expander's own attributes come first, followed by ACommandName taken from the
            // panel's DialogName "Extrude".
            Assert.Equal(new Dictionary<string, string>
            {
                { "AExpanderNameClicked", "Advanced" },
                { "AIsExpanded", "True" },
                { "ACommandName", "Extrude" },
            }, record.Attributes);
        }

        [Fact]
        public void NothingIsRecordedBeforeTheDialogIsUp()
        {
            // Clearing the flag after construction is enough to suppress the record.
            _Panel.IsDialogFullyInitialized = false;

            ADPUtil.PP_Preset_RecordDeleted(_Panel);

            Assert.Empty(_Helper.Records);
        }

        [Fact]
        public void EmptyAttributeValueRecordsNothing()
        {
            // An empty value produces no record at all, rather than one with an empty attribute.
            ADPUtil.PP_Preset_RecordSorted(_Panel, "");

            Assert.Empty(_Helper.Records);
        }

        /// <summary>
        /// A non-checkable item records Clicked whatever its IsChecked. A checkable item records
        /// Clicked for null, Checked for true and Unchecked for false, and in every case the value
        /// is the item's Id.
        /// </summary>
        [Theory]
        [InlineData(false, true, "AContextMenuClicked")]
        [InlineData(true, null, "AContextMenuClicked")]
        [InlineData(true, true, "AContextMenuChecked")]
        [InlineData(true, false, "AContextMenuUnchecked")]
        public void ContextMenuItemRecordsItsState(bool isCheckable, bool? isChecked, string attribute)
        {
            UIMContextMenuItem item = new UIMContextMenuItem { Id = "SHOW_PREVIEW", IsCheckable = isCheckable, IsChecked = isChecked };

            ADPUtil.PP_RecordContextMenu(_Panel, item);

            UIMADPNotifyEventArgs record = Assert.Single(_Helper.Records);
            Assert.Equal(ADPConstants.ContextMenu_Facet_Name, record.FacetName);
            Assert.Equal("SHOW_PREVIEW", record.Attributes[attribute]);
        }
    }
}
