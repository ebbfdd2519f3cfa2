/*
 * Exercises the settings coordinator against files in a temp folder, with xUnit creating a new
 * instance and folder for each test. It checks that saved options load into a fresh panel, that
 * defaults apply when the file is missing or unreadable, and that shared options reach other
 * panels. It also checks that a panel without a DialogName saves nothing, that presets are stored
 * without PanelId and get it back on load, and that an old separate presets file is migrated.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Autodesk.UIModel;
using Autodesk.UIModel.Util;
using Xunit;

namespace UIModel.Tests
{
    public class CmdSettingsCoordinatorTests
    {
        private readonly string _Folder = TempFolder.Create();
        private readonly CmdSettingsCoordinator _Coordinator = CmdSettingsCoordinator.x;

        public CmdSettingsCoordinatorTests()
        {
            // Each test thus writes only to its own folder, since these paths are reset for every
            // instance.
            AdUIConfig.CommandSettingsFile = Path.Combine(_Folder, "CommandSettings.xml");
            AdUIConfig.PresetSettingsFile = Path.Combine(_Folder, "Presets.xml");
        }

        /// <summary>
        /// There are three checkable items: SHOW_PREVIEW is the panel's own, SNAP_TO_GRID is
        /// shared, and ENTER_COMMITS_COMMAND is shared with IsChecked left null.
        /// </summary>
        private static UIMCmdPanel NewPanel(string dialogName, bool? own, bool? shared)
        {
            UIMContextMenuGroup menu = new UIMContextMenuGroup();
            menu.Items.Add(new UIMContextMenuItem { Id = "SHOW_PREVIEW", IsCheckable = true, IsChecked = own });
            menu.Items.Add(new UIMContextMenuItem { Id = "SNAP_TO_GRID", IsCheckable = true, IsChecked = shared, IsShared = true });
            menu.Items.Add(new UIMContextMenuItem { Id = "ENTER_COMMITS_COMMAND", IsCheckable = true, IsShared = true });
            return new UIMCmdPanel { DialogName = dialogName, DropdownMenuGroup = menu };
        }

        /// <summary>
        /// The index follows the order the items were added in NewPanel: 0, 1 and 2.
        /// </summary>
        private static bool? CheckState(UIMCmdPanel panel, int index)
        {
            return ((UIMContextMenuItem)panel.DropdownMenuGroup!.Items[index]).IsChecked;
        }

        [Fact]
        public void SavedOptionsLoadIntoAFreshPanel()
        {
            _Coordinator.LoadCmdSettings();
            // GenerateXmlElement writes IsChecked == true, so the null ENTER_COMMITS_COMMAND is
            // saved as "False" and SNAP_TO_GRID's false as "False".
            Assert.True(_Coordinator.SaveAllCommandSettings(NewPanel("Extrude", true, false)));

            UIMCmdPanel fresh = NewPanel("Extrude", null, null);
            // The fresh panel's states are all null, so any true or false seen afterwards comes
            // from the file.
            Assert.True(_Coordinator.LoadCheckStateFromXml(fresh));

            Assert.True(CheckState(fresh, 0));
            Assert.False(CheckState(fresh, 1));
        }

        /// <summary>
        /// The null case writes no file; the other writes a truncated document that cannot be
        /// parsed.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("<CommandSettings><Commands>")]
        public void MissingOrUnreadableFileGivesEnterCommitsCommand(string? content)
        {
            if (content != null)
            {
                File.WriteAllText(AdUIConfig.CommandSettingsFile, content);
            }
            UIMCmdPanel panel = NewPanel("Extrude", null, null);

            // Loading still succeeds.
            Assert.True(_Coordinator.LoadCheckStateFromXml(panel));

            // ENTER_COMMITS_COMMAND comes out true as a default, even though nothing was saved for
            // it.
            Assert.True(CheckState(panel, 2));
            // A later save succeeds and leaves a well-formed file with a CommandSettings root,
            // replacing the broken one.
            Assert.True(_Coordinator.SaveAllCommandSettings(NewPanel("Extrude", true, true)));
            Assert.Equal("CommandSettings", _LoadFile().DocumentElement!.Name);
        }

        [Fact]
        public void SharedOptionReachesAnotherPanel()
        {
            _Coordinator.LoadCmdSettings();
            // The Extrude panel saves SNAP_TO_GRID as True under the shared options and
            // SHOW_PREVIEW as False under its own entry.
            _Coordinator.SaveAllCommandSettings(NewPanel("Extrude", false, true));
            // A panel without shared options leaves them as they are.
            UIMCmdPanel ownOnly = new UIMCmdPanel { DialogName = "Fillet", DropdownMenuGroup = new UIMContextMenuGroup() };
            ownOnly.DropdownMenuGroup.Items.Add(new UIMContextMenuItem { Id = "SHOW_PREVIEW", IsCheckable = true });
            // GenerateXmlElement(true) returns null here because no item is shared, so the shared
            // options saved by Extrude must survive this save.
            _Coordinator.SaveAllCommandSettings(ownOnly);

            UIMCmdPanel other = NewPanel("Revolve", null, null);
            _Coordinator.LoadCheckStateFromXml(other);

            // Revolve has no entry of its own, so SHOW_PREVIEW stays null, while the shared
            // SNAP_TO_GRID arrives as true.
            Assert.Null(CheckState(other, 0));
            Assert.True(CheckState(other, 1));
        }

        [Fact]
        public void PanelWithoutDialogNameSavesNothing()
        {
            _Coordinator.LoadCmdSettings();

            // An empty DialogName makes the save fail before any file is created.
            Assert.False(_Coordinator.SaveAllCommandSettings(NewPanel("", true, true)));
            Assert.False(File.Exists(AdUIConfig.CommandSettingsFile));
        }

        [Fact]
        public void PresetsAreSavedWithoutPanelIdAndLoadedWithIt()
        {
            _Coordinator.LoadCmdSettings();
            XmlDocument presets = new XmlDocument();
            presets.LoadXml("<Presets PanelId='Extrude'><Preset Name='Deep' /></Presets>");

            // The element passed in carries PanelId, but the stored copy under
            // Command[@PanelId='Extrude'] does not, and it sits just before that command's Options
            // element.
            Assert.True(_Coordinator.SavePresetsSettings("Extrude", presets.DocumentElement!));
            _Coordinator.SaveAllCommandSettings(NewPanel("Extrude", true, false));

            XmlElement saved = (XmlElement)_LoadFile().SelectSingleNode("/CommandSettings/Commands/Command[@PanelId='Extrude']/Presets")!;
            Assert.False(saved.HasAttribute(CmdSettingsCoordinator.XML_PANEL_ID));
            Assert.Equal("Deep", ((XmlElement)saved.FirstChild!).GetAttribute("Name"));
            Assert.Equal("Options", saved.NextSibling!.Name);

            XmlElement root = new XmlDocument().CreateElement("Root");
            // Loading appends one Presets child to root, with PanelId put back as "Extrude".
            Assert.True(_Coordinator.LoadPresetsSettings("Extrude", root));
            Assert.Equal("Extrude", ((XmlElement)root.FirstChild!).GetAttribute(CmdSettingsCoordinator.XML_PANEL_ID));
        }

        /// <summary>
        /// The parseable file holds a second Presets element without a PanelId, whose preset "Lost"
        /// must not be carried over. The truncated file cannot be parsed, so it stays where it is,
        /// no backup is made and no presets load, yet LoadCmdSettings still returns true.
        /// </summary>
        [Theory]
        [InlineData("<Root><Presets PanelId='Extrude'><Preset Name='Deep' /></Presets><Presets><Preset Name='Lost' /></Presets></Root>", true)]
        [InlineData("<Root><Presets PanelId='Extrude'>", false)]
        public void LoadingMigratesAnOldPresetsFileThatIsXml(string content, bool migrated)
        {
            File.WriteAllText(AdUIConfig.PresetSettingsFile, content);

            Assert.True(_Coordinator.LoadCmdSettings());

            // After migration the old file no longer exists under its name, and a backup with the
            // suffix below exists instead.
            Assert.Equal(!migrated, File.Exists(AdUIConfig.PresetSettingsFile));
            Assert.Equal(migrated, File.Exists(AdUIConfig.PresetSettingsFile + ".2019bak"));
            XmlElement root = new XmlDocument().CreateElement("Root");
            Assert.Equal(migrated, _Coordinator.LoadPresetsSettings("Extrude", root));
            if (migrated)
            {
                Assert.Equal("Extrude", ((XmlElement)root.FirstChild!).GetAttribute(CmdSettingsCoordinator.XML_PANEL_ID));
                XmlNodeList saved = _LoadFile().SelectNodes("//Preset/@Name")!;
                // Only "Deep" reaches the command settings file.
                Assert.Equal("Deep", Assert.Single(saved.Cast<XmlNode>()).Value);
            }
        }

        /// <summary>
        /// Reads the command settings file back from disk, so the assertions see what was actually
        /// written.
        /// </summary>
        private static XmlDocument _LoadFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(AdUIConfig.CommandSettingsFile);
            return doc;
        }
    }
}
