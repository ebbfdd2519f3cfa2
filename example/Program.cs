/*
 * Runs one command panel through the host's side and prints what happens. Settings files go to a
 * folder of their own, and a printing helper is installed before the panel is built so that the
 * panel's usage records reach the console. A selector change and two toggled menu options then
 * produce notifications and records. The options are saved, loaded into a second, freshly built
 * model and printed, followed by the settings file itself.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.UIModel;
using Autodesk.UIModel.Util;

namespace UIModel.Example
{
    /// <summary>
    /// Does the host's part for one command's panel: prints its notifications and usage records,
    /// saves its options and loads them into a second panel.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The first argument names the folder; otherwise a new GUID-named temp folder is used,
            // so separate runs never share settings files.
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "uimodel-example-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Both paths are set before any settings call; if left unset, AdUIConfig's getters
            // fall back to a per-user folder.
            AdUIConfig.CommandSettingsFile = Path.Combine(folder, "CommandSettings.xml");
            AdUIConfig.PresetSettingsFile = Path.Combine(folder, "Presets.xml");
            // This must come before new CmdPanel, because CmdPanel's constructor calls
            // HookPanelEvents on this value; a panel created earlier would print no usage records.
            CmdPanelUtility.x = new PrintingPanelHelper();

            UIMCmdPanel model = CreatePanelModel();
            // Usage is recorded only once the dialog counts as up, so without this flag the
            // records made in the loop below would be dropped.
            CmdPanel panel = new CmdPanel(model) { IsDialogFullyInitialized = true };

            ((UIMSelector)model.Items[0]).SelectedIndex = 2;
            // Setting SelectedIndex to 2 above notifies at once, since the selector is in
            // Immediate mode, and PrintingCommand prints "Both". Each option's check state is then
            // flipped: false becomes true and true becomes false, while null would also become
            // true. SHOW_PREVIEW therefore ends checked and ENTER_COMMITS_COMMAND unchecked.
            foreach (UIMContextMenuItem option in model.DropdownMenuGroup!.Items)
            {
                option.IsChecked = option.IsChecked != true;
                // A checkable item records AContextMenuChecked or AContextMenuUnchecked according
                // to its new state.
                ADPUtil.PP_RecordContextMenu(panel, option);
            }

            // As in the tests, the settings are loaded before anything is saved.
            CmdSettingsCoordinator.x.LoadCmdSettings();
            // SHOW_PREVIEW is saved under the panel's DialogName "Extrude", and
            // ENTER_COMMITS_COMMAND, being shared, under the shared options.
            CmdSettingsCoordinator.x.SaveAllCommandSettings(model);

            // The fresh model starts with SHOW_PREVIEW false and ENTER_COMMITS_COMMAND true, so
            // the printed values show the loaded state, true and false, overriding those defaults.
            UIMCmdPanel reloaded = CreatePanelModel();
            CmdSettingsCoordinator.x.LoadCheckStateFromXml(reloaded);
            foreach (UIMContextMenuItem option in reloaded.DropdownMenuGroup!.Items)
            {
                Console.WriteLine("Loaded {0}: checked {1}", option.Id, option.IsChecked);
            }

            Console.WriteLine(File.ReadAllText(AdUIConfig.CommandSettingsFile));
        }

        /// <summary>
        /// Every call builds the same ids, which is what lets saved options match the second model.
        /// </summary>
        private static UIMCmdPanel CreatePanelModel()
        {
            UIMCmdPanel model = new UIMCmdPanel { Id = "ExtrudePanel", DialogName = "Extrude", Command = new PrintingCommand() };

            UIMSelector direction = new UIMSelector { Id = "Direction" };
            foreach (string choice in new[] { "Up", "Down", "Both" })
            {
                direction.Items.Add(new UIMItem { Id = choice, Text = choice });
            }
            // Adding the selector to Items sets its Parent to the model; CommitDelayedSelection
            // walks Parent links to find the UIMCmdPanel, and an unparented selector would notify
            // nobody.
            model.Items.Add(direction);

            model.DropdownMenuGroup = new UIMContextMenuGroup();
            model.DropdownMenuGroup.Items.Add(new UIMContextMenuItem { Id = "SHOW_PREVIEW", IsCheckable = true, IsChecked = false });
            // This option is shared, and its IsChecked starts true, unlike SHOW_PREVIEW's false.
            model.DropdownMenuGroup.Items.Add(new UIMContextMenuItem { Id = "ENTER_COMMITS_COMMAND", IsCheckable = true, IsChecked = true, IsShared = true });
            return model;
        }
    }

    /// <summary>
    /// The host's command: prints each notification and accepts it.
    /// </summary>
    class PrintingCommand : UIMCmdTarget
    {
        public bool fire_NotifyEvent(EUIMNotifyCode code, UIMItem item, UIMItem cmdItem = null, UIMNotifyEventOutputBase output = null)
        {
            UIMSelector? selector = item as UIMSelector;
            // Only a selector gets the ": text" suffix, taken from its SelectedItem, which is null
            // when the index is out of range.
            Console.WriteLine("Notification {0} from {1}{2}", code, item.Id, selector != null ? ": " + selector.SelectedItem?.Text : "");
            return true;
        }
    }

    /// <summary>
    /// The host's helper: prints each usage record of the panels it hooks.
    /// </summary>
    class PrintingPanelHelper : ICmdPanelHelper
    {
        public void HookPanelEvents(CmdPanel panel)
        {
            // The handler is attached once per panel and prints each attribute as key=value,
            // separated by commas.
            panel.NotifyADPEvent += (sender, record) =>
                Console.WriteLine("Usage record {0}: {1}", record.FacetName, string.Join(", ", record.Attributes.Select(a => a.Key + "=" + a.Value)));
        }
    }
}
