/*
 * Enumerations shared across the model: notify codes sent to a command target, select-button color
 * and state values, selector ordering and view types, color themes and numeric template ids. Where
 * members have explicit values, adding a member does not shift the others. Where they don't,
 * declaration order decides each number, so reordering changes stored or compared values.
 */
namespace Autodesk.UIModel
{
    public enum EUIMNotifyCode
    {
        /// <summary>
        /// NoNotifyCode is -1 and ButtonClicked is 0. Each later code is the previous value plus
        /// one, so inserting a member renumbers every code after it. Example: SelectButtonClicked
        /// is 1, SelectionChanged is 3 and EnterKeyDown is 23.
        /// </summary>
        NoNotifyCode = -1,
        ButtonClicked = 0,
        SelectButtonClicked,
        CheckBoxIsCheckedChanged,
        SelectionChanged,
        SelectionCleared,
        ActivateFilter,
        EditChanged,
        EditorValueChanged,
        ContextMenu,
        ContextMenuOpened,
        ContextMenuClosed,
        ContextMenuItemSelected,
        GotFocus,
        IsActiveChanged,
        RVECParameters,
        BeginApplyingPreset,
        EndApplyingPreset,
        ActivateContext,
        PanelAutoResized,
        MouseLeftButtonDown,
        BeginPresetNameEditing,
        EndPresetNameEditing,
        HandleOversizedHeight,
        EnterKeyDown,
        ItemStateChanged,
        RVECFullValue,
        IsRVECValueToleranced,
        SetRVECIsToleranced,
        RVECToleranceValue,
        LoadRVECToleranceValue,
        RvecGetEvaluatedResult,
        ItemUpdateUI,
        PreviewContextNameChange,
        GetHUDPosition,
        HUDTabkeyDown,
        FloatingRVECActiveIndication,
        ValidatePresets,
        ListViewRowAdded,
        ListViewRowDeleted,
        ListViewActiveRowChanged,
        ListViewCellValueChanged,
        ListViewBeginEditCell,
        ListViewEndEditCell,
        ListViewSortCallback,
        ListViewSelectedGroupChanged,
        MouseEnter,
        RvecNotDriven,
        RvecGetFormattedText,
        ItemPreDelete,
        ToolbarShown,
        ToolbarHidden,
        ToolbarStartDrag,
        ToolbarDrag,
        ToolbarEndDrag,
        SelectButtonGetColor,
        UpdatePanelHighlight,
        SetDrivenValue,
        PreCommitByEnter,
        PreCancelByESC,
        EditingFinished,
        BeginPresetSaving,
        SuggestPresetName,
        EndPresetSaving,
    }

    public enum UIMSelectButtonColorIndex
    {
        /// <summary>
        /// kInvalidColor is -1 and the seven real colors run from 0 to 6, so a valid index lies in
        /// that range.
        /// </summary>
        kInvalidColor = -1,
        kPrimaryColor = 0,
        kSecondaryColor = 1,
        kTertiaryColor = 2,
        kSupplementalColor = 3,
        kAuxiliaryColor = 4,
        kInclusiveColor = 5,
        kExclusiveColor = 6

    }

    public enum UIMSelectButtonFilledState
    {
        /// <summary>
        /// A default-initialized value is NotFilled, because it is 0.
        /// </summary>
        NotFilled = 0,
        Filled = 1
    }

    public enum UIMSelectButtonRequiredState
    {
        /// <summary>
        /// A default-initialized value is Required, because it is 0.
        /// </summary>
        Required = 0,
        Optional = 1
    }

    public enum UIMSelectorOrderBehavior
    {
        /// <summary>
        /// A default-initialized value is HonorXAML.
        /// </summary>
        HonorXAML = 0,
        HonorCommand = 1
    }

    public enum UIMSelectorViewType
    {
        /// <summary>
        /// View types run from 0 to 5; a default-initialized value is Icons.
        /// </summary>
        Icons = 0,
        TypeIcons = 1,
        DropdownList = 2,
        ExpandedList = 3,
        PalletIcons = 4,
        DropdownListIconOnly = 5
    }

    public enum UIModelColorThemeType
    {
        /// <summary>
        /// A default-initialized value is DarkTheme.
        /// </summary>
        DarkTheme = 0,
        LightTheme = 1,
    }

