/*
 * An empty Border subclass, giving list view group borders their own type.
 */
using System.Windows.Controls;

namespace Autodesk.UIModel
{
    public class UIMListViewGroupBorder : Border
    {
    }
}
