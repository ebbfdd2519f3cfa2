/*
 * Checks how UIMCmdPanel.fire_NotifyEvent passes notifications to its Command and how the
 * recursion blockers refuse some nested notifications. The tests cover forwarding with the host's
 * answer passed back, refusal of a repeated item and code while that pair is still being handled,
 * items that allow recursion, and list views, which block each code.
 */
using Autodesk.UIModel;
using Xunit;

namespace UIModel.Tests
{
    public class NotificationTests
    {
        private readonly HostCommand _Host = new HostCommand();
        private readonly UIMCmdPanel _Panel = new UIMCmdPanel { DialogName = "Extrude" };

        public NotificationTests()
        {
            // Without a Command, fire_NotifyEvent returns false, so each test depends on this
            // assignment.
            _Panel.Command = _Host;
        }

        /// <summary>
        /// An item that accepts recursive notifications of any code.
        /// </summary>
        private class RecursiveItem : UIMItem
        {
            public override bool AllowRecursiveMessage(EUIMNotifyCode code)
            {
                return true;
            }
        }

        [Fact]
        public void NotificationReachesHostCommandAndItsAnswerComesBack()
        {
            UIMItem button = new UIMItem { Id = "Apply" };
            // The host answers false, so a false result here comes from the host's answer rather
            // than from a block, and the host still receives the call.
            _Host.OnNotify = (code, item) => false;

            Assert.False(_Panel.fire_NotifyEvent(EUIMNotifyCode.ButtonClicked, button));

            Assert.Equal((EUIMNotifyCode.ButtonClicked, button), Assert.Single(_Host.Received));
        }

        [Fact]
        public void SameNotificationIsRefusedWhileItIsHandled()
        {
            UIMItem button = new UIMItem { Id = "Apply" };
            bool? again = null, otherCode = null;
            _Host.OnNotify = (code, item) =>
            {
                // The guard lets the handler re-enter only once; without it, every nested
                // ButtonClicked that got through would recurse again.
                if (code == EUIMNotifyCode.ButtonClicked && again == null)
                {
                    again = _Panel.fire_NotifyEvent(EUIMNotifyCode.ButtonClicked, item);
                    otherCode = _Panel.fire_NotifyEvent(EUIMNotifyCode.EditChanged, item);
                }
                return true;
            };

            Assert.True(_Panel.fire_NotifyEvent(EUIMNotifyCode.ButtonClicked, button));
            // The nested ButtonClicked for the same item is refused, while EditChanged for that
            // item passes.
            Assert.False(again);
            Assert.True(otherCode);

            // Once the first call has returned, its blocker has been disposed by the using block,
            // so the same notification is accepted again.
            Assert.True(_Panel.fire_NotifyEvent(EUIMNotifyCode.ButtonClicked, button));
        }

        [Fact]
        public void ItemThatAllowsRecursionIsNeverRefused()
        {
            UIMItem item = new RecursiveItem { Id = "Distance" };
            bool? again = null;
            _Host.OnNotify = (code, sender) =>
            {
                if (again == null)
                {
                    // again is set to false before the nested call, so the handler entered by that
                    // call skips this branch; the nested call then returns the host's true,
                    // showing no refusal.
                    again = false;
                    again = _Panel.fire_NotifyEvent(EUIMNotifyCode.EditChanged, sender);
                }
                return true;
            };

            _Panel.fire_NotifyEvent(EUIMNotifyCode.EditChanged, item);

            Assert.True(again);
        }

        /// <summary>
        /// Inside a ButtonClicked, an EditChanged fired twice: only a list view blocks each code,
        /// so only there is the inner EditChanged refused.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void ListViewBlocksEachCode(bool isListView, bool expected)
        {
            // A UIMListView gets a UIMListViewRecursiveMessageBlocker instead of the plain
            // blocker.
            UIMItem item = isListView ? new UIMListView { Id = "Holes" } : new UIMItem { Id = "Holes" };
            bool? inner = null;
            _Host.OnNotify = (code, sender) =>
            {
                if (code == EUIMNotifyCode.ButtonClicked)
                {
                    _Panel.fire_NotifyEvent(EUIMNotifyCode.EditChanged, sender);
                }
                else if (inner == null)
                {
                    // This assignment stops the nested EditChanged from recursing further when it
                    // re-enters the handler; for a plain item, inner ends as the host's true.
                    inner = false;
                    inner = _Panel.fire_NotifyEvent(EUIMNotifyCode.EditChanged, sender);
                }
                return true;
            };

            _Panel.fire_NotifyEvent(EUIMNotifyCode.ButtonClicked, item);

            Assert.Equal(expected, inner);
        }
    }
}
