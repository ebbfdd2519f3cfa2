/*
 * Exposes a nullable check state: true, false or null.
 */
using System;

namespace Autodesk.UIModel
{
    public interface ICheckableItem
    {
        Nullable<bool> IsChecked { get; set; }
    }
}
