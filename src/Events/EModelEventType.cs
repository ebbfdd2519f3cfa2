/*
 * Kinds of model event. Each ModelEventArgs subclass passes its own kind to the base constructor,
 * so handlers can tell the arguments apart by EventType.
 */
namespace Autodesk.UIModel.Events
{
    internal enum EModelEventType
    {
        HasFocus,
        SetFocus,
        EditorGetSelection,
        EditorSetSelection,
        EditorGetSelectionText,
        EditorSetSelectionText,
        EditorGetBoxSize,
        EditotSetTextColor,
        EditorSetFontSizeScale,
        EditorSetEnableArrow,
        BeginEdit,
        EndEdit,
        RowEditEnding,
        MouseOver,
        EditorLockSelection,
        ListViewPreSort,
        ListViewPostSort,
    }
}
