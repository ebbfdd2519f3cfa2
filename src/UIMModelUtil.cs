/*
 * Builds a default name from the current values of the panel items listed in PresetNamingList,
 * taken in list order and joined with underscores.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.UIModel
{
    static class UIMModelUtil
    {
        public static string ConstructDefaultName(UIMComplexItem Panel, List<string> PresetNamingList, int maxSize)
        {
            string name = "";
            foreach (string id in PresetNamingList)
            {
                string? ItemName = "";
                // Scans every panel item, skipping those not available in the UI or disabled; if
                // several items match the id, the last one wins.
                Panel.ForEach(
                    (UIMItem x) =>
                    {
                        if (!x.IsAvailableInUI())
                            return;

                        if (!x.IsEnabled)
                            return;

                        if (id == x.Id)
                        {
                            UIMEditor? aEditor = x as UIMEditor;
                            UIMSelector? aSelector = x as UIMSelector;

                            if (aEditor != null)
                            {
                                ItemName = aEditor.Value;
                            }
                            else if (aSelector != null && aSelector.SelectedItem != null && x.Parent!.Visibility == Visibility.Visible)
                            {
                                ItemName = aSelector.SelectedItem.Text;
                            }
                        }
                    }
                );

                // Null only when a matched editor value or selector text is null; an empty string
                // means no match.
                if (ItemName == null)
                    continue;

                if (name.Length > 0 && ItemName!.Length > 0)
                    name += "_";

                name += ItemName;

                // maxSize counts non-empty parts: ids A, B, C with values x, empty, y and maxSize
                // 2 give x_y; a maxSize of zero or below never reaches 0, so there is no limit.
                if (ItemName.Length != 0)
                    if (--maxSize == 0)
                        break;
            }
            return name;
        }
    }
}
