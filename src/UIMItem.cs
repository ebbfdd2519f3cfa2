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
};
