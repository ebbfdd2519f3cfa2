namespace Autodesk.UIModel
{
    /// <summary>
    /// The root of one command's panel model. Notifications of its items pass to the host's
    /// Command under recursive message blockers.
    /// </summary>
    public class UIMCmdPanel : UIMComplexItem, UIMCmdTarget
    {
        /// <summary>
        /// The panel's PanelId in the settings file.
        /// </summary>
        public string DialogName { get; set; }

        public UIMContextMenuGroup? DropdownMenuGroup { get; set; }

        public int OptionVersion { get; set; }

        /// <summary>
        /// The host's command, handed in by the caller.
        /// </summary>
        public UIMCmdTarget? Command { get; set; }

        /// <summary>
        /// Returns false for a notification that is still being handled, or when there is no
        /// Command; else the Command's answer.
        /// </summary>
        public bool fire_NotifyEvent(EUIMNotifyCode code, UIMItem item, UIMItem cmdItem = null, UIMNotifyEventOutputBase output = null)
        {
            if (UIMRecursiveMessageBlocker.ShouldBlockNotification(new UIMRecursiveMessageBlockerInfo(item, this, code)))
            {
                return false;
            }
            using (item is UIMListView ? new UIMListViewRecursiveMessageBlocker(item, this, code) : new UIMRecursiveMessageBlocker(item, this, code))
            {
                return Command != null && Command.fire_NotifyEvent(code, item, cmdItem, output);
            }
        }
    }
}
