/*
 * Holds one static, settable ICmdPanelHelper reference shared by every caller.
 */
namespace Autodesk.UIModel.Util
{
    public class CmdPanelUtility
    {
        public static ICmdPanelHelper x { get; set; }
    }
}
