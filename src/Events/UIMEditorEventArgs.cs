/*
 * Event-argument types for model events. ModelEventArgs carries the event kind, fixed at
 * construction, and a UI type that defaults to the property panel. Each subclass fixes one kind,
 * or lets the caller choose it, and adds a payload. Get/Set pairs share a protected base so their
 * payload property is declared once; only the kind tells a read request from a write request.
 * Payload members are all settable, so they can carry a value to a handler or back from it.
 */
using System;
using System.Windows;

namespace Autodesk.UIModel.Events
{
    internal class ModelEventArgs : EventArgs
    {
        public ModelEventArgs(EModelEventType type, EUIType uiType = EUIType.PropertyPanel)
        {
            EventType = type;
            UIType = uiType;
        }

        /// <summary>
        /// The private setter keeps the kind that the constructor set.
        /// </summary>
        public EModelEventType EventType { get; private set; }
        /// <summary>
        /// The constructor always assigns uiType, which replaces this initializer. The public
        /// setter lets the UI type be changed afterwards.
        /// </summary>
        public EUIType UIType { get; set; } = EUIType.PropertyPanel;
    }

    // Model Events
    internal class HasFocusEventArgs : ModelEventArgs
    {
        public HasFocusEventArgs(EUIType uiType = EUIType.PropertyPanel) : base(EModelEventType.HasFocus, uiType)
        {
        }

        /// <summary>
        /// A plain public field that stays false until someone sets it.
        /// </summary>
        public bool HasFocus;
    }

    internal class HUDFocusSelectionEventArgs : ModelEventArgs
    {
        /// <summary>
        /// Unlike the other subclasses, the caller picks the kind, so this one class serves several
        /// event kinds.
        /// </summary>
        public HUDFocusSelectionEventArgs(EModelEventType type, EUIType uiType, bool bSelectAll) : base(type, uiType)
        {
            IsSelectAll = bSelectAll;
        }

        /// <summary>
        /// The constructor always replaces this initializer with bSelectAll.
        /// </summary>
        public bool IsSelectAll { get; set; } = true;
    }

    internal class EditorSelectionEventArgs : ModelEventArgs
    {
        /// <summary>
        /// Protected, so instances come only from the Get and Set subclasses, and the UI type is
        /// always the property panel.
        /// </summary>
        protected EditorSelectionEventArgs(EModelEventType type) : base(type, EUIType.PropertyPanel)
        {
        }

        public UIMEditorSelection Selection { get; set; }
    }

    internal class EditorGetSelectionEventArgs : EditorSelectionEventArgs
    {
        public EditorGetSelectionEventArgs() : base(EModelEventType.EditorGetSelection)
        {
        }
    }

    internal class EditorSetSelectionEventArgs : EditorSelectionEventArgs
    {
        public EditorSetSelectionEventArgs() : base(EModelEventType.EditorSetSelection)
        {
        }
    }

    internal class EditorSelectionTextEventArgs : ModelEventArgs
    {
        /// <summary>
        /// Like the selection base, this constructor is protected and pins the UI type to the
        /// property panel; the two subclasses differ only in kind.
        /// </summary>
        protected EditorSelectionTextEventArgs(EModelEventType type) : base(type, EUIType.PropertyPanel)
        {
        }

        public string SelectionText { get; set; }
    }

    internal class EditorGetSelectionTextEventArgs : EditorSelectionTextEventArgs
    {
        public EditorGetSelectionTextEventArgs() : base(EModelEventType.EditorGetSelectionText)
        {
        }
    }

    internal class EditorSetSelectionTextEventArgs : EditorSelectionTextEventArgs
    {
        public EditorSetSelectionTextEventArgs() : base(EModelEventType.EditorSetSelectionText)
        {
        }
    }

    internal class EditorGetBoxSizeEventArgs : ModelEventArgs
    {
        public EditorGetBoxSizeEventArgs() : base(EModelEventType.EditorGetBoxSize, EUIType.PropertyPanel)
        {
        }

        public Size Size { get; set; }
    }

    internal class EditorSetTextColorArgs : ModelEventArgs
    {
        public EditorSetTextColorArgs() : base(EModelEventType.EditotSetTextColor, EUIType.PropertyPanel)
        {
        }

        /// <summary>
        /// Each color is packed into one unsigned 32-bit value; text color and selection background
        /// travel together in one event.
        /// </summary>
        public uint RGBAText { get; set; }
        public uint RGBASelectionBackground { get; set; }
    }

    internal class EditorSetFontSizeScaleArgs : ModelEventArgs
    {
        public EditorSetFontSizeScaleArgs() : base(EModelEventType.EditorSetFontSizeScale, EUIType.PropertyPanel)
        {
        }

        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public double FontSizeScale { get; set; }
    }

    internal class EditorSetEnableArrowArgs : ModelEventArgs
    {
        public EditorSetEnableArrowArgs() : base(EModelEventType.EditorSetEnableArrow, EUIType.PropertyPanel)
        {
        }

        public bool EnableArrow { get; set; }
    }

    internal class EditorLockSelectionArgs : ModelEventArgs
    {
        public EditorLockSelectionArgs() : base(EModelEventType.EditorLockSelection, EUIType.PropertyPanel)
        {
        }

        public bool LockSelection { get; set; }
    }

    /// <summary>
    /// Uses the base constructor's default UI type, the property panel, as the post-sort args do.
    /// </summary>
    internal class ListViewPreSortArgs : ModelEventArgs
    {
        public ListViewPreSortArgs() : base(EModelEventType.ListViewPreSort)
        {
        }
    }

    internal class ListViewPostSortArgs : ModelEventArgs
    {
        public ListViewPostSortArgs() : base(EModelEventType.ListViewPostSort)
        {
        }
    }
}
