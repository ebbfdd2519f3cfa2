using System;
using System.Windows;
using System.Windows.Controls;
using Autodesk.UIModel;
using Autodesk.UIModel.Util;


namespace Autodesk.UIModel
{
    /// <summary>
    /// Delay holds back change notifications; Immediate sends them right away.
    /// </summary>
    public enum EChangeNotifyMode
    {
        Immediate = 0,
        Delay = 1
    };

    public enum EPresetMode
    {
        FollowBehaviorMode = 0,
        Index = 1,
        Id = 2
    };

    public enum ESelectorBehavior
    {
        SelectionChanged = 0,
        ButtonClicked = 1
    };

    /// <summary>
    /// Internal counterpart used by ModelEventArgs; starts at 1, so 0 is not a valid UI type.
    /// </summary>
    internal enum EUIType
    {
        PropertyPanel = 1,
        HUD = 2,
        FloatingRVEC = 3,
    }

    /// <summary>
    /// The base of every model item: its id, text and state.
    /// </summary>
    public class UIMItem : ICloneable
    {
        public string? Id { get; set; }

        public string Text { get; set; } = "";

        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// The item's IS_VISIBLE value; Visibility reads and writes it.
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Visible when IsVisible is true, else Collapsed; any value but Visible hides the item.
        /// </summary>
        public Visibility Visibility
        {
            get { return IsVisible ? Visibility.Visible : Visibility.Collapsed; }
            set { IsVisible = value == Visibility.Visible; }
        }

        /// <summary>
        /// Set by the parent when the item is added to its Items.
        /// </summary>
        public UIMComplexItem? Parent { get; internal set; }

        /// <summary>
        /// Whether a list-view group may select this cell.
        /// </summary>
        public bool IsActivatableInContainer { get; set; } = true;

        /// <summary>
        /// True when the item and every ancestor are visible.
        /// </summary>
        public bool IsAvailableInUI()
        {
            for (UIMItem? item = this; item != null; item = item.Parent)
            {
                if (!item.IsVisible)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Items that return true get no recursive message blocker for the code.
        /// </summary>
        public virtual bool AllowRecursiveMessage(EUIMNotifyCode code)
        {
            return false;
        }

        /// <summary>
        /// A member-wise copy that belongs to no parent.
        /// </summary>
        public virtual object Clone()
        {
            UIMItem copy = (UIMItem)MemberwiseClone();
            copy.Parent = null;
            return copy;
        }
    }
};
