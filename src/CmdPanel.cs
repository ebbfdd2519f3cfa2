using System;
using Autodesk.UIModel.Util;

namespace Autodesk.UIModel
{
    /// <summary>
    /// The panel that shows one UIMCmdPanel; the host hooks its events when it is created.
    /// </summary>
    public class CmdPanel
    {
        public CmdPanel(UIMCmdPanel cmdPanelData)
        {
            CmdPanelData = cmdPanelData;
            CmdPanelUtility.x?.HookPanelEvents(this);
        }

        public UIMCmdPanel CmdPanelData { get; }

        /// <summary>
        /// False until the host says that the dialog is up; no usage is recorded before.
        /// </summary>
        public bool IsDialogFullyInitialized { get; set; }

        public event EventHandler<UIMADPNotifyEventArgs> NotifyADPEvent;

        public void fire_NotifyADPEvent(UIMADPNotifyEventArgs args)
        {
            NotifyADPEvent?.Invoke(this, args);
        }
    }
}
