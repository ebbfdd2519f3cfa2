/*
 * Binding property names shared by model items. The trailing comments give the value type each
 * name carries; names without one are left untyped.
 */
using System.Windows;

namespace Autodesk.UIModel.UIMBinding
{
    #region Property Names

    // Binding Property Names
    public static class PropertyNames
    {
        public const string VALUE = "Value"; // string
        public const string IS_ACTIVE = "IsActive"; // bool
        public const string IS_VISIBLE = "IsVisible"; // bool
        public const string IS_ENABLED = "IsEnabled"; // bool
        public const string HUD_HANDLE = "HudHandle"; // ulong
        public const string ITEM = "Item";
        public const string ITEMS = "Items";
        public const string IS_SEPARATOR = "IsSeparator"; // bool
        public const string DOREORDER = "DoReorder";
        public const string ID = "Id"; // string
        public const string VALUE_STATE = "ValueState"; // uint
        public const string IS_TOLERANCED = "IsToleranced"; // bool
        public const string TRIAD_ID = "TriadId"; // string
        public const string TRIAD_DIMENSION = "TriadDimension"; // string
        public const string RAW_DRIVEN_VALUE = "RawDrivenValue"; // string
        public const string IS_APPLYINGDRIVENVALUE = "IsApplyingDrivenValue"; // bool
        public const string VALUE_SPECIFIED = "ValueSpecified"; // bool

        public const string ACTIVE_ROW = "ActiveRow"; // string
        public const string HOVERING_ROW = "HoveringRow"; // string
        public const string EDITING_CELL = "EditingCell"; // string

        public const string COLUMN_DEFINITIONS = "ColumnDefinitions"; // string
        /// <summary>
        /// The row and cell values start with a lower-case letter, unlike the names above, and
        /// lookups must match the value exactly as written.
        /// </summary>
        public const string ROW_ITEMS = "rowItems";
        public const string ROW_ITEM = "rowItem";
        /// <summary>
        /// The value is "rowInterName", not a form of the member name. Code that matches on the
        /// string must use the value.
        /// </summary>
        public const string ROW_ID = "rowInterName";
        public const string ROW_READONLY = "rowReadOnly"; // bool
        public const string ROW_VALUES = "rowValues"; // string
        public const string CELL_VALUE = "cellValue"; // string
        public const string SELECTED_ITEM_ID = "SelectedItemId"; // string
        /// <summary>
        /// Also lower case at the start ("isBusy"), so it does not follow the pattern of IsActive
        /// or IsVisible.
        /// </summary>
        public const string IS_BUSY = "isBusy"; // bool

    }

    #endregion
}
