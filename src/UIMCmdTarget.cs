/*
 * Command-control ids starting at 1, their availability states, and the interface through which an
 * item raises a notify code.
 */
namespace Autodesk.UIModel
{
    public enum UIMCommandControlEnum
    {
        OK = 1,
        Cancel = 2,
        Apply = 3,
        Continue = 4,
    }

    public enum UIMCommandControlStateEnum
    {
        None = 0,
        Available = 1,
        Disabled = 2
    }

    public interface UIMCmdTarget
    {
        bool fire_NotifyEvent(EUIMNotifyCode code, UIMItem item, UIMItem cmdItem = null, UIMNotifyEventOutputBase output = null);
    }
}
