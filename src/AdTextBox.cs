using System.Windows.Controls;

namespace Autodesk.UIModel
{
    /// <summary>
    /// The text box that the panels' editors derive from.
    /// </summary>
    public class AdTextBox : TextBox
    {
    }
}
