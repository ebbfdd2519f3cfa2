/*
 * One method through which an implementer attaches its handlers to a CmdPanel's events.
 */
namespace Autodesk.UIModel.Util
{
    public interface ICmdPanelHelper
    {
        void HookPanelEvents(CmdPanel panel);
    }   
}
