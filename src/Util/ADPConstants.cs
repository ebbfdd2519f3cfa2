using System.Windows.Automation;

namespace Autodesk.UIModel.Util
{
    /// <summary>
    /// Facet names and attribute values written for the property panel.
    /// </summary>
    static class ADPConstants
    {
        public const string PropertyPanel_Facet_Name = "WPropertyPanel";
        public const string Preset_Facet_Name = "WPreset";
        public const string HighlightNew_Facet_Name = "WHighlightNew";
        public const string ContextMenu_Facet_Name = "WContextMenu";

        /// <summary>
        /// Attribute value constants to be put in Generic Attr Section
        /// </summary>
        public const string Generic_Attribute_Value_On = "ON";
        /// <summary>
        /// Pairs with Generic_Attribute_Value_On; the attribute takes one of these two strings.
        /// </summary>
        public const string Generic_Attribute_Value_Off = "OFF";
    }
}
