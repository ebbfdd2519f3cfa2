/*
 * Records usage events for a command panel. Each public method turns one UI action into
 * alternating key and value strings, picks a facet (property panel, preset, context menu or
 * highlight-new) and passes everything to _PP_ADP_Record. That method fires the panel's ADP
 * notification only once the dialog is fully initialized. The attribute builder turns the pairs
 * into a dictionary and adds the panel's dialog name under ACommandName. Exceptions from building
 * or firing are written to Trace and not rethrown, so a bad value drops the event instead of
 * disturbing the UI.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Autodesk.UIModel.Util
{
    public class ADPUtil
    {
        public static void PP_RecordBreadcrumbActivate(CmdPanel panel, UIMBreadCrumb breadCrumb)
        {
            // Skips a null crumb, a missing active item or empty text, because _BuildAttributes
            // would reject an empty value anyway.
            if ((breadCrumb != null) && (breadCrumb.ActiveItem != null) && (breadCrumb.ActiveItem.Text.Length > 0))
            {
                _PP_PropertyPanel_ADP_Record(panel, breadCrumb, "ABreadcrumbActivatedItem", breadCrumb.ActiveItem.Text);
            }
        }
        public static void PP_RecordExpander(CmdPanel panel, UIMExpander expander)
        {
            if (expander == null)
            {
                return;
            }
            _PP_PropertyPanel_ADP_Record(panel, expander, "AExpanderNameClicked", expander.Id, "AIsExpanded", expander.IsExpanded.ToString());
        }
        public static void PP_RecordContextMenu(CmdPanel panel, UIMContextMenuItem cm)
        {
            if (cm == null)
            {
                return;
            }
            // Non-checkable items and an unknown check state are recorded as a plain click.
            // Otherwise the new checked state picks "checked" or "unchecked".
            if (cm.IsCheckable == false || cm.IsChecked == null)
            {
                _PP_ContextMenu_ADP_Record(panel, "AContextMenuClicked", cm.Id);
            }
            else if (cm.IsChecked.Value == true)
            {
                _PP_ContextMenu_ADP_Record(panel, "AContextMenuChecked", cm.Id);
            }
            else
            {
                _PP_ContextMenu_ADP_Record(panel, "AContextMenuUnchecked", cm.Id);
            }
        }
        public static void PP_Preset_RecordDeleted(CmdPanel panel)
        {
            _PP_Preset_ADP_Record(panel, "APresetDeleted", true.ToString());
        }
        public static void PP_Preset_RecordRenamed(CmdPanel panel)
        {
            _PP_Preset_ADP_Record(panel, "APresetRenamed", true.ToString());
        }
        public static void PP_Preset_RecordSorted(CmdPanel panel, string sortType)
        {
            _PP_Preset_ADP_Record(panel, "APresetSortType", sortType); 
        }
        public static void PP_Preset_RecordDefaultSwitched(CmdPanel panel, string defaultPreset)
        {
            _PP_Preset_ADP_Record(panel, "ADefaultPresetSwitchedTo", defaultPreset);
        }
        public static void PP_Preset_RecordSelectedSwitched(CmdPanel panel, string selectedPreset)
        {
            _PP_Preset_ADP_Record(panel, "ASelectedPresetSwitchedTo", selectedPreset);
        }

        public static void PP_Preset_RecordCreated(CmdPanel panel, int count, bool useDefaultName)
        {
            _PP_Preset_ADP_Record(panel, "APresetCreatedCount", count.ToString(), "APresetUseDefaultName", useDefaultName.ToString());
        }

        public static void PP_Preset_ActivatedBuiltInPresets(CmdPanel panel, string name, bool dirty)
        {
            // A dirty preset is marked with a leading asterisk; for example, name "Default" with
            // dirty true records "*Default".
            _PP_Preset_ADP_Record(panel, "ActivatedBuiltInPresets", dirty ? ("*" + name) : name);
        }

        public static void PP_Preset_ShowBuiltInPresets(CmdPanel panel, bool state)
        {
            _PP_Preset_ADP_Record(panel, "ShowBuiltInPresets", state ? ADPConstants.Generic_Attribute_Value_On : ADPConstants.Generic_Attribute_Value_Off);
        }

        public static void PP_Preset_RecordFileReadOnly(CmdPanel panel, bool persistable)
        {
            // The value is inverted: persistable true records "false", and persistable false
            // records "true".
            _PP_Preset_ADP_Record(panel, "APresetFileChangedToReadOnly", persistable ? "false" : "true");
        }

        public static void PP_HighlightNew_ItemClicked(CmdPanel panel,string itemId)
        {
            _PP_HighlightNew_ADP_Record(panel, "AHighlightNewClickDots", itemId);
        }

        private static void _PP_Preset_ADP_Record(CmdPanel panel, params string[] attrSource)
        {
            _PP_ADP_Record(panel, null, ADPConstants.Preset_Facet_Name, _BuildAttributesAppendCmdName, attrSource);
        }
        private static void _PP_PropertyPanel_ADP_Record(CmdPanel panel, UIMItem item, params string[] attrSource)
        {
            _PP_ADP_Record(panel, item, ADPConstants.PropertyPanel_Facet_Name, _BuildAttributesAppendCmdName, attrSource);
        }
        private static void _PP_ContextMenu_ADP_Record(CmdPanel panel, params string[] attrSource)
        {
            _PP_ADP_Record(panel, null, ADPConstants.ContextMenu_Facet_Name, _BuildAttributesAppendCmdName, attrSource);
        }
        private static void _PP_HighlightNew_ADP_Record(CmdPanel panel, params string[] attrSource)
        {
            _PP_ADP_Record(panel, null, ADPConstants.HighlightNew_Facet_Name, _BuildAttributesAppendCmdName, attrSource);
        }
        /// <summary>
        /// The attribute builder is passed as a delegate; all four facet helpers pass
        /// _BuildAttributesAppendCmdName, and item is non-null only for property-panel events.
        /// </summary>
        private static void _PP_ADP_Record(CmdPanel panel, UIMItem item, string facetName, Func<string[], CmdPanel, IDictionary<string, string>> attrBuilder, params string[] attrSource)
        {
            // Events raised before the dialog is fully initialized are dropped silently.
            if (panel == null || panel.IsDialogFullyInitialized == false)
            {
                return;
            }
            // record ADP event
            try
            { 
                // The builder runs inside the try, so its "Invalid ADP" exceptions end up in the
                // trace output instead of reaching the caller.
                panel.fire_NotifyADPEvent(new UIMADPNotifyEventArgs(item, facetName, attrBuilder(attrSource, panel)));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private static IDictionary<string, string> _BuildAttributes(string[] attrSource)
        {
            // Input must be key/value pairs; for example, {"AExpanderNameClicked", id,
            // "AIsExpanded", "True"} yields two entries, while an odd count means a key without a
            // value and throws.
            if (attrSource == null || attrSource.Length % 2 != 0)
            {
                throw new Exception("Invalid ADP parameters.");
            }
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            for (int i = 0; i < attrSource.Length; i += 2)
            {
                // A null or empty key or value throws, and a repeated key makes Dictionary.Add
                // throw; both are caught in _PP_ADP_Record.
                if (string.IsNullOrEmpty(attrSource[i]) || string.IsNullOrEmpty(attrSource[i + 1]))
                {
                    throw new Exception("Invalid ADP value.");
                }
                attributes.Add(attrSource[i], attrSource[i + 1]);
            }
            return attributes;
        }
        private static IDictionary<string, string> _BuildAttributesAppendCmdName(string[] attrSource, CmdPanel panel)
        {
            IDictionary<string, string> attributes = _BuildAttributes(attrSource);
            UIMCmdPanel cmd;
            if (panel != null && (cmd = panel.CmdPanelData) != null)
            {
                string commandName = cmd.DialogName;
                if (commandName != null)
                {
                    // Added after the caller's pairs, so a caller-supplied "ACommandName" key
                    // would make this Add throw and the event would be dropped.
                    attributes.Add("ACommandName", cmd.DialogName);
                }
            }
            return attributes;
        }
    }
}
