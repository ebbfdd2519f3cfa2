using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.UIModel;
using Autodesk.UIModel.Util;
using Xunit;

// The library keeps static state (settings singleton, blockers, CmdPanelUtility.x, AdUIConfig).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIModel.Tests
{
    /// <summary>
    /// The host's command: records each notification and answers through OnNotify.
    /// </summary>
    class HostCommand : UIMCmdTarget
    {
        public List<(EUIMNotifyCode Code, UIMItem Item)> Received { get; } = new List<(EUIMNotifyCode, UIMItem)>();

        public Func<EUIMNotifyCode, UIMItem, bool> OnNotify { get; set; } = (code, item) => true;

        public bool fire_NotifyEvent(EUIMNotifyCode code, UIMItem item, UIMItem cmdItem = null, UIMNotifyEventOutputBase output = null)
        {
            Received.Add((code, item));
            return OnNotify(code, item);
        }
    }

    /// <summary>
    /// The host's helper: keeps every usage record of the panels it hooks.
    /// </summary>
    class RecordingPanelHelper : ICmdPanelHelper
    {
        public List<UIMADPNotifyEventArgs> Records { get; } = new List<UIMADPNotifyEventArgs>();

        public void HookPanelEvents(CmdPanel panel)
        {
            panel.NotifyADPEvent += (sender, args) => Records.Add(args);
        }
    }

    static class TempFolder
    {
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "uimodel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
