/*
 * Keeps one in-memory XML document of command settings: a CommandSettings root holding a
 * SharedOptions element and a Commands element whose Command children are keyed by a PanelId
 * attribute. Saving happens in two steps. Preset and dropdown XML is first cached in pending
 * fields, and then SaveAllCommandSettings replaces the same-named children of the panel's Command
 * with imported copies, clears the cache and writes the file. Loading copies a Command's Options
 * or Presets element into a caller's root node, and LoadCheckStateFromXml reloads the file and
 * pushes saved checked states into a panel's dropdown items. An old separate presets file is
 * folded in per panel when settings load, then backed up and deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows;
using System.Xml;

namespace Autodesk.UIModel.Util
{
    public class CmdSettingsCoordinator
    {
        /// <summary>
        /// Lazily created by the x getter and never replaced.
        /// </summary>
        private static CmdSettingsCoordinator _X;
        /// <summary>
        /// Presets element cached by SavePresetsSettings in its own detached document; consumed and
        /// cleared by the next SaveAllCommandSettings.
        /// </summary>
        private XmlElement _PendingPresetSettingNode;
        /// <summary>
        /// Options element built from a panel's dropdown menu by CacheDropdownMenuSettings, stamped
        /// with a Version attribute.
        /// </summary>
        private XmlElement _PendingDropdownSettingNode;
        /// <summary>
        /// When non-null, these nodes replace the whole content of SharedOptions on the next save.
        /// </summary>
        private XmlNodeList _PendingSharedSettingNodes;

        private const string XML_ROOT_NAME = "CommandSettings";
        private const string XML_2LEVEL_COMMANDS_NAME = "Commands";
        private const string XML_2LEVEL_SHARED_NAME = "SharedOptions";
        private const string XML_3LEVEL_COMMAND_NAME = "Command";
        /// <summary>
        /// Attribute on each Command element; lookups compare it case-insensitively.
        /// </summary>
        public const string XML_PANEL_ID = "PanelId";
        private const string XML_PRESETS = "Presets";
        public const string XML_OPTIONS = "Options";
        public const string XML_OPTIONS_VALUE = "Value";
        /// <summary>
        /// Name of the scratch element into which panel and shared options are gathered before
        /// their check states are applied.
        /// </summary>
        public const string XML_DROPDOWN_MENU_ROOT = "DROPDOWN_ROOT";
        public const string XML_VERSION = "Version";
        /// <summary>
        /// Appended to the presets file name to form the backup copy kept after migration.
        /// </summary>
        private const string MIGRATION_BAK_FILENAME_SUFFIX = ".2019bak";


        #region Private constructor
        /// <summary>
        /// Maintains a single instance internally.
        /// </summary>
        private CmdSettingsCoordinator() { }
        #endregion

        /// <summary>
        /// Returns the singleton instance of the CmdSettingsCoordinator.
        /// </summary>
        public static CmdSettingsCoordinator x
        {
            // Synchronized on a static accessor locks on the type, so two threads cannot each
            // create an instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { 
                if (_X == null)
                {                   
                    _X = new CmdSettingsCoordinator();
                }
                return _X;
            }
        }

        /// <summary>
        /// Replaces the in-memory document from the file, or with an empty one when the file is
        /// missing or unreadable. Returns false only if building that empty document throws.
        /// Then migrates the old presets file into it, when that file exists and is XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool LoadCmdSettings()
        {
            // _LoadXML reports a missing or unreadable file as false, and an empty document
            // replaces it. Only a failure while building that empty document makes the method
            // return false.
            try
            {
                if (!_LoadXML())
                {
                    _XmlDocument = _CreateEmptyXmlFile();
                }
            }
            catch
            {
                return false;
            }
            try
            {
                // Migration errors are ignored, so a usable document still yields true.
                if (File.Exists(AdUIConfig.PresetSettingsFile))
                {
                    XmlDocument presets = new XmlDocument();
                    presets.Load(AdUIConfig.PresetSettingsFile);
                    MigratePresetsSettings(presets);
                }
            }
            catch
            {
                // A presets file that is not XML stays where it is.
            }
            return true;
        }
        /// <summary>
        /// Load data from xml.
        /// </summary>
        private bool _LoadXML()
        {
            //nothing happens if file is not found
            try
            {               
                if (!File.Exists(AdUIConfig.CommandSettingsFile))
                {
                    return false;
                }
                // The field is replaced before Load; if parsing then fails, it holds an empty
                // document until LoadCmdSettings swaps in a fresh empty layout.
                _XmlDocument = new XmlDocument();
                _XmlDocument.Load(AdUIConfig.CommandSettingsFile);
                // A file without SharedOptions gets the default one. The DocumentElement check
                // matters because CreateSharedElement prepends to the document element.
                if (_GetRootElement(XML_2LEVEL_SHARED_NAME) == null && _XmlDocument.DocumentElement != null)
                {
                    CreateSharedElement(_XmlDocument);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create an empty XmlFile
        /// </summary>
        private XmlDocument _CreateEmptyXmlFile() 
        {
            XmlDocument doc = new XmlDocument();
            // The empty layout is a CommandSettings root with SharedOptions prepended first, then
            // Commands after it.
            XmlElement root = doc.CreateElement(XML_ROOT_NAME);           
            doc.AppendChild(root);
            CreateSharedElement(doc);
            XmlElement commands = doc.CreateElement(XML_2LEVEL_COMMANDS_NAME);
            root.AppendChild(commands);
            return doc;
        }

        private XmlDocument _XmlDocument { set; get; }

        #region Save Command Settings
        /// <summary>
        /// Save command settings into Xml file.
        /// </summary>
        public bool SaveAllCommandSettings(UIMCmdPanel panel)
        {
            // A null panel or missing dialog name returns false before anything is cached.
            if (panel == null || string.IsNullOrEmpty(panel.DialogName))
            {
                return false;
                
            }
            // The dropdown cache goes into the same write; if caching fails, saving still proceeds
            // with whatever is pending.
            CacheDropdownMenuSettings(panel);
            return SaveAllCommandSettings(panel.DialogName, true);
        }
        /// <summary>
        /// Save command settings into Xml file.
        /// </summary>
        private bool SaveAllCommandSettings(string panelId, bool persist)
        {
            if (string.IsNullOrEmpty(panelId))
            {
                return false;
            }

            if (_XmlDocument == null)
            {
                return false;
            }
            // Shared options are replaced wholesale, and only when a dropdown cache produced
            // shared nodes; otherwise the stored shared values are kept.
            XmlElement shared = _GetRootElement(XML_2LEVEL_SHARED_NAME);
            if (shared != null && _PendingSharedSettingNodes != null)
            {
                shared.RemoveAll();
                foreach (XmlElement xmlElement in _PendingSharedSettingNodes)
                {
                    if (_XmlDocument.ImportNode(xmlElement, true) is XmlElement importedElement)
                    {
                        shared.AppendChild(importedElement);
                    }
                }
            }
            // For an existing Command, each pending node removes the first child with the same
            // name (case-insensitive) and then appends an imported copy. For example, a pending
            // Options element replaces the old Options and ends up after Presets.
            XmlElement commandElement = _GetCommandElement(panelId);
            if (commandElement != null)
            {
                XmlNodeList childNodes = commandElement.ChildNodes;

                List<XmlElement> list = new List<XmlElement>();
                list.Add(_PendingPresetSettingNode);
                list.Add(_PendingDropdownSettingNode);
                foreach (var item in list)
                {
                    if (item != null)
                    {
                        string itemName = item.Name;


                        foreach (XmlNode xmlNode in childNodes)
                        {
                            if (xmlNode is XmlElement xmlElement)
                            {
                                if (string.Equals(itemName, xmlElement.Name, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Breaking right after the removal avoids enumerating a child
                                    // list that has just changed.
                                    commandElement.RemoveChild(xmlNode);
                                    break;
                                }
                            }

                        }
                        if (_XmlDocument.ImportNode(item, true) is XmlElement importedElement)
                        {
                            commandElement.AppendChild(importedElement);
                        }
                    }
                }
            }
            else
            {
                // When there is no Command yet, a new one carrying PanelId is appended under
                // Commands. If Commands itself is missing, the method returns false and the
                // pending fields are left set.
                XmlElement commandsElement = _GetRootElement(XML_2LEVEL_COMMANDS_NAME);
                if (commandsElement == null)
                {
                    return false;
                }
                
                XmlElement newCommandElement = _XmlDocument.CreateElement(XML_3LEVEL_COMMAND_NAME);
                newCommandElement.SetAttribute(XML_PANEL_ID, panelId);
                commandsElement.AppendChild(newCommandElement);
                List<XmlElement> list = new List<XmlElement>();
                list.Add(_PendingPresetSettingNode);
                list.Add(_PendingDropdownSettingNode);
                foreach (var item in list)
                {
                    if (item != null)
                    {
                        if (_XmlDocument.ImportNode(item, true) is XmlElement importedElement)
                        {
                            newCommandElement.AppendChild(importedElement);
                        }
                    }
                }
            }
            // The pending fields are cleared whether or not the file is written, so a cached node
            // is merged into the document at most once.
            _PendingPresetSettingNode = null;
            _PendingDropdownSettingNode = null;
            _PendingSharedSettingNodes = null;
            // Migration passes false so that the file is written once, after all panels are
            // merged.
            if (persist)
            {
                try
                {
                    _XmlDocument.Save(AdUIConfig.CommandSettingsFile);
                }
                catch
                {
                    // A failed write returns false, but the in-memory document has already been
                    // changed.
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Cache Dropdown menu settings in Panel which is to be stored later, in xml file.
        /// </summary>
        private bool CacheDropdownMenuSettings(UIMCmdPanel panel)
        {
            if (_XmlDocument == null || panel == null || panel.DropdownMenuGroup == null)
            {
                return false;
            }
            // The false call supplies the panel's own element, and the true call below supplies
            // the nodes kept as shared settings.
            _PendingDropdownSettingNode = panel.DropdownMenuGroup.GenerateXmlElement(false);
            if (_PendingDropdownSettingNode == null)
            {
                return false;
            }

            // Stamps the panel's OptionVersion on the cached Options element.
            _PendingDropdownSettingNode.SetAttribute(XML_VERSION, panel.OptionVersion.ToString());
            XmlElement sharedElement = panel.DropdownMenuGroup.GenerateXmlElement(true);
            if (sharedElement != null && sharedElement.ChildNodes != null)
            {
                _PendingSharedSettingNodes = sharedElement.ChildNodes;
            }
            return true;
        }

        #endregion

        #region Load Dropdown Menu Settings From Xml
        /// <summary>
        /// Generate menu group xml node from stored settings
        /// </summary>
        public bool LoadDropdownMenuSettings(string panelId, XmlElement rootNode)
        {
            // Returns true on every path, even when nothing is copied, so LoadCheckStateFromXml
            // always goes on to apply the shared settings.
            if (_XmlDocument == null|| panelId == null || rootNode == null)
            {
                return true;
            }
            XmlElement command = _GetCommandElement(panelId);  
            if (command == null )
            {
                return true;
            }
            foreach (object xmlNode in command.ChildNodes)
            {
                if (xmlNode is XmlElement xmlElement)
                {
                    // Only the first Options child is copied. It is imported into rootNode's
                    // document because nodes cannot be appended across documents.
                    if (XML_OPTIONS.Equals(xmlElement.Name, StringComparison.CurrentCultureIgnoreCase) && rootNode.OwnerDocument.ImportNode(xmlElement, true) is XmlElement importedElement)
                    {
                        rootNode.AppendChild(importedElement);
                        return true;
                    }
                }
            }
            return true;
        }

        private void LoadGlobalDropdownMenuSettings(XmlElement rootNode)
        {
            // Shared children are appended after the panel's Options element, so the recursive
            // walk applies them last and a shared value wins over a panel value with the same
            // name.
            XmlElement sharedElement = _GetRootElement(XML_2LEVEL_SHARED_NAME);
            if(sharedElement != null && sharedElement.ChildNodes != null)
            {
                foreach (XmlElement xmlNode in sharedElement.ChildNodes)
                {
                    if (rootNode.OwnerDocument.ImportNode(xmlNode, true) is XmlElement xmlElement)
                    {
                        rootNode.AppendChild(xmlElement);
                    }
                }
            }

        }
        /// <summary>
        /// Update panel's dropdown menu with saved checked states.
        /// </summary>
        public bool LoadCheckStateFromXml(UIMCmdPanel panel)
        {
            // panel must be non-null; it is read before any check.
            UIMContextMenuGroup menuGroup = panel.DropdownMenuGroup;
            if (menuGroup == null)
            {
                return false;
            }

            // Reloads from disk on every call, replacing the in-memory document and dropping
            // changes that were merged but not yet written.
            if (!LoadCmdSettings())
            {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement rootNode = doc.CreateElement(XML_DROPDOWN_MENU_ROOT);
            if (LoadDropdownMenuSettings(panel.DialogName, rootNode))
            {
                LoadGlobalDropdownMenuSettings(rootNode);
                _LoadCheckStateFromXml(rootNode, menuGroup);            
            }
            return true;
        }
        private void _LoadCheckStateFromXml(XmlElement xmlElement, UIMContextMenuGroup menuGroup)
        {
            // Each element in the tree with a Value attribute is matched by element name against
            // the Ids of the group's direct items, ignoring case. For example,
            // <ENTER_COMMITS_COMMAND Value="True"/> checks a checkable item with Id
            // "enter_commits_command", and any value other than "True" unchecks it.
            if (xmlElement.HasAttribute(XML_OPTIONS_VALUE))
            {
                if (menuGroup.Items.FirstOrDefault(x => string.Equals(xmlElement.Name, x.Id, StringComparison.CurrentCultureIgnoreCase)) is UIMContextMenuItem mi)
                {
                    
                    if (mi.IsCheckable)
                    {
                        string checkValue = xmlElement.GetAttribute(XML_OPTIONS_VALUE);
                        mi.IsChecked = string.Equals(checkValue, "True", StringComparison.CurrentCultureIgnoreCase);
                    }

                }
            }
            //Search recursively
            foreach (var node in xmlElement.ChildNodes)
            {
                if(node is XmlElement element)
                {
                    _LoadCheckStateFromXml(element, menuGroup);
                }
            }
        }

        #endregion

        #region Presets Settings

        /// <summary>
        /// Only caches the node; nothing enters the document until SaveAllCommandSettings runs, and
        /// the panel used then comes from that call, not from panelId.
        /// </summary>
        public bool SavePresetsSettings(string panelId, XmlElement rootNode)
        {
            if (_XmlDocument == null || panelId == null|| rootNode == null)
            {
                return false;
            }
            //root node may come from another document, so copy it
            var doc = new XmlDocument();
            // Importing into a fresh document detaches the copy, so later edits to the caller's
            // node cannot change what gets saved.
            XmlElement node = doc.ImportNode(rootNode, true) as XmlElement;
            if (node != null)
            {
                if(node.HasAttribute(XML_PANEL_ID))
                {
                    // The Command element already carries PanelId; LoadPresetsSettings puts the
                    // attribute back on the copy it returns.
                    node.RemoveAttribute(XML_PANEL_ID);
                }
                _PendingPresetSettingNode = node;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the first Presets child of the panel's Command into rootNode and tags it with
        /// panelId. Returns false when there is no Command or no Presets child.
        /// </summary>
        public bool LoadPresetsSettings(string panelId, XmlElement rootNode)
        {
            if (_XmlDocument == null||panelId == null|| rootNode == null)
            {
                return false;
            }
            XmlElement command = _GetCommandElement(panelId);
            if (command == null)
            {
                return false;
            }
            foreach (object xmlNode in command.ChildNodes)
            {
                if (xmlNode is XmlElement xmlElement)
                {
                    if (XML_PRESETS.Equals(xmlElement.Name, StringComparison.CurrentCultureIgnoreCase) && rootNode.OwnerDocument.ImportNode(xmlElement, true) is XmlElement importedElement)
                    {
                        importedElement.SetAttribute(XML_PANEL_ID, panelId);
                        rootNode.AppendChild(importedElement);
                        return true;
                    }                 
                }
            }
            return false;
        }

        /// <summary>
        /// Each child of the old presets root that has a non-empty PanelId replaces that panel's
        /// whole Command, including its Options, with a fresh Command holding only the presets. The
        /// document is then saved once, the old file is copied to its name plus the suffix, and the
        /// old file is deleted. Any failure is swallowed, and the method still returns true.
        /// </summary>
        internal bool MigratePresetsSettings(XmlDocument xmlDocument)
        {
            if (xmlDocument == null || !File.Exists(AdUIConfig.PresetSettingsFile))
            {
                return false;
            }
            try
            {
                foreach (var node in xmlDocument.DocumentElement.ChildNodes)
                {
                    if (!(node is XmlElement element) || !element.HasAttribute(XML_PANEL_ID) || element.GetAttribute(XML_PANEL_ID).Length == 0)
                    {
                        continue;
                    }
                    string panelId = element.GetAttribute(XML_PANEL_ID);
                    XmlElement commands = _GetRootElement(XML_2LEVEL_COMMANDS_NAME);
                    foreach (var command in commands.ChildNodes)
                    {
                        if (command is XmlElement commandElement && commandElement.HasAttribute(XML_PANEL_ID) && string.Equals(panelId, commandElement.GetAttribute(XML_PANEL_ID), StringComparison.CurrentCultureIgnoreCase))
                        {
                            commands.RemoveChild(commandElement);
                            break;
                        }
                    }
                    // Caches the element, then merges it without writing; the pending dropdown
                    // node, if any, is merged along with it.
                    SavePresetsSettings(panelId, element);
                    SaveAllCommandSettings(panelId, false);
                }
                if(_XmlDocument != null)
                {
                    _XmlDocument.Save(AdUIConfig.CommandSettingsFile);
                }
                string strFilename = Path.GetFileName(AdUIConfig.PresetSettingsFile) + MIGRATION_BAK_FILENAME_SUFFIX;
                string directory = Path.GetDirectoryName(AdUIConfig.PresetSettingsFile);
                // Overwrites an earlier backup before deleting the source, so a second migration
                // leaves only the newest backup.
                File.Copy(AdUIConfig.PresetSettingsFile, Path.Combine(directory, strFilename), true);
                File.Delete(AdUIConfig.PresetSettingsFile);
            }
            catch 
            {

            }     
            return true;
        }

        #endregion

        private XmlElement _GetRootElement(string elementName)
        {
            // Searches only the direct children of the root, by exact case-sensitive name, unlike
            // the case-insensitive PanelId matching. The caller must ensure _XmlDocument is set.
            if(_XmlDocument.DocumentElement == null) 
            { 
                return null; 
            }
            XmlNodeList commandsList = _XmlDocument.DocumentElement.ChildNodes;
            if (commandsList.Count == 0)
            {
                return null;
            }
            foreach (XmlElement item in commandsList)
            {
                if (item.Name == elementName)
                {
                    return item;
                }
            }
            return null;
        }
        private XmlElement _GetCommandElement(string panelId)
        {          
            XmlElement xmlElement = _GetRootElement(XML_2LEVEL_COMMANDS_NAME);
            if (xmlElement == null)
            {
                return null;
            }
            XmlElement commandElement = null;
            foreach (XmlElement item in xmlElement.ChildNodes)
            {
                // The first Command whose PanelId matches, ignoring case, wins, so any later
                // duplicates are never read.
                if (item.HasAttribute(XML_PANEL_ID) && panelId.Equals(item.GetAttribute(XML_PANEL_ID), StringComparison.CurrentCultureIgnoreCase))
                {
                    commandElement = item;
                    break;
                }
            }
            return commandElement;
        }

        private void CreateSharedElement(XmlDocument doc)
        {
            // The default shared options hold one ENTER_COMMITS_COMMAND element with Value "True",
            // since $"{true}" formats as "True". It is prepended so SharedOptions precedes
            // Commands.
            var shared = doc.CreateElement(XML_2LEVEL_SHARED_NAME);
            {
                var enterNode = doc.CreateElement("ENTER_COMMITS_COMMAND");
                shared.AppendChild(enterNode);
                enterNode.SetAttribute(XML_OPTIONS_VALUE, ($"{true}"));

            }
            doc.DocumentElement.PrependChild(shared);
        }
    }
}
