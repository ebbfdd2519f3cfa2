namespace Autodesk.UIModel
{
    /// <summary>
    /// The base of the outputs that a notification's handler passes back to its sender.
    /// </summary>
    public class UIMNotifyEventOutputBase
    {
    }
}
