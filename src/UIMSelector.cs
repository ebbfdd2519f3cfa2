namespace Autodesk.UIModel
{
    /// <summary>
    /// An item whose Items are its choices. A change of selection is notified as SelectionChanged
    /// through the nearest UIMCmdPanel, at once or, in Delay mode, when it is committed.
    /// </summary>
    public class UIMSelector : UIMComplexItem
    {
        private int _SelectedIndex = -1;
        private bool _IsSelectionPending;

        public EChangeNotifyMode ChangeNotifyMode { get; set; } = EChangeNotifyMode.Immediate;

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            set { SelectedIndexSet(value); }
        }

        /// <summary>
        /// Null when SelectedIndex is out of range.
        /// </summary>
        public UIMItem? SelectedItem
        {
            get { return _SelectedIndex >= 0 && _SelectedIndex < Items.Count ? Items[_SelectedIndex] : null; }
        }

        /// <summary>
        /// Stores the index; Immediate mode notifies at once, even for an unchanged index, and
        /// Delay mode leaves the notification pending.
        /// </summary>
        public void SelectedIndexSet(int index)
        {
            _SelectedIndex = index;
            _IsSelectionPending = true;
            if (ChangeNotifyMode == EChangeNotifyMode.Immediate)
            {
                CommitDelayedSelection();
            }
        }

        /// <summary>
        /// Sends a pending notification once, then clears it.
        /// </summary>
        public void CommitDelayedSelection()
        {
            if (!_IsSelectionPending)
            {
                return;
            }
            _IsSelectionPending = false;

            UIMItem? owner = Parent;
            while (owner != null && !(owner is UIMCmdPanel))
            {
                owner = owner.Parent;
            }
            (owner as UIMCmdPanel)?.fire_NotifyEvent(EUIMNotifyCode.SelectionChanged, this);
        }
    }
}