    /// <summary>
    /// Template ids are grouped in hundreds by item kind: 1xx labels, 2xx buttons, 3xx check boxes,
    /// 4xx expanders, 5xx and 6xx editors and rvecs, 7xx selectors, up to 16xx images. No member is
    /// 0, so a default-initialized value names no template.
    /// </summary>
    public enum UITemplate
    {
        ItemGeneral = 1,                            // UIMItem
        LabelDefault = 101,                         // UIMLabel, UIMText
        LabelLink = 102,                            // UIMLabelLink
        ButtonIconOnly = 201,                       // UIMButton.IconOnly
        ButtonIconLeft = 202,                       // UIMButton.IconLeft
        ButtonIconRight = 203,                      // UIMButton.IconRight
        ButtonDefault = 204,                        // UIMButton.Default
        ButtonSimple = 205,                         // UIMButton.Simple
        PalletButtonIconOnly = 206,                 // UIMButton in Pallet, UIMSelector.PalletIcons
        ButtonApply = 207,                          // UIMButton in Pallet, UIMSelector.PalletIcons
        PalletToggleButtonIconOnly = 208,           // UIMToggleBtuton in Pallet, UIMSelector.PalletIcons
        ButtonIconOnlyRight = 209,                  // UIMButton.IconOnly with right aligned
        /// <summary>
        /// Its value, 110, falls in the hundred used by the label templates, not the 2xx buttons
        /// around it, so grouping by hundreds puts it with the labels.
        /// </summary>
        ButtonIconOnlyHeader = 110,
        CheckBoxDefault = 301,                      // UIMCheckBox.Default, UIMButton.DefaultHeader
        CheckBoxIconOnly = 302,                     // UIMCheckBox.IconOnly
        CheckBoxRightAligned = 303,                 // UIMCheckBox right aligned
        CheckBoxAlignExpanderText = 304,            // UIMCheckBox.AlignExpanderText
        CheckBoxIconOnlySmall = 305,                // UIMCheckBox.IconOnlySmall
        CheckBoxIconOnlySmallInverse = 306,         // UIMCheckBox.IconOnlySmallInverse

        ToggleImageHeaderButton = 321,              // UIMCheckBox.


        ToggleImageDefaultButton = 322,

        ToggleImagesButtonNoState = 323,

        ExpanderToggleRight = 401,                  // UIMExpander.ToggleRight
        ExpanderHeaderless = 402,                   // UIMExpander.Headerless
        EditorTextBox = 501,                        // UIMEditor
        RvecDefault = 601,                          // UIMRvec
        EditorDefault = 602,                        // UIMEditor
        EditorCapital = 603,                        // UIMEditor
        SelectorDefault = 701,                      // UIMSelector, UIMSelectorItem
        PresetDefault = 801,                        // UIMPreset
        CustomizedDefault = 901,                    // UIMCustomizeItem
        RowComposerDefault = 1001,                  // UIMRowComposer
        SelectButtonDefault = 1101,                 // UIMSelectButton
        ListViewDefault = 1201,                     // UIMListView
        /// <summary>
        /// List-view ids split by tens: 120x for the view, 121x for its items and 122x for groups
        /// and header or row buttons.
        /// </summary>
        ListViewNoRowState = 1202,
        ListViewWithDetailState = 1203,
        ListViewItemDefault = 1211,                 // UIMItem in UIMListView
        ListViewItemNoRowState = 1212,
        ListViewItemDetail = 1213,
        GroupListViewDefault = 1221,                // UIMItem in UIMListView
        ListViewHeaderSortButtonDefault = 1222,
        ListViewHeaderAddButtonDefault = 1223,
        ListViewRowClearButtonDefault = 1224,
        ListViewRowAddButtonDefault = 1225,
        ListViewGroupClearButtonDefault = 1226,
        ListViewGroupExpandButtonDefault = 1227,
        /// <summary>
        /// Separator variants take the 13xx block.
        /// </summary>
        SeparatorHorizontal = 1301,                 // UIMSeparator.Horizontal
        SeparatorVertical = 1302,                   // UIMSeparator.Vertical
        PalletSeparatorHorizontal = 1303,           // UIMSeparator.Pallet
        CommandGroupDefault = 1401,                 // UIMCmdPanel
        CommandGroupCustomize = 1402,               // UIMCmdPanel.Customize
        ControlBarDefault = 1501,                   // UIMCmdPanel.ControlBar
        ImageItemDefault = 1601,                    // UIMImage

        /// <summary>
        /// Set far above every other id, so it cannot collide with a real template.
        /// </summary>
        NoTemplate = 65535
    }
}
