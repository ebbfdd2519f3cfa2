/*
 * Format strings and fixed fragments for building UI automation ids: prefixes for property panel
 * and breadcrumb ids, and suffixes for items, HUD and presets.
 */
namespace Autodesk.UIModel
{
    static class UIAFormats
    {
        #region Property Panel Prefix
        public const string PP_Prefix = "PropertyPanel_";
        public const string PP_Prefix_0 = "PropertyPanel_{0}";
        /// <summary>
        /// With string.Format, the arguments "A" and "B" give "PropertyPanel_A.B".
        /// </summary>
        public const string PP_Prefix_0_1 = "PropertyPanel_{0}.{1}";
        #endregion

        #region Mouse Helper
        public const string AdTextBox_Mouse_AutomationId_0_1 = "{0}.{1}";
        /// <summary>
        /// Four arguments 1, 2, 3, 4 give "[1,2],[3,4]".
        /// </summary>
        public const string AdTextBox_Mouse_Prefix_0_1_2_3 = "[{0},{1}],[{2},{3}]";
        #endregion

        #region Item Suffix
        public const string SelectButton_ClrBtn = "ClrBtn";
        public const string RVEC_DropdownBtn = "DropdownButton";
        public const string RVEC_EditBox = "EditBox";
        public const string RVEC_ListParameters = "ListParameters";
        #endregion

        #region HUD Suffix
        public const string HUD_Suffix = "_HUD";
        #endregion

        #region Preset Suffix
        public const string Preset_ApplyButton = "PresetApplyButton";
        public const string Preset_AddButton = "PresetAddButton";
        #endregion

        #region Breadcromb Prefix
        public const string BC_Prefix = "BreadCrumb_";
        public const string BC_Prefix_0 = "BreadCrumb_{0}";
        #endregion
    }
}
