/*
 * Tests when a selector reports selection changes to the command that owns it. The constructor
 * nests the selector inside an expander inside a command panel whose Command is a HostCommand. The
 * tests then count the SelectionChanged notifications received for the selector, so the
 * notification is expected to reach the command through the nested items.
 */
using System.Linq;
using Autodesk.UIModel;
using Xunit;

namespace UIModel.Tests
{
    public class UIMSelectorTests
    {
        private readonly HostCommand _Host = new HostCommand();
        private readonly UIMSelector _Selector = new UIMSelector { Id = "Direction" };

        public UIMSelectorTests()
        {
            UIMCmdPanel panel = new UIMCmdPanel { DialogName = "Extrude", Command = _Host };
            UIMExpander expander = new UIMExpander { Id = "Advanced" };
            panel.Items.Add(expander);
            expander.Items.Add(_Selector);
            foreach (string choice in new[] { "Up", "Down", "Both" })
            {
                _Selector.Items.Add(new UIMItem { Id = choice, Text = choice });
            }
        }

        private int SelectionNotifications()
        {
            // Counts only SelectionChanged codes sent for this selector, ignoring any other
            // notifications the host records.
            return _Host.Received.Count(r => r.Code == EUIMNotifyCode.SelectionChanged && r.Item == _Selector);
        }

        [Fact]
        public void ImmediateModeNotifiesAtOnceAndAgainForTheSameIndex()
        {
            _Selector.SelectedIndex = 1;

            Assert.Equal(1, SelectionNotifications());
            Assert.Equal("Down", _Selector.SelectedItem!.Text);

            // In the default immediate mode, setting the same index again still notifies, so the
            // count goes from 1 to 2.
            _Selector.SelectedIndexSet(1);
            Assert.Equal(2, SelectionNotifications());
        }

        [Fact]
        public void DelayModeNotifiesOnceWhenCommitted()
        {
            // In Delay mode the setter is expected not to notify. The first commit sends one
            // notification, and the second sends none because nothing is left pending.
            _Selector.ChangeNotifyMode = EChangeNotifyMode.Delay;
            _Selector.SelectedIndex = 2;
            Assert.Equal(0, SelectionNotifications());

            _Selector.CommitDelayedSelection();
            _Selector.CommitDelayedSelection();

            Assert.Equal(1, SelectionNotifications());
        }
    }
}
